/*
 * Connects this ribbon tab to the statistics tool's macros, keeping the tab's buttons in step with
 * the active sheet. The constructor builds the controls only when the registry holds an install
 * folder. On load, the code reads settings, makes sure the tool's macros can be reached and turns
 * off the stats group. SheetChange decides which groups are enabled from the sheet's size, its
 * pivot count, its name and a sheet variable, and fills the Walk By menu through setMenu. Each
 * button runs one macro through Application.Run and then turns Excel's events and screen updating
 * back on, whatever state the macro left them in.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Core;

namespace EZStat
{
    public partial class Ribbon1
    {
        /// <summary>
        /// Every click handler calls this from its catch, so any failed macro run, for whatever
        /// reason, reaches the user as this uninstall notice pointing to Control Panel.
        /// </summary>
        private void MsgUninstall()
        {
            string msg = "To uninstall the Microsoft Excel EZ-Stat Ribbon\n\n";
            msg += "Use Start >> Control Panel >> Uninstall a Program ";
            MessageBox.Show(msg, "EZ-Stat Add-in has already been uninstalled");
        }
       
        /// <summary>
        /// Static, so one value is shared by every Ribbon1 instance; it starts at 1.
        /// </summary>
        static public int RowStart = 1;
      
        /// <summary>
        /// The wb argument is ignored: the active sheet is read again and passed on, and the cast
        /// gives null when the active sheet is not a worksheet.
        /// </summary>
        private void WorkbookActivate(Excel.Workbook wb)
        {
            Excel.Application oxl = Globals.ThisAddIn.Application;
            Microsoft.Office.Interop.Excel.Worksheet workSheet = oxl.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;
            SheetChange(workSheet);
        }

        /// <summary>
        /// Passes its argument through untouched; SheetChange ignores its parameter and always
        /// reads the active sheet itself.
        /// </summary>
        private void BookChange(object ws)
        {
            SheetChange(ws);
        }
        /// <summary>
        /// Keeps the groups current: a sheet or workbook being activated, a workbook closing and a
        /// workbook opening each run their handler.
        /// </summary>
        private void ApplyGlobalEventHandlers()
        {
            Excel.Application oxl = Globals.ThisAddIn.Application;
            oxl.SheetActivate += new Excel.AppEvents_SheetActivateEventHandler(SheetChange);
            oxl.WorkbookActivate += new Excel.AppEvents_WorkbookActivateEventHandler(WorkbookActivate);
            oxl.WorkbookBeforeClose += new Excel.AppEvents_WorkbookBeforeCloseEventHandler(BeforeBookClose);
            oxl.WorkbookOpen += new Excel.AppEvents_WorkbookOpenEventHandler(BookChange);
        }

        /// <summary>
        /// The closing book is still counted in Workbooks at this point, so a count below 2 means
        /// it is the last open book. With two books open and one closing, the count is 2 and both
        /// groups stay enabled; with one, both groups are disabled. Cancel is never set, so the
        /// close always goes ahead.
        /// </summary>
        private void BeforeBookClose(Excel.Workbook Wb,ref bool Cancel)
        {
            try
            {
                Excel.Application oxl = Globals.ThisAddIn.Application;
                int bookCount = oxl.Workbooks.Count;
                bool IsEnabled = true;
                if (bookCount < 2) { IsEnabled = false; }
                SetButtons2(IsEnabled);
                SetButtons3(IsEnabled);

            }
            catch
            {
                MessageBox.Show("problem closing book");
            }
        }
        /// <summary>
        /// Sets every item of group2 at once, which the designer fills with the Quick, Range and
        /// Full buttons.
        /// </summary>
        private void SetButtons2(Boolean enabled)
        {
            foreach (RibbonControl c in this.group2.Items)
            {

                c.Enabled = enabled;
            }
        }
    
        /// <summary>
        /// group3 holds the Walk By menu, ShowAll, the two walk arrows and the two exports. The
        /// designer starts the menu, ShowAll and the arrows disabled, so they stay off until this
        /// runs with true.
        /// </summary>
        private void SetButtons3(Boolean enabled)
        {
            foreach (RibbonControl c in this.group3.Items)
            {

                c.Enabled = enabled;
            }
        }
        /// <summary>
        /// Does nothing unless the active sheet has at least one pivot table. The EZStatPivotNames
        /// macro runs before any registry read, so values it leaves in the registry show up in this
        /// same call. Its failures are ignored.
        /// </summary>
        public void setMenu()
        {
            Excel.Application oxl = Globals.ThisAddIn.Application;
            int pivotCount = ExcelHelper.getsheetPivotCount();
            if (pivotCount == 0)
            {
                return;
            }
            // Application.Run takes the macro name plus 30 optional arguments; filling all of them
            // with Missing.Value passes the macro no arguments.
            object missing = System.Reflection.Missing.Value;
            try
            {
                oxl.Run("EZStatPivotNames", missing, missing, missing, missing, missing, missing, missing, missing, missing
                 , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing
                   , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch { }
            // All four boxes are hidden first, so a box stays hidden whenever its RowNName key is
            // empty. No label from an earlier sheet is left showing: with Row1Name "Region" and
            // Row2Name empty, only checkBox1 appears, labelled Region.
            checkBox1.Visible = false;
            checkBox2.Visible = false;
            checkBox3.Visible = false;
            checkBox4.Visible = false;
            this.checkBox1.Label = RegistryUtils.ReadRegKey("Row1Name");
            if (this.checkBox1.Label != "") { this.checkBox1.Visible = true; }
            // A box is checked only when its RCheckN value is exactly "1"; any other text,
            // including an empty one, unchecks it.
            if (RegistryUtils.ReadRegKey("RCheck1") == "1") { this.checkBox1.Checked = true; }
            else
            {
                this.checkBox1.Checked = false;
            }
            this.checkBox2.Label = RegistryUtils.ReadRegKey("Row2Name");
            if (this.checkBox2.Label != "") { this.checkBox2.Visible = true; }
            if (RegistryUtils.ReadRegKey("RCheck2") == "1") { this.checkBox2.Checked = true; }
            else
            {
                this.checkBox2.Checked = false;
            }
            this.checkBox3.Label = RegistryUtils.ReadRegKey("Row3Name");
            if (this.checkBox3.Label != "") { this.checkBox3.Visible = true; }
            if (RegistryUtils.ReadRegKey("RCheck3") == "1") { this.checkBox3.Checked = true; }
            else
            {
                this.checkBox3.Checked = false;
            }
            this.checkBox4.Label = RegistryUtils.ReadRegKey("Row4Name");
            if (this.checkBox4.Label != "") { this.checkBox4.Visible = true; }
            if (RegistryUtils.ReadRegKey("RCheck4") == "1") { this.checkBox4.Checked = true; }
            else
            {
                this.checkBox4.Checked = false;
            }
        }
        /// <summary>
        /// Later steps override earlier ones. First, size decides group2. Next, a pivot forces
        /// group2 off, group3 on and refills the menu. Last, the Introduction sheet or a FullStat
        /// value turns group2 off again. A 10-row by 5-column data sheet with no pivot, not named
        /// Introduction, ends with group2 on and group3 off.
        /// </summary>
        private void SheetChange(object ws1)
        {
            Excel.Application oxl = Globals.ThisAddIn.Application;
            Microsoft.Office.Interop.Excel.Worksheet workSheet = oxl.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;
            // A chart sheet is no worksheet: it has no data and no pivot, so both groups go off.
            if (workSheet == null) { SetButtons2(false); SetButtons3(false); return; }
            Boolean isPivot = false;
            // Needs at least 2 as both the last column and the last row. A single-column list has
            // last column 1, so the stats buttons are disabled.
            if (ExcelHelper.getLastColumn() < 2 || ExcelHelper.getLastRow() < 2) { SetButtons2(false); }
            else
            {
                SetButtons2(true);
            }
            int pivotCount = ExcelHelper.getsheetPivotCount();
            if (pivotCount > 0)
            {
                isPivot = true;
                SetButtons2(false);
                SetButtons3(true);
                // setMenu checks the pivot count again; here it is above zero, so the
                // registry-driven checkboxes are rebuilt.
                setMenu();
            }
            else
            {
                isPivot = false;
            }
            // For a pivot sheet this repeats true; otherwise it is the step that turns group3 off.
            SetButtons3(isPivot);
            // A non-empty FullStat value from ExcelHelper.getVarSheet disables group2 even on a
            // sheet large enough to have enabled it above.
            if (workSheet.Name == "Introduction" || ExcelHelper.getVarSheet("", "FullStat") != "")
            {
                SetButtons2(false);
            }
        }
        /// <summary>
        /// setHKLM is called before Installfolder is read. If the value is empty or null, or either
        /// call throws, the constructor returns before InitializeComponent. The designer controls
        /// are then never created, and the Load handler, which InitializeComponent subscribes, is
        /// never attached.
        /// </summary>
        public  Ribbon1()
        {
            try
            {
                RegistryUtils.setHKLM();
                string installfolder = RegistryUtils.ReadRegKey("Installfolder");
                if (installfolder == "" || installfolder == null) { return; }
            }
            catch
            {
                return;
            }
            InitializeComponent();
        }
        /// <summary>
        /// Returns 1 when the macro runs. If the macro fails, it tries to open the named .xla from
        /// the StartUpExcel folder and returns 1 if that open succeeds, without running the macro
        /// again. It returns 0 only when both fail. With folder D:\Addins and XLA "EZStat", the
        /// path tried is D:\Addins\EZStat.xla.
        /// </summary>
        int ConnectXLA(string Macro,string XLA)
        {
            Excel.Application oxl = Globals.ThisAddIn.Application;
            object missing = System.Reflection.Missing.Value;
            int rt = 1;
            try
            {
                oxl.Run(Macro, missing, missing, missing, missing, missing, missing, missing, missing, missing
                , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing
                  , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                rt =0;
            }
            // Events and screen updating are switched back on before the open attempt, so they are
            // on whether or not the macro ran.
            oxl.EnableEvents = true;
            oxl.ScreenUpdating = true;
            string addfolder = RegistryUtils.ReadRegKey("", "StartUpExcel");
            string path = (addfolder + "\\" + XLA + ".xla");
            if (rt == 0) 
            {
                try
                {
                    oxl.Workbooks.Open(path, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
                    rt = 1;
                }
                catch 
                { 
                }
            }
            return (rt);

        }
        /// <summary>
        /// NoCommandBars "0" checks DisplayonRibbon, the same value DisplayonRibbon_Click writes
        /// for a checked box; any other value leaves it unchecked. When ConnectXLA returns 0, the
        /// method returns before ApplyGlobalEventHandlers, and group2 keeps the enabled state the
        /// designer gives it.
        /// </summary>
        private void Ribbon1_Load(object sender, RibbonUIEventArgs e)
        {
            String noCommandBars = RegistryUtils.ReadRegKey("NoCommandBars");
            if (noCommandBars == "0") { DisplayonRibbon.Checked = true; }
            this.Status.Label = "EZ-Stat: " + RegistryUtils.ReadRegKey("Status");
            int ok = ConnectXLA("TestSTATXLA", "EZStat");
            if (ok == 0){return;}
            ApplyGlobalEventHandlers();
            // The stats buttons start off and stay off until SheetChange or BeforeBookClose
            // enables them.
            SetButtons2(false);
        }
        /// <summary>
        /// The "EZStat.xla!" prefix ties the macro name to that add-in workbook. A failure shows
        /// the uninstall notice, and events and screen updating are turned back on either way.
        /// </summary>
        private void Quick_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application oxl = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                oxl.Run("EZStat.xla!ShowStat_1", missing, missing, missing, missing, missing, missing, missing, missing, missing
                , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing
                  , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            oxl.EnableEvents = true;
            oxl.ScreenUpdating = true;
        }

        /// <summary>
        /// These steps run whether or not the macro succeeded. SheetChange re-evaluates the groups
        /// against whatever sheet is active now, and the sht argument is ignored. setWalk("1") then
        /// clears the walk and selects the first row, before screen updating is turned back on.
        /// </summary>
        private void FullStat_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application oxl = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            Excel.Worksheet sht = oxl.ActiveSheet as Excel.Worksheet;
            try
            {
                oxl.Run("EZStat.xla!FullStats", missing, missing, missing, missing, missing, missing, missing, missing, missing
                , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing
                  , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch { MsgUninstall(); }
            SheetChange(sht);
            setWalk("1");
            oxl.EnableEvents = true;
            oxl.ScreenUpdating = true;
        }

        /// <summary>
        /// Same pattern as Quick, but runs ShowTheStats1 and leaves the group state untouched.
        /// </summary>
        private void Range_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application oxl = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                oxl.Run("EZStat.xla!ShowTheStats1", missing, missing, missing, missing, missing, missing, missing, missing, missing
                , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing
                  , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            oxl.EnableEvents = true;
            oxl.ScreenUpdating = true;
        }

       

        /// <summary>
        /// This and the following menu handlers use macro names without a workbook prefix. Each one
        /// runs a single macro, shows the uninstall notice if it fails, and then restores events
        /// and screen updating.
        /// </summary>
        private void OpenDemo_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application oxl = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                oxl.Run("EZStatOpen1", missing, missing, missing, missing, missing, missing, missing, missing, missing
                , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing
                  , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            oxl.EnableEvents = true;
            oxl.ScreenUpdating = true;
        }

        private void CompanyUser_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application oxl = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                oxl.Run("EZStatCompUser", missing, missing, missing, missing, missing, missing, missing, missing, missing
                , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing
                  , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            oxl.EnableEvents = true;
            oxl.ScreenUpdating = true;
        }

        private void ModifyQChart_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application oxl = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                oxl.Run("EZStatChartView", missing, missing, missing, missing, missing, missing, missing, missing, missing
                , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing
                  , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            oxl.EnableEvents = true;
            oxl.ScreenUpdating = true;
        }

        private void RestoreQChart_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application oxl = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                oxl.Run("EZStatChartRestore", missing, missing, missing, missing, missing, missing, missing, missing, missing
                , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing
                  , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            oxl.EnableEvents = true;
            oxl.ScreenUpdating = true;
        }

        private void EZStatWebPage_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application oxl = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                oxl.Run("EZStatDownload", missing, missing, missing, missing, missing, missing, missing, missing, missing
                , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing
                  , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            oxl.EnableEvents = true;
            oxl.ScreenUpdating = true;
        }

       

        /// <summary>
        /// Runs SecurelyPurchaseEZStat; the designer labels this button Securely Purchase.
        /// </summary>
        private void PurchaseActivate_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application oxl = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                oxl.Run("SecurelyPurchaseEZStat", missing, missing, missing, missing, missing, missing, missing, missing, missing
              , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing
                , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            oxl.EnableEvents = true;
            oxl.ScreenUpdating = true;
        }

        private void Download_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application oxl = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                oxl.Run("EZStatUpdate", missing, missing, missing, missing, missing, missing, missing, missing, missing
                , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing
                  , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            oxl.EnableEvents = true;
            oxl.ScreenUpdating = true;
        }

        private void SoftwareSupport_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application oxl = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                oxl.Run("EZStatSupport", missing, missing, missing, missing, missing, missing, missing, missing, missing
                , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing
                  , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            oxl.EnableEvents = true;
            oxl.ScreenUpdating = true;
        }

        /// <summary>
        /// Runs the EZStatUninstall macro; when that fails, the user sees the same uninstall notice
        /// as every other handler.
        /// </summary>
        private void Uninstall_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application oxl = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                oxl.Run("EZStatUninstall", missing, missing, missing, missing, missing, missing, missing, missing, missing
                , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing
                  , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            oxl.EnableEvents = true;
            oxl.ScreenUpdating = true;
        }

        private void About_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application oxl = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                oxl.Run("EditAboutS", missing, missing, missing, missing, missing, missing, missing, missing, missing
                , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing
                  , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            oxl.EnableEvents = true;
            oxl.ScreenUpdating = true;
        }

        /// <summary>
        /// The checkbox has already toggled when Click fires, so a checked box writes "0", the
        /// value Ribbon1_Load reads as checked. The registry is written before EZStatIconMenu runs,
        /// so the macro runs after the new value is stored. Unlike the other menu handlers, a
        /// failure here is silent.
        /// </summary>
        private void DisplayonRibbon_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application oxl = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            bool isChecked = this.DisplayonRibbon.Checked;
            if (isChecked) { RegistryUtils.WriteRegKey("NoCommandBars", "0"); }
            else
            {
                RegistryUtils.WriteRegKey("NoCommandBars", "1");
            }
            try
            {
                oxl.Run("EZStatIconMenu", missing, missing, missing, missing, missing, missing, missing, missing, missing
                , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing
                  , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
            }
            oxl.EnableEvents = true;
            oxl.ScreenUpdating = true;
        }

        /// <summary>
        /// Clears any current walk (errors ignored), stores val under nRowValCur through
        /// ExcelHelper.AddSheetName, then checks the matching box. Only ScreenUpdating is left to
        /// the caller; events are turned back on here. Convert.ToInt16 throws on non-numeric text,
        /// and every call shown passes "1" to "4".
        /// </summary>
        public void setWalk(string val)
        {
            Excel.Application oxl = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                oxl.Run("XRowValuesAllClear", missing, missing, missing, missing, missing, missing, missing, missing, missing
                , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing
                  , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
            }
            oxl.EnableEvents = true;
            ExcelHelper.AddSheetName("nRowValCur", val, true);
            
            Int16 rw = Convert.ToInt16(val);
            // All four are cleared before the switch, so the boxes act as a single choice. "3"
            // leaves only checkBox3 checked, and a number outside 1 to 4, such as "5", leaves none
            // checked.
            checkBox1.Checked = false;
            checkBox2.Checked = false;
            checkBox3.Checked = false;
            checkBox4.Checked = false;
            switch (rw)
            {
                case 1:
                    checkBox1.Checked = true;
                    break;
                case 2:
                    checkBox2.Checked = true;
                    break;
                case 3:
                    checkBox3.Checked = true;
                    break;
                case 4:
                    checkBox4.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Excel has already toggled the box when Click fires, so clicking a checked box would
        /// uncheck it. setWalk then checks it again, so the clicked row always ends up selected.
        /// </summary>
        private void checkBox1_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application oxl = Globals.ThisAddIn.Application;
            setWalk("1");
            oxl.ScreenUpdating = true;
        }

        private void checkBox2_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application oxl = Globals.ThisAddIn.Application;
            setWalk("2");
            oxl.ScreenUpdating = true;
        }

        private void checkBox3_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application oxl = Globals.ThisAddIn.Application;
            setWalk("3");
            oxl.ScreenUpdating = true;
            
        }

        private void checkBox4_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application oxl = Globals.ThisAddIn.Application;
            setWalk("4");
            oxl.ScreenUpdating = true;
        }

        /// <summary>
        /// Runs the same clear as setWalk, but leaves nRowValCur and the four checkboxes as they
        /// were, and ignores failures.
        /// </summary>
        private void ShowAll_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application oxl = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                oxl.Run("XRowValuesAllClear", missing, missing, missing, missing, missing, missing, missing, missing, missing
                , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing
                  , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
            }
            oxl.EnableEvents = true;
            oxl.ScreenUpdating = true;
        }

        /// <summary>
        /// Bound to the button showing the MessageNext image, and runs the XRowValuesDown macro.
        /// </summary>
        private void WalkUp_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application oxl = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                oxl.Run("XRowValuesDown", missing, missing, missing, missing, missing, missing, missing, missing, missing
                , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing
                  , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            oxl.EnableEvents = true;
            oxl.ScreenUpdating = true;
        }
        /// <summary>
        /// Runs FullStatExport1, where ExportSnapShot runs FullStatExport. Afterwards SheetChange
        /// re-evaluates the groups for whichever sheet is active once the export returns.
        /// </summary>
        private void ExportList_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application oxl = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            Excel.Worksheet sht = oxl.ActiveSheet as Excel.Worksheet;
           try
            {
                oxl.Run("ezstat.xla!FullStatExport1", missing, missing, missing, missing, missing, missing, missing, missing, missing
                , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing
                  , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch { MsgUninstall(); }
            SheetChange(sht);
            oxl.EnableEvents = true;
            oxl.ScreenUpdating = true;
        }

        /// <summary>
        /// Same flow as ExportList, but with the FullStatExport macro; a failure still lets
        /// SheetChange and the restores run.
        /// </summary>
        private void ExportSnapShot_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application oxl = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            Excel.Worksheet sht = oxl.ActiveSheet as Excel.Worksheet;
            try
            {
                oxl.Run("ezstat.xla!FullStatExport", missing, missing, missing, missing, missing, missing, missing, missing, missing
                , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing
                  , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch { MsgUninstall(); }
            SheetChange(sht);
            oxl.EnableEvents = true;
            oxl.ScreenUpdating = true;
        }

        /// <summary>
        /// Bound to the button showing the MessagePrevious image, and runs the XRowValuesUp macro.
        /// </summary>
        private void WalkDown_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application oxl = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                oxl.Run("XRowValuesUp", missing, missing, missing, missing, missing, missing, missing, missing, missing
                , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing
                  , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            oxl.EnableEvents = true;
            oxl.ScreenUpdating = true;
        }

        /// <summary>
        /// Runs ActivateReRegisterEZStat for the Activate / Re-Register menu item.
        /// </summary>
        private void Activate_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application oxl = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                oxl.Run("ActivateReRegisterEZStat", missing, missing, missing, missing, missing, missing, missing, missing, missing
                , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing
                  , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            oxl.EnableEvents = true;
            oxl.ScreenUpdating = true;
        }

        /// <summary>
        /// Runs SelfRegisterEZStat; like the other menu handlers, it restores events and screen
        /// updating even when the macro throws.
        /// </summary>
        private void SelfRegister_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application oxl = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                oxl.Run("SelfRegisterEZStat", missing, missing, missing, missing, missing, missing, missing, missing, missing
                , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing
                  , missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            oxl.EnableEvents = true;
            oxl.ScreenUpdating = true;
        }
    }
}
