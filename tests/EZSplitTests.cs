using System.Linq;
using EZSplit;
using Xunit;

namespace Tests
{
    public class EZSplitTests : Host
    {
        [Fact]
        public void J1_LoadShowsTheTabForTheActiveSheet()
        {
            OpenAddin("ezsplit.xla");
            Open(b => Data(b, "Data", 5));
            var ribbon = Start<Ribbon1>(new ThisAddIn());
            Assert.Equal("EZ-Split", ribbon.Tabs.Single().Label);
            Assert.True(ribbon.SplitValues.Enabled);
            Assert.Equal("Last Title Row", ribbon.SetRow.Label);
        }

        [Fact]
        public void MsgUninstallWhenTheAddinIsNotOpen()
        {
            Open(b => Data(b, "Data", 5));
            var ribbon = Start<Ribbon1>(new ThisAddIn());
            var captions = Dialogs(() => ribbon.ExportData.PerformClick());
            Assert.Equal(new[] { "EZ-Split Add-in has already been uninstalled" }, captions);
        }
    }
}
