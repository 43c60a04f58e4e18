/*
 * Exercises EZStat's Ribbon1 through the same Host base. The constructor points StartUpExcel at
 * the add-in folder and clears the walk-row registry values. Each test then builds sheets and
 * starts the ribbon. It checks which buttons are enabled as sheets and workbooks change, which
 * walk boxes are shown and checked, and which macros and dialogs each click produces. Selecting a
 * sheet, or adding and closing workbooks, drives the ribbon's updates, so assertions follow each
 * such step. Names such as Data!nRowValCur show the walk row the ribbon wrote.
 */
using System;
using System.Linq;
using ClosedXML.Excel;
using EZStat;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace Tests
{
    public class EZStatTests : Host
    {
        /// <summary>
        /// xUnit builds a new instance per test, so every test starts with EZStat.xla findable in
        /// AddinFolder and with no row names or checks left from another test.
        /// </summary>
        public EZStatTests()
        {
            SetReg("", "StartUpExcel", AddinFolder);
            foreach (string name in new[] { "Row1Name", "Row2Name", "Row3Name", "Row4Name", "RCheck1", "RCheck2", "RCheck3", "RCheck4" })
                SetReg("EZStat", name, null);
        }

        private Ribbon1 Load(Action<XLWorkbook> build)
        {
            Open(build);
            return Start<Ribbon1>(new ThisAddIn());
        }

        /// <summary>Sheets Data, Pivot (a pivot table of Data), Introduction, and Full with a FullStat name.</summary>
        private static void Sheets(XLWorkbook b)
        {
            IXLWorksheet data = Data(b, "Data", 10);
            // The pivot table sits at A1 of Pivot and uses the used range of Data as its source.
            b.AddWorksheet("Pivot").PivotTables.Add("Counts", b.Worksheet("Pivot").Cell(1, 1), data.RangeUsed());
            Data(b, "Introduction", 10);
            Name(Data(b, "Full", 10), "FullStat", "1");
        }

        /// <summary>
        /// These tests rely on selecting a sheet through the active workbook's Sheets to fire the
        /// ribbon's sheet-change handling.
        /// </summary>
        private Excel.Worksheet Select(string sheet)
        {
            var ws = (Excel.Worksheet)App.ActiveWorkbook.Sheets[sheet];
            ws.Select();
            return ws;
        }

        [Fact]
        public void LoadConnectsEZStatXlaAndTurnsTheStatsOff()
        {
            SetReg("EZStat", "NoCommandBars", "0");
            SetReg("EZStat", "Status", "Trial");
            // The add-in is opened first, so loading runs only TestSTATXLA and the statistics
            // buttons start disabled even on a data sheet.
            OpenAddin("EZStat.xla");
            Ribbon1 ribbon = null;
            var runs = Runs(() => ribbon = Load(b => Data(b, "Data", 10)));
            Assert.Equal(new[] { "TestSTATXLA" }, runs);
            Assert.Equal("EZ-Stat", ribbon.Tabs.Single().Label);
            Assert.True(ribbon.DisplayonRibbon.Checked);
            Assert.Equal("EZ-Stat: Trial", ribbon.Status.Label);
            Assert.False(ribbon.Quick.Enabled || ribbon.Range.Enabled || ribbon.FullStat.Enabled);
        }

        [Fact]
        public void ConnectXLAOpensEZStatXlaFromStartUpExcel()
        {
            // Without OpenAddin, the load itself opens EZStat.xla from the StartUpExcel folder;
            // the lookup by lower-case name finds it under its file's casing.
            var ribbon = Load(b => Data(b, "Data", 10));
            Assert.Equal("EZStat.xla", App.Workbooks["ezstat.xla"].Name);
            Assert.False(ribbon.Quick.Enabled);
            // The statistics buttons come on only after a later workbook change: a blank workbook,
            // then a data workbook.
            App.Workbooks.Add();
            Open(b => Data(b, "Other", 10));
            Assert.True(ribbon.Quick.Enabled);
        }

        [Fact]
        public void WithoutEZStatXlaLoadStopsAndButtonsShowTheUninstallNotice()
        {
            // An unreachable StartUpExcel folder leaves EZStat.xla closed, and Quick stays enabled
            // even on the Empty sheet. Clicking it shows only the uninstalled notice.
            SetReg("", "StartUpExcel", "/nowhere");
            SetReg("EZStat", "NoCommandBars", null);
            var ribbon = Load(b => { Data(b, "Data", 10); b.AddWorksheet("Empty"); });
            Assert.True(ribbon.Quick.Enabled);
            Select("Empty");
            Assert.True(ribbon.Quick.Enabled);
            Assert.Equal(new[] { "EZ-Stat Add-in has already been uninstalled" }, Host.Dialogs(ribbon.Quick.PerformClick));
            // The ribbon display box raises no dialog in this state.
            Assert.Empty(Host.Dialogs(ribbon.DisplayonRibbon.PerformClick));
        }

        [Fact]
        public void SheetChangeSetsTheGroupsBySizeThenPivotsThenIntroductionOrFullStat()
        {
            // Row1Name with RCheck1 gives a shown, checked first walk box on a pivot sheet.
            SetReg("EZStat", "Row1Name", "Region");
            SetReg("EZStat", "RCheck1", "1");
            var ribbon = Load(Sheets);
            Select("Data");
            Assert.True(ribbon.Quick.Enabled);
            Assert.False(ribbon.WalkBy1.Enabled || ribbon.ExportList.Enabled);

            // Moving onto the pivot sheet runs EZStatPivotNames and swaps Quick for the walk,
            // show-all and export buttons.
            Assert.Equal(new[] { "EZStatPivotNames" }, Runs(() => Select("Pivot")));
            Assert.False(ribbon.Quick.Enabled);
            Assert.True(ribbon.WalkBy1.Enabled && ribbon.ShowAll.Enabled && ribbon.ExportList.Enabled);

            Select("Introduction");
            Assert.False(ribbon.Quick.Enabled || ribbon.WalkBy1.Enabled);
            // Returning to Data first re-enables Quick, so the false on Full comes from its
            // FullStat name rather than carrying over from Introduction.
            Select("Data");
            Select("Full");
            Assert.False(ribbon.Quick.Enabled);

            Select("Data");
            App.Workbooks.Add();
            Assert.False(ribbon.Quick.Enabled);
            Open(b => Data(b, "Other", 10));
            Assert.True(ribbon.Quick.Enabled);
            // Closing every workbook turns off both the statistics and the export buttons.
            foreach (Excel.Workbook book in App.Workbooks)
                book.Close();
            Assert.False(ribbon.Quick.Enabled || ribbon.ExportList.Enabled);
        }

        [Fact]
        public void SetMenuShowsTheRowsNamedInTheRegistry()
        {
            var ribbon = Load(Sheets);
            // The registry is changed after load, and selecting Pivot re-reads it: two boxes are
            // shown, only the second is checked, and it is labelled with Row2Name.
            SetReg("EZStat", "Row1Name", "Region");
            SetReg("EZStat", "Row2Name", "Store");
            SetReg("EZStat", "RCheck2", "1");
            Select("Pivot");
            Assert.Equal(new[] { true, true, false, false }, Boxes(ribbon).Select(c => c.Visible));
            Assert.Equal(new[] { false, true, false, false }, Boxes(ribbon).Select(c => c.Checked));
            Assert.Equal("Store", ribbon.checkBox2.Label);

            // Calling setMenu directly after clearing Row2Name hides the second box again.
            SetReg("EZStat", "Row2Name", null);
            ribbon.setMenu();
            Assert.Equal(new[] { true, false, false, false }, Boxes(ribbon).Select(c => c.Visible));
        }

        private static Microsoft.Office.Tools.Ribbon.RibbonCheckBox[] Boxes(Ribbon1 r) =>
            new[] { r.checkBox1, r.checkBox2, r.checkBox3, r.checkBox4 };

        [Fact]
        public void QuickRangeAndFullStatisticsRunTheirMacros()
        {
            var ribbon = Load(b => Data(b, "Data", 10));
            // EnableEvents is turned off first, so the final assert shows the clicks restore it
            // along with ScreenUpdating.
            App.EnableEvents = false;
            var runs = Clicks(ribbon.Quick, ribbon.Range, ribbon.FullStat);
            // Three clicks record four macros; afterwards Data's sheet-level nRowValCur is =1 and
            // the first walk box is checked.
            Assert.Equal(new[] { "ShowStat_1", "ShowTheStats1", "FullStats", "XRowValuesAllClear" }, runs);
            Assert.True(App.EnableEvents && App.ScreenUpdating);
            Assert.Equal("=1", App.ActiveWorkbook.Names.Item("Data!nRowValCur").Value);
            Assert.True(ribbon.checkBox1.Checked);
        }

        [Fact]
        public void WalkByChecksOneRow()
        {
            var ribbon = Load(Sheets);
            Select("Pivot");
            // The first click on the third box runs XRowValuesAllClear. The second click flips
            // Checked back to false, yet the box ends checked, so the handler sets the boxes
            // itself, with only the chosen one on, and writes =3 to Pivot!nRowValCur.
            Assert.Equal(new[] { "XRowValuesAllClear" }, Runs(ribbon.checkBox3.PerformClick));
            ribbon.checkBox3.PerformClick();
            Assert.Equal(new[] { false, false, true, false }, Boxes(ribbon).Select(c => c.Checked));
            Assert.Equal("=3", App.ActiveWorkbook.Names.Item("Pivot!nRowValCur").Value);

            // A row number past the four boxes leaves every box unchecked.
            ribbon.setWalk("5");
            Assert.DoesNotContain(true, Boxes(ribbon).Select(c => c.Checked));
        }

        [Fact]
        public void ShowAllAndTheWalkArrows()
        {
            var ribbon = Load(Sheets);
            Select("Pivot");
            // WalkUp is expected to run XRowValuesDown, and WalkDown XRowValuesUp.
            var runs = Clicks(ribbon.ShowAll, ribbon.WalkUp, ribbon.WalkDown);
            Assert.Equal(new[] { "XRowValuesAllClear", "XRowValuesDown", "XRowValuesUp" }, runs);
        }

        [Fact]
        public void ExportsRunAndRecheckTheSheet()
        {
            var ribbon = Load(Sheets);
            Select("Pivot");
            // Every macro run now adds a workbook. After the export that new book is active and
            // ExportSnapShot is off until the book is closed and Pivot is active again.
            App.MacroRan += run => App.Workbooks.Add();
            Assert.Equal(new[] { "FullStatExport1" }, Runs(ribbon.ExportList.PerformClick));
            Assert.False(ribbon.ExportSnapShot.Enabled);
            App.ActiveWorkbook.Close();
            Assert.Equal(new[] { "FullStatExport" }, Runs(ribbon.ExportSnapShot.PerformClick));
        }

        [Fact]
        public void TheMenuLinksRunTheirMacros()
        {
            var ribbon = Load(b => Data(b, "Data", 10));
            // Nine links, one macro each, are compared in click order.
            var runs = Clicks(ribbon.OpenDemo, ribbon.CompanyUser, ribbon.ModifyQChart, ribbon.RestoreQChart,
                ribbon.EZStatWebPage, ribbon.Download, ribbon.SoftwareSupport, ribbon.Uninstall, ribbon.About);
            Assert.Equal(new[] { "EZStatOpen1", "EZStatCompUser", "EZStatChartView", "EZStatChartRestore",
                "EZStatDownload", "EZStatUpdate", "EZStatSupport", "EZStatUninstall", "EditAboutS" }, runs);
        }

        [Fact]
        public void PurchaseActivateAndSelfRegister()
        {
            SetReg("EZStat", "Status", "Trial");
            var ribbon = Load(b => Data(b, "Data", 10));
            // The registration clicks only run macros, so the registry status stays Trial.
            var runs = Clicks(ribbon.PurchaseActivate, ribbon.Activate, ribbon.SelfRegister);
            Assert.Equal(new[] { "SecurelyPurchaseEZStat", "ActivateReRegisterEZStat", "SelfRegisterEZStat" }, runs);
            Assert.Equal("Trial", GetReg("EZStat", "Status"));
        }

        [Fact]
        public void DisplayOnRibbonIsSaved()
        {
            // NoCommandBars 1 starts the box unchecked. Each click flips it and stores the
            // opposite value, 0 then 1, and the recorded first click runs EZStatIconMenu.
            SetReg("EZStat", "NoCommandBars", "1");
            var ribbon = Load(b => Data(b, "Data", 10));
            Assert.False(ribbon.DisplayonRibbon.Checked);
            Assert.Equal(new[] { "EZStatIconMenu" }, Runs(ribbon.DisplayonRibbon.PerformClick));
            Assert.Equal("0", GetReg("EZStat", "NoCommandBars"));
            ribbon.DisplayonRibbon.PerformClick();
            Assert.Equal("1", GetReg("EZStat", "NoCommandBars"));
        }
    }
}
