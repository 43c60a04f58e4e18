/*
 * The add-in's start: the host creates ThisAddIn, hands it the Application and runs its startup,
 * which makes it reachable as Globals.ThisAddIn, then asks it for the ribbon.
 */
using System;
using Microsoft.Office.Tools.Ribbon;

namespace EZStat
{
    public partial class ThisAddIn : Microsoft.Office.Tools.AddIn
    {
        public ThisAddIn()
        {
            Startup += ThisAddIn_Startup;
        }

        private void ThisAddIn_Startup(object sender, EventArgs e)
        {
            Globals.ThisAddIn = this;
        }

        protected override OfficeRibbon[] CreateRibbonObjects()
        {
            return new OfficeRibbon[] { new Ribbon1() };
        }
    }

    internal static class Globals
    {
        internal static ThisAddIn ThisAddIn { get; set; }
    }
}
