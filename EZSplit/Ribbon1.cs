/*
 * Puts the EZ-Split tab on the Excel ribbon and routes nearly every button to a macro of the same
 * add-in family, run by name through Application.Run. Before each split it works out the last
 * title row and checks the sheet's outline grouping, so a split is refused when detail rows are
 * grouped or hidden. After load and after each sheet, book or row-setting change, EnabledButtons
 * reads the active sheet's used range and turns the ribbon's groups on or off. The status label
 * combines this add-in's registry Status with another add-in's Status. RowStart is static and
 * holds the last title row found by GetLastRow; isDetail reads it wherever it was last set, while
 * SplitsEnabled reads the active sheet's own title row.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;

namespace EZSplit
{
    public partial class Ribbon1 : Microsoft.Office.Tools.Ribbon.OfficeRibbon
    {
        /// <summary>
        /// Last title row of the active sheet, so the first data row is RowStart + 1. It is static,
        /// so every instance shares it, and only GetLastRow changes it. isDetail uses whatever value
        /// the last GetLastRow call left, which may belong to a sheet that was active earlier.
        /// </summary>
        public static int RowStart = 1;
        public static int okfield = -1;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls only when registry key Installfolder is non-empty. If setHKLM or
        /// ReadRegKey throws, or the key is empty, the constructor returns before
        /// InitializeComponent, and none of the tab, groups, buttons or their Click and Load wiring
        /// is created.
        /// </summary>
        public Ribbon1()
        {
            try
            {
                RegistryUtils.setHKLM();
                string installFolder = RegistryUtils.ReadRegKey("Installfolder");
                if (string.IsNullOrEmpty(installFolder))
                    return;
            }
            catch
            {
                return;
            }
            InitializeComponent();
        }

        /// <summary>
        /// Detects Excel cell edit mode by trying to switch Application.Interactive off and back
        /// on. Excel refuses that write while a cell is being edited, and the exception is taken as
        /// the sign of edit mode. When Interactive is already false there is nothing to test, and
        /// the method returns false without touching it.
        /// </summary>
        public bool IsEditing()
        {
            Excel.Application app = Globals.ThisAddIn.Application;
            if (!app.Interactive)
                return false;
            try
            {
                app.Interactive = false;
            }
            catch
            {
                return true;
            }
            try
            {
                // Restores Interactive straight away, so a normal probe leaves the user's session
                // unchanged.
                app.Interactive = true;
                return false;
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Every catch around app.Run calls this, so any failed macro call shows one of two
        /// messages whatever the real cause was. In edit mode it asks the user to leave edit mode;
        /// otherwise it reports the add-in as uninstalled and points to Control Panel.
        /// </summary>
        private void MsgUninstall()
        {
            if (IsEditing())
            {
                System.Windows.Forms.MessageBox.Show("Exit Edit Mode for this operation");
            }
            else
            {
                string message = "To uninstall the Microsoft Excel EZ-Split Ribbon\n\n";
                message += "Use Start >> Control Panel >> Uninstall a Program ";
                System.Windows.Forms.MessageBox.Show(message, "EZ-Split Add-in has already been uninstalled");
            }
        }

        /// <summary>
        /// Runs once when the ribbon loads. The steps go in this order: event wiring, registry hive
        /// selection, tooltips, status label, the Add-ins-ribbon checkbox from the registry, and
        /// finally the enabled state of the buttons for whichever sheet is active.
        /// </summary>
        private void Ribbon1_Load(object sender, Microsoft.Office.Tools.Ribbon.RibbonUIEventArgs e)
        {
            ApplyGlobalEventHandlers();
            RegistryUtils.setHKLM();
            SetToolTips();
            setStatus();
            try
            {
                string noCommandBars = RegistryUtils.ReadRegKey("NoCommandBars");
                // The box is checked unless the key reads exactly "1", so a missing or empty
                // NoCommandBars value also leaves it checked. OnAddinRibbon_Click writes the
                // matching "0" or "1".
                if (noCommandBars != "1")
                    OnAddinRibbon.Checked = true;
            }
            catch
            {
            }
            EnabledButtons();
        }

        /// <summary>
        /// The label shows this add-in's Status. If that is not "Registered", it shows the EZFormat
        /// Status value when one exists. Example: EZ-Split reads "Trial" and EZFormat reads
        /// "Registered", so the label becomes "EZ-Split: Registered". If EZFormat has no value,
        /// "EZ-Split: Trial" stays.
        /// </summary>
        public void setStatus()
        {
            string status = RegistryUtils.ReadRegKey("Status");
            if (status != "Registered")
            {
                if (RegistryUtils.ReadRegKey("EZFormat", "Status") != null)
                    status = RegistryUtils.ReadRegKey("EZFormat", "Status");
            }
            // Purchase, About and the two register handlers rebuild this label with the prefix
            // "EZSplit: " and from the Status key alone, without the EZFormat fallback.
            Status.Label = "EZ-Split: " + status;
        }

        /// <summary>
        /// Workbook-change handler. It ignores its argument and refreshes both the status label and
        /// the button state.
        /// </summary>
        private void BookChange(object ws)
        {
            setStatus();
            EnabledButtons();
        }

        /// <summary>
        /// Keeps the ribbon current: a sheet or workbook being activated, a workbook closing and a
        /// workbook opening each run their handler.
        /// </summary>
        private void ApplyGlobalEventHandlers()
        {
            Excel.Application app = Globals.ThisAddIn.Application;
            app.SheetActivate += new Excel.AppEvents_SheetActivateEventHandler(SheetChange);
            app.WorkbookActivate += new Excel.AppEvents_WorkbookActivateEventHandler(WorkbookActivate);
            app.WorkbookBeforeClose += new Excel.AppEvents_WorkbookBeforeCloseEventHandler(BeforeBookClose);
            app.WorkbookOpen += new Excel.AppEvents_WorkbookOpenEventHandler(BookChange);
        }

        /// <summary>
        /// Recomputes which controls are enabled for the active sheet. Any exception, such as no
        /// sheet being available, is swallowed, and the controls keep their previous state.
        /// </summary>
        public void EnabledButtons()
        {
            try
            {
                int lastRow = ExcelHelper.getLastRow();
                int lastColumn = ExcelHelper.getLastColumn();
                // Both dimensions must be at least 2, so there is a title row plus one data row
                // and at least two columns. Example: data in A1:E1 gives lastRow 1, so every group
                // from group2 on is disabled.
                bool hasData = lastColumn >= 2 && lastRow >= 2;
                SetButtons(hasData);
                // Must run after SetButtons. It narrows six of the buttons that SetButtons has
                // just enabled, and calling it first would let SetButtons switch them back on.
                SplitsEnabled();
                SetRow.Label = "Last Title Row";
                // The title row stored as sheet variable SRow is appended to the label, for
                // example "Last Title Row(3)". With no stored value the label has no number, and
                // it replaces the designer text "Set Title Row(1)".
                if (ExcelHelper.getVarSheet("", "SRow") != "")
                    SetRow.Label = SetRow.Label + "(" + ExcelHelper.getVarSheet("", "SRow") + ")";
                // Same at-least-2-by-2 rule as hasData. SetRow sits in group1, which SetButtons
                // never touches, so it is set here on its own.
                SetRow.Enabled = ExcelHelper.getLastRow() >= 2 && ExcelHelper.getLastColumn() >= 2;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs before a workbook closes. When fewer than two workbooks are open, the closing book
        /// is the last one, so the data buttons are turned off (SetButtons still leaves the folder
        /// buttons on). Cancel is never set, so the close always goes ahead.
        /// </summary>
        private void BeforeBookClose(Excel.Workbook Wb, ref bool Cancel)
        {
            try
            {
                Excel.Application app = Globals.ThisAddIn.Application;
                int bookCount = app.Workbooks.Count;
                if (bookCount < 2)
                {
                    SetButtons(false);
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("problem closing book");
            }
        }

        /// <summary>
        /// Stricter gate for the split, spread, text-split and fill buttons. The first data row
        /// must be at outline level 1, meaning it is not inside a grouping, and the sheet needs
        /// more than 2 rows and more than 1 column. Example: title row 1 and data in A1:C2 give
        /// lastRow 2, so these six stay off while SetButtons has enabled the rest.
        /// </summary>
        private void SplitsEnabled()
        {
            // Checks the row just below the active sheet's stored title row (row 1 when none is
            // stored), as GetLastRow would read it, without running SetLastRow.
            string titleRow = ExcelHelper.getVarSheet("", "SRow");
            int outlineLevel = ExcelHelper.GetOutLineLevel((titleRow == "" ? 1 : Convert.ToInt32(titleRow)) + 1);
            int lastRow = ExcelHelper.getLastRow();
            int lastColumn = ExcelHelper.getLastColumn();
            bool enabled = outlineLevel == 1 && lastRow > 2 && lastColumn > 1;
            SplitColumns.Enabled = enabled;
            SpreadCols.Enabled = enabled;
            SplitStrings.Enabled = enabled;
            DataAboveAll.Enabled = enabled;
            DataAboveColumn.Enabled = enabled;
            SplitValSelect.Enabled = enabled;
        }

        /// <summary>
        /// Sheet-change handler, also called directly by SetRow_Click after the title row is
        /// edited. The argument is ignored.
        /// </summary>
        private void SheetChange(object ws1)
        {
            EnabledButtons();
        }

        /// <summary>
        /// Runs when a workbook is activated. The new book's active sheet decides which buttons are
        /// enabled.
        /// </summary>
        private void WorkbookActivate(Excel.Workbook wb)
        {
            EnabledButtons();
        }

        /// <summary>
        /// Sets every control in groups 2 through 7 to the given state. group1, which holds the
        /// menu and SetRow, is never changed here.
        /// </summary>
        public void SetButtons(bool enabled)
        {
            foreach (Microsoft.Office.Tools.Ribbon.RibbonControl control in group2.Items)
                control.Enabled = enabled;
            foreach (Microsoft.Office.Tools.Ribbon.RibbonControl control in group3.Items)
                control.Enabled = enabled;
            foreach (Microsoft.Office.Tools.Ribbon.RibbonControl control in group4.Items)
                control.Enabled = enabled;
            foreach (Microsoft.Office.Tools.Ribbon.RibbonControl control in group5.Items)
                control.Enabled = enabled;
            foreach (Microsoft.Office.Tools.Ribbon.RibbonControl control in group6.Items)
                control.Enabled = enabled;
            foreach (Microsoft.Office.Tools.Ribbon.RibbonControl control in group7.Items)
                control.Enabled = enabled;
            // The folder and delete buttons are forced on afterward, because they work without
            // data on the sheet. Merge shares group4 with two of them but still follows enabled.
            OpenMergeFolder.Enabled = true;
            OpenSplitFolder.Enabled = true;
            SetSplitFolder.Enabled = true;
            DeleteFiles.Enabled = true;
            SetMergeFolder.Enabled = true;
        }

        /// <summary>
        /// Sets RowStart from the active sheet's stored title row. If no row is stored yet, macro
        /// SetLastRow is run first, and the value is read again afterward.
        /// </summary>
        public void GetLastRow()
        {
            Excel.Application app = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            string titleRow;
            try
            {
                titleRow = ExcelHelper.getVarSheet("", "Srow");
            }
            catch
            {
                // If the first read throws, RowStart keeps its old value.
                return;
            }
            if (titleRow == "")
            {
                try
                {
                    // Application.Run takes the macro name plus 30 optional arguments. C# on .NET
                    // 3.5 has no optional parameters, so each unused slot gets Type.Missing. Every
                    // other macro call in the class uses the same pattern.
                    app.Run("SetLastRow",
                        missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                        missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                        missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
                }
                catch
                {
                    MsgUninstall();
                }
            }
            // Read again because SetLastRow may have stored a value. A value such as "3" gives
            // RowStart 3, and a non-numeric value makes Convert.ToInt32 throw FormatException out
            // of this method.
            titleRow = ExcelHelper.getVarSheet("", "Srow");
            if (titleRow != "")
                RowStart = Convert.ToInt32(titleRow);
            else
                RowStart = 1;
        }

        /// <summary>
        /// Single-value split, wired to the SplitValues button. On the demo workbook's Features
        /// sheet it first switches to DemoData, because the split needs the data sheet.
        /// </summary>
        private void SplitValues_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Excel.Application app = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            Excel.Worksheet sheet = app.ActiveSheet as Excel.Worksheet;
            // A chart sheet is no worksheet: there is nothing to split.
            if (sheet == null)
                return;
            if (sheet.Name == "Features")
                ExcelHelper.SelectSheet("DemoData");
            // RowStart must be current before the outline and detail checks below, since both look
            // at RowStart + 1.
            GetLastRow();
            // A first data row above outline level 1 means the sheet is grouped. That is allowed
            // only when sheet variable SubtotalSheet or XCStyles is set, otherwise the split is
            // refused.
            if (ExcelHelper.GetOutLineLevel(RowStart + 1) > 1 && ExcelHelper.getVarSheet("", "SubtotalSheet") == ""
                && ExcelHelper.getVarSheet("", "XCStyles") == "")
            {
                System.Windows.Forms.MessageBox.Show("Split can not happen for non 'EZ-Subtotal' or 'EZ-Format' Excel subtotaled sheets");
            }
            else if (!isDetail())
            {
                System.Windows.Forms.MessageBox.Show("Split can not happen without detail records exposed");
            }
            else
            {
                try
                {
                    app.Run("XFMakeGroupSheets2",
                        missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                        missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                        missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
                }
                catch
                {
                    MsgUninstall();
                }
                // ScreenUpdating is switched back on whether the macro succeeded or failed. Every
                // handler that runs a macro ends this way.
                app.ScreenUpdating = true;
            }
        }

        /// <summary>
        /// Opens the demo workbook through macro RunDemoEZSplit. Unlike most handlers, this one
        /// does not reset ScreenUpdating afterward.
        /// </summary>
        private void OpenDemo_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Excel.Application app = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                app.Run("RunDemoEZSplit",
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
        }

        private void Video_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Excel.Application app = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                app.Run("EZSplitVideo",
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            app.ScreenUpdating = true;
        }

        /// <summary>
        /// Runs the purchase macro, then rereads Status, because the purchase may change the
        /// registration shown on the label.
        /// </summary>
        private void Purchase_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Excel.Application app = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                app.Run("SecurelyPurchaseEZSplit",
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            // Runs even when the macro failed, so the label always shows the current registry
            // value.
            Status.Label = "EZSplit: " + RegistryUtils.ReadRegKey("Status");
            app.ScreenUpdating = true;
        }

        private void WebPage_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Excel.Application app = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                app.Run("EZSplitWebPage",
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            app.ScreenUpdating = true;
        }

        private void Support_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Excel.Application app = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                app.Run("EZSplitSupport",
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            app.ScreenUpdating = true;
        }

        /// <summary>
        /// Runs the uninstall macro. A failure ends in the same edit-mode-or-uninstalled message as
        /// every other failing macro call.
        /// </summary>
        private void Uninstall_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Excel.Application app = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                app.Run("EZSplitUninstall",
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            app.ScreenUpdating = true;
        }

        /// <summary>
        /// Shows the About information. The status refresh sits inside the try, so it happens only
        /// when the macro returned without an exception.
        /// </summary>
        private void About_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Excel.Application app = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                app.Run("EZSplitAbout",
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
                Status.Label = "EZSplit: " + RegistryUtils.ReadRegKey("Status");
            }
            catch
            {
                MsgUninstall();
            }
            app.ScreenUpdating = true;
        }

        /// <summary>
        /// True when detail rows are visible. At outline level 1 nothing is grouped, and the answer
        /// is true at once. Otherwise it looks from RowStart + 2 up to one row before CurRegRow for
        /// a row at the first data row's level that is not hidden. Example: RowStart 1 with rows 2
        /// to 9 all at level 3 and rows 3 to 9 hidden, with CurRegRow 10, returns false.
        /// </summary>
        public bool isDetail()
        {
            int outlineLevel = ExcelHelper.GetOutLineLevel(RowStart + 1);
            if (outlineLevel == 1)
                return true;
            // CurRegRow is evaluated again on every pass, and its own row is never checked. The
            // first data row is not tested for visibility.
            for (int row = RowStart + 2; row < ExcelHelper.CurRegRow(); row++)
            {
                if (ExcelHelper.GetOutLineLevel(row) == outlineLevel && !ExcelHelper.isRowHidden(row))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Export of visible data is done entirely by macro EZSplitExportData. No title-row or
        /// detail check is made first.
        /// </summary>
        private void ExportData_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Excel.Application app = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                app.Run("EZSplitExportData",
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            app.ScreenUpdating = true;
        }

        /// <summary>
        /// Multi-value split. It switches away from the Features sheet as the single-value split
        /// does, but it requires RowStart to be 1, so the list must begin in A1. It makes no
        /// outline-level check, only the detail-visibility one.
        /// </summary>
        private void SplitValSelect_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Excel.Application app = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            Excel.Worksheet sheet = app.ActiveSheet as Excel.Worksheet;
            // A chart sheet is no worksheet: there is nothing to split.
            if (sheet == null)
                return;
            if (sheet.Name == "Features")
                ExcelHelper.SelectSheet("DemoData");
            GetLastRow();
            string warning = "Mult-Value Splitting works with Lists \nbeginning in Cell A1";
            // Any stored title row above 1, for example 2, blocks this split with the warning.
            if (RowStart > 1)
            {
                System.Windows.Forms.MessageBox.Show(warning, "EZ-Split Warning");
            }
            else if (!isDetail())
            {
                System.Windows.Forms.MessageBox.Show("This Split function can not happen\nwithout detail records exposed", "EZ-Split Warning");
            }
            else
            {
                try
                {
                    app.Run("SelectValueSheets",
                        missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                        missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                        missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
                }
                catch
                {
                    MsgUninstall();
                }
                app.ScreenUpdating = true;
            }
        }

        /// <summary>
        /// Splits sheets into workbooks through the macro. No title-row or data check is made, so
        /// the button works whenever SetButtons has enabled it.
        /// </summary>
        private void SplitSheets_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Excel.Application app = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                app.Run("SplitSelectedSheets",
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            app.ScreenUpdating = true;
        }

        /// <summary>
        /// SplitColumns, SpreadCols and SplitStrings are gated by SplitsEnabled, yet their handlers
        /// only run the macro and check nothing again.
        /// </summary>
        private void SplitColumns_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Excel.Application app = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                app.Run("SplitColToSheets",
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            app.ScreenUpdating = true;
        }

        private void SetSplitFolder_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Excel.Application app = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                app.Run("SetSplitFolder",
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            app.ScreenUpdating = true;
        }

        /// <summary>
        /// The only macro call qualified with a workbook, ezsplit.xla. The other macro names are
        /// unqualified and are found by Excel among the open workbooks and add-ins.
        /// </summary>
        private void OpenSplitFolder_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Excel.Application app = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                app.Run("ezsplit.xla!XFValuesOpen",
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            app.ScreenUpdating = true;
        }

        private void OpenMergeFolder_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Excel.Application app = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                app.Run("MergeFolderOpen",
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            app.ScreenUpdating = true;
        }

        private void SetMergeFolder_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Excel.Application app = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                app.Run("SetMergeFolder",
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            app.ScreenUpdating = true;
        }

        private void Merge_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Excel.Application app = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                app.Run("MergeWorkbooks",
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            app.ScreenUpdating = true;
        }

        private void SpreadCols_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Excel.Application app = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                app.Run("SpreadNumbers",
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            app.ScreenUpdating = true;
        }

        private void SplitStrings_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Excel.Application app = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                app.Run("SplitStrings",
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            app.ScreenUpdating = true;
        }

        /// <summary>
        /// Fills blanks in the active column through macro SplitFillCol1. DataAboveAll_Click below
        /// does the same for every column with SplitFill1.
        /// </summary>
        private void DataAboveColumn_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Excel.Application app = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                app.Run("SplitFillCol1",
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            app.ScreenUpdating = true;
        }

        private void DataAboveAll_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Excel.Application app = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                app.Run("SplitFill1",
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            app.ScreenUpdating = true;
        }

        /// <summary>
        /// Saves the checkbox state before running EZSplitIconMenu. Checked writes "0" and
        /// unchecked writes "1", which is the reverse mapping that Ribbon1_Load reads back.
        /// </summary>
        private void OnAddinRibbon_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            if (OnAddinRibbon.Checked)
                RegistryUtils.WriteRegKey("NoCommandBars", "0");
            else
                RegistryUtils.WriteRegKey("NoCommandBars", "1");
            Excel.Application app = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                app.Run("EZSplitIconMenu",
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            app.ScreenUpdating = true;
        }

        private void Download_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Excel.Application app = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                app.Run("EZSplitDownload",
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            app.ScreenUpdating = true;
        }

        /// <summary>
        /// Sets the hover titles and descriptions for the main buttons at load time. Texts set here
        /// override any ScreenTip set in InitializeComponent for the same control.
        /// </summary>
        public void SetToolTips()
        {
            menu1.ScreenTip = "EZ-Split Menu";
            menu1.SuperTip = "Options for Purchase/Activate, Opening Demo Workbook, Web Links, Uninstall and About.";
            SplitValues.ScreenTip = "Split Worksheet by Single Values";
            SplitValues.SuperTip = "Select field and values to individually split into worksheets in one or multiple new workbooks.";
            SplitValSelect.ScreenTip = "Split Worksheet by Multiple Values";
            SplitValSelect.SuperTip = "Select field and values to split as a group into one worksheet in one new workbook.";
            SplitSheets.ScreenTip = "Split Workbook by Worksheets";
            SplitSheets.SuperTip = "Create new workbooks for all tabs or each selected tab in the workbook.";
            SplitColumns.ScreenTip = "Split Workbook by Columns";
            SplitColumns.SuperTip = "Create new workbooks for a constant set of columns and each variable set of columns.";
            SpreadCols.ScreenTip = "Spread Values to New Columns";
            SpreadCols.SuperTip = "Spread numeric Values in one column to new columns created for each unique value in a second column.";
            SplitStrings.ScreenTip = "Split Text Field";
            SplitStrings.SuperTip = "Split a Text / 'Name' field by Left, Center or Right after specifying the text separator(s).";
            OpenSplitFolder.ScreenTip = "Open Split Folder";
            OpenSplitFolder.SuperTip = "Open current default Split folder to view / maintain split worksheets and workbooks.";
            SetSplitFolder.ScreenTip = "Set Split Folder";
            SetSplitFolder.SuperTip = "Set default Split Folder for use in saving split worksheets and workbook tabs.";
            OpenMergeFolder.ScreenTip = "Open Merge Folder";
            OpenMergeFolder.SuperTip = "Open current default Merge folder to select workbook containing worksheet with fields to be used for Merging.";
            SetMergeFolder.ScreenTip = "Set Merge Folder";
            SetMergeFolder.SuperTip = "Set Merge Folder containing workbooks with worksheets to be merged into one new worksheet.";
            Merge.ScreenTip = "Merge Worksheets";
            Merge.SuperTip = "Select Workbook containing worksheet with fields to be used for merging identical worksheets in all workbooks in the selected folder.";
            ExportData.ScreenTip = "Export Visible Data";
            ExportData.SuperTip = "Export visible worksheet data deleting all hidden rows and columns.";
            DataAboveColumn.ScreenTip = "Fill Active Column";
            DataAboveColumn.SuperTip = "Fill blank cells in the active column from the non-blank cell above.";
            DataAboveAll.ScreenTip = "Fill All Columns";
            DataAboveAll.SuperTip = "Fill blank cells in all columns from the non-blank cell above.";
        }

        /// <summary>
        /// Edits the stored title row through macro EditLastRows. It runs only under the same
        /// at-least-2-by-2 rule that enables SetRow, so an enabled-state race cannot start it on an
        /// empty sheet.
        /// </summary>
        private void SetRow_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Excel.Application app = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            if (ExcelHelper.getLastRow() >= 2 && ExcelHelper.getLastColumn() >= 2)
            {
                try
                {
                    app.Run("EditLastRows",
                        missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                        missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                        missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
                }
                catch
                {
                    MsgUninstall();
                }
                Excel.Worksheet sheet = app.ActiveSheet as Excel.Worksheet;
                // Refreshes the buttons and the "Last Title Row(n)" label right away, so they show
                // the row that was just set.
                SheetChange(sheet);
                app.ScreenUpdating = true;
            }
        }

        /// <summary>
        /// Runs activation or re-registration, then shows the registry Status whether or not the
        /// macro succeeded.
        /// </summary>
        private void ActivateRegister_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Excel.Application app = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                app.Run("ActivateReRegisterEZSplit",
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            Status.Label = "EZSplit: " + RegistryUtils.ReadRegKey("Status");
            app.ScreenUpdating = true;
        }

        /// <summary>
        /// Self-registration follows the same pattern, including the unconditional label refresh.
        /// </summary>
        private void SelfRegister_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Excel.Application app = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                app.Run("SelfRegisterEZSplit",
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            Status.Label = "EZSplit: " + RegistryUtils.ReadRegKey("Status");
            app.ScreenUpdating = true;
        }

        /// <summary>
        /// Runs DeleteAllSplitFiles; a failed call shows the uninstall message, as in every other
        /// macro handler.
        /// </summary>
        private void DeleteFiles_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Excel.Application app = Globals.ThisAddIn.Application;
            object missing = Type.Missing;
            try
            {
                app.Run("DeleteAllSplitFiles",
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch
            {
                MsgUninstall();
            }
            app.ScreenUpdating = true;
        }

        /// <summary>
        /// Disposes the component container when there is one, then lets the base ribbon release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the tab, its seven groups and all controls, and wires each Click handler and the
        /// Load handler. The groups go on the tab in the order 1, 2, 3, 5, 4, 6, 7, so Split Folder
        /// comes before Merge Functions. Status is disabled so it only displays text. This runs only
        /// when the constructor finds Installfolder set.
        /// </summary>
        private void InitializeComponent()
        {
            this.EZSplit = new Microsoft.Office.Tools.Ribbon.RibbonTab();
            this.group1 = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.menu1 = new Microsoft.Office.Tools.Ribbon.RibbonMenu();
            this.OpenDemo = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.Video = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator3 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.Purchase = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.ActivateRegister = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.SelfRegister = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator4 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.Download = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.WebPage = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.Support = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator1 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.Uninstall = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.About = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.OnAddinRibbon = new Microsoft.Office.Tools.Ribbon.RibbonCheckBox();
            this.separator2 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.Status = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.SetRow = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.group2 = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.SplitValues = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.SplitValSelect = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.SplitSheets = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.group3 = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.SplitColumns = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.SpreadCols = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.SplitStrings = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.group5 = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.OpenSplitFolder = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.SetSplitFolder = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.DeleteFiles = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.group4 = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.OpenMergeFolder = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.SetMergeFolder = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.Merge = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.group6 = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.ExportData = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.group7 = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.DataAboveColumn = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.DataAboveAll = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.EZSplit.SuspendLayout();
            this.group1.SuspendLayout();
            this.group2.SuspendLayout();
            this.group3.SuspendLayout();
            this.group5.SuspendLayout();
            this.group4.SuspendLayout();
            this.group6.SuspendLayout();
            this.group7.SuspendLayout();
            this.SuspendLayout();
            // 
            // EZSplit
            // 
            this.EZSplit.Groups.Add(this.group1);
            this.EZSplit.Groups.Add(this.group2);
            this.EZSplit.Groups.Add(this.group3);
            this.EZSplit.Groups.Add(this.group5);
            this.EZSplit.Groups.Add(this.group4);
            this.EZSplit.Groups.Add(this.group6);
            this.EZSplit.Groups.Add(this.group7);
            this.EZSplit.KeyTip = "SP";
            this.EZSplit.Label = "EZ-Split";
            this.EZSplit.Name = "EZSplit";
            // 
            // group1
            // 
            this.group1.Items.Add(this.menu1);
            this.group1.Items.Add(this.SetRow);
            this.group1.Label = "Menu";
            this.group1.Name = "group1";
            // 
            // menu1
            // 
            this.menu1.Items.Add(this.OpenDemo);
            this.menu1.Items.Add(this.Video);
            this.menu1.Items.Add(this.separator3);
            this.menu1.Items.Add(this.Purchase);
            this.menu1.Items.Add(this.ActivateRegister);
            this.menu1.Items.Add(this.SelfRegister);
            this.menu1.Items.Add(this.separator4);
            this.menu1.Items.Add(this.Download);
            this.menu1.Items.Add(this.WebPage);
            this.menu1.Items.Add(this.Support);
            this.menu1.Items.Add(this.separator1);
            this.menu1.Items.Add(this.Uninstall);
            this.menu1.Items.Add(this.About);
            this.menu1.Items.Add(this.OnAddinRibbon);
            this.menu1.Items.Add(this.separator2);
            this.menu1.Items.Add(this.Status);
            this.menu1.Label = "EZ-Split ";
            this.menu1.Name = "menu1";
            // 
            // OpenDemo
            // 
            this.OpenDemo.Label = "Open Demo Data Workbook";
            this.OpenDemo.Name = "OpenDemo";
            this.OpenDemo.ShowImage = true;
            this.OpenDemo.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.OpenDemo_Click);
            // 
            // Video
            // 
            this.Video.Label = "EZ-Split Videos Web Page";
            this.Video.Name = "Video";
            this.Video.ScreenTip = "Videos  Here";
            this.Video.ShowImage = true;
            this.Video.SuperTip = "Watch the videos!!";
            this.Video.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.Video_Click);
            // 
            // separator3
            // 
            this.separator3.Name = "separator3";
            // 
            // Purchase
            // 
            this.Purchase.Label = "Securely Purchase";
            this.Purchase.Name = "Purchase";
            this.Purchase.ShowImage = true;
            this.Purchase.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.Purchase_Click);
            // 
            // ActivateRegister
            // 
            this.ActivateRegister.Label = "Activate / Re-Register";
            this.ActivateRegister.Name = "ActivateRegister";
            this.ActivateRegister.ShowImage = true;
            this.ActivateRegister.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ActivateRegister_Click);
            // 
            // SelfRegister
            // 
            this.SelfRegister.Label = "Self-Register ";
            this.SelfRegister.Name = "SelfRegister";
            this.SelfRegister.ShowImage = true;
            this.SelfRegister.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.SelfRegister_Click);
            // 
            // separator4
            // 
            this.separator4.Name = "separator4";
            // 
            // Download
            // 
            this.Download.Label = "Download Latest Version";
            this.Download.Name = "Download";
            this.Download.ShowImage = true;
            this.Download.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.Download_Click);
            // 
            // WebPage
            // 
            this.WebPage.Label = "EZ-Split  Web Page";
            this.WebPage.Name = "WebPage";
            this.WebPage.ShowImage = true;
            this.WebPage.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.WebPage_Click);
            // 
            // Support
            // 
            this.Support.Label = "Support Web Page";
            this.Support.Name = "Support";
            this.Support.ShowImage = true;
            this.Support.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.Support_Click);
            // 
            // separator1
            // 
            this.separator1.Name = "separator1";
            // 
            // Uninstall
            // 
            this.Uninstall.Label = "Complete Uninstall";
            this.Uninstall.Name = "Uninstall";
            this.Uninstall.ShowImage = true;
            this.Uninstall.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.Uninstall_Click);
            // 
            // About
            // 
            this.About.Label = "About EZ-Split";
            this.About.Name = "About";
            this.About.OfficeImageId = "TentativeAcceptInvitation";
            this.About.ShowImage = true;
            this.About.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.About_Click);
            // 
            // OnAddinRibbon
            // 
            this.OnAddinRibbon.Label = "Display on Add-ins Ribbon";
            this.OnAddinRibbon.Name = "OnAddinRibbon";
            this.OnAddinRibbon.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.OnAddinRibbon_Click);
            // 
            // separator2
            // 
            this.separator2.Name = "separator2";
            // 
            // Status
            // 
            this.Status.Enabled = false;
            this.Status.Label = "EZ-Split:";
            this.Status.Name = "Status";
            this.Status.ShowImage = true;
            // 
            // SetRow
            // 
            this.SetRow.Label = "Set Title Row(1)";
            this.SetRow.Name = "SetRow";
            this.SetRow.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.SetRow_Click);
            // 
            // group2
            // 
            this.group2.Items.Add(this.SplitValues);
            this.group2.Items.Add(this.SplitValSelect);
            this.group2.Items.Add(this.SplitSheets);
            this.group2.Label = "Worksheet Splits";
            this.group2.Name = "group2";
            // 
            // SplitValues
            // 
            this.SplitValues.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.SplitValues.Label = "Single Values";
            this.SplitValues.Name = "SplitValues";
            this.SplitValues.OfficeImageId = "F";
            this.SplitValues.ShowImage = true;
            this.SplitValues.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.SplitValues_Click);
            // 
            // SplitValSelect
            // 
            this.SplitValSelect.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.SplitValSelect.Label = "Multiple Values";
            this.SplitValSelect.Name = "SplitValSelect";
            this.SplitValSelect.OfficeImageId = "TableSplitTable";
            this.SplitValSelect.ShowImage = true;
            this.SplitValSelect.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.SplitValSelect_Click);
            // 
            // SplitSheets
            // 
            this.SplitSheets.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.SplitSheets.Label = "By Tab Name";
            this.SplitSheets.Name = "SplitSheets";
            this.SplitSheets.OfficeImageId = "SheetInsert";
            this.SplitSheets.ShowImage = true;
            this.SplitSheets.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.SplitSheets_Click);
            // 
            // group3
            // 
            this.group3.Items.Add(this.SplitColumns);
            this.group3.Items.Add(this.SpreadCols);
            this.group3.Items.Add(this.SplitStrings);
            this.group3.Label = "Miscellaneous Splits";
            this.group3.Name = "group3";
            // 
            // SplitColumns
            // 
            this.SplitColumns.Label = "Split by Columns";
            this.SplitColumns.Name = "SplitColumns";
            this.SplitColumns.OfficeImageId = "BrowseSelector";
            this.SplitColumns.ShowImage = true;
            this.SplitColumns.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.SplitColumns_Click);
            // 
            // SpreadCols
            // 
            this.SpreadCols.Label = "Spread to New Columns";
            this.SpreadCols.Name = "SpreadCols";
            this.SpreadCols.OfficeImageId = "BrowseSelector";
            this.SpreadCols.ShowImage = true;
            this.SpreadCols.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.SpreadCols_Click);
            // 
            // SplitStrings
            // 
            this.SplitStrings.Label = "Split Text / 'Name' Field";
            this.SplitStrings.Name = "SplitStrings";
            this.SplitStrings.OfficeImageId = "BrowseSelector";
            this.SplitStrings.ShowImage = true;
            this.SplitStrings.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.SplitStrings_Click);
            // 
            // group5
            // 
            this.group5.Items.Add(this.OpenSplitFolder);
            this.group5.Items.Add(this.SetSplitFolder);
            this.group5.Items.Add(this.DeleteFiles);
            this.group5.Label = "Split Folder";
            this.group5.Name = "group5";
            // 
            // OpenSplitFolder
            // 
            this.OpenSplitFolder.Label = "Open Split Folder";
            this.OpenSplitFolder.Name = "OpenSplitFolder";
            this.OpenSplitFolder.OfficeImageId = "Folder";
            this.OpenSplitFolder.ShowImage = true;
            this.OpenSplitFolder.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.OpenSplitFolder_Click);
            // 
            // SetSplitFolder
            // 
            this.SetSplitFolder.Label = "Set Split Folder";
            this.SetSplitFolder.Name = "SetSplitFolder";
            this.SetSplitFolder.OfficeImageId = "S";
            this.SetSplitFolder.ShowImage = true;
            this.SetSplitFolder.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.SetSplitFolder_Click);
            // 
            // DeleteFiles
            // 
            this.DeleteFiles.Label = "Delete All Files";
            this.DeleteFiles.Name = "DeleteFiles";
            this.DeleteFiles.OfficeImageId = "Delete";
            this.DeleteFiles.ScreenTip = "Delete all Split Workbooks";
            this.DeleteFiles.ShowImage = true;
            this.DeleteFiles.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.DeleteFiles_Click);
            // 
            // group4
            // 
            this.group4.Items.Add(this.OpenMergeFolder);
            this.group4.Items.Add(this.SetMergeFolder);
            this.group4.Items.Add(this.Merge);
            this.group4.Label = "Merge Functions";
            this.group4.Name = "group4";
            // 
            // OpenMergeFolder
            // 
            this.OpenMergeFolder.Label = "Open Merge Folder";
            this.OpenMergeFolder.Name = "OpenMergeFolder";
            this.OpenMergeFolder.OfficeImageId = "Folder";
            this.OpenMergeFolder.ShowImage = true;
            this.OpenMergeFolder.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.OpenMergeFolder_Click);
            // 
            // SetMergeFolder
            // 
            this.SetMergeFolder.Label = "Set Merge Folder";
            this.SetMergeFolder.Name = "SetMergeFolder";
            this.SetMergeFolder.OfficeImageId = "S";
            this.SetMergeFolder.ShowImage = true;
            this.SetMergeFolder.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.SetMergeFolder_Click);
            // 
            // Merge
            // 
            this.Merge.Label = "Merge Worksheets";
            this.Merge.Name = "Merge";
            this.Merge.OfficeImageId = "M";
            this.Merge.ShowImage = true;
            this.Merge.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.Merge_Click);
            // 
            // group6
            // 
            this.group6.Items.Add(this.ExportData);
            this.group6.Label = "Export ";
            this.group6.Name = "group6";
            // 
            // ExportData
            // 
            this.ExportData.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ExportData.Label = "Export Visible Data";
            this.ExportData.Name = "ExportData";
            this.ExportData.OfficeImageId = "ExportExcel";
            this.ExportData.ShowImage = true;
            this.ExportData.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ExportData_Click);
            // 
            // group7
            // 
            this.group7.Items.Add(this.DataAboveColumn);
            this.group7.Items.Add(this.DataAboveAll);
            this.group7.Label = "Fill Blanks from Data Above...";
            this.group7.Name = "group7";
            // 
            // DataAboveColumn
            // 
            this.DataAboveColumn.Label = "Fill Active Column ";
            this.DataAboveColumn.Name = "DataAboveColumn";
            this.DataAboveColumn.OfficeImageId = "TableColumnSelect";
            this.DataAboveColumn.ShowImage = true;
            this.DataAboveColumn.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.DataAboveColumn_Click);
            // 
            // DataAboveAll
            // 
            this.DataAboveAll.Label = "Fill All Columns";
            this.DataAboveAll.Name = "DataAboveAll";
            this.DataAboveAll.OfficeImageId = "TableSelect";
            this.DataAboveAll.ShowImage = true;
            this.DataAboveAll.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.DataAboveAll_Click);
            // 
            // Ribbon1
            // 
            this.Name = "Ribbon1";
            this.RibbonType = "Microsoft.Excel.Workbook";
            this.Tabs.Add(this.EZSplit);
            this.Load += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonUIEventArgs>(this.Ribbon1_Load);
            this.EZSplit.ResumeLayout(false);
            this.EZSplit.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.group2.ResumeLayout(false);
            this.group2.PerformLayout();
            this.group3.ResumeLayout(false);
            this.group3.PerformLayout();
            this.group5.ResumeLayout(false);
            this.group5.PerformLayout();
            this.group4.ResumeLayout(false);
            this.group4.PerformLayout();
            this.group6.ResumeLayout(false);
            this.group6.PerformLayout();
            this.group7.ResumeLayout(false);
            this.group7.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// These control fields are assigned only in InitializeComponent. When the constructor
        /// returns early they stay null.
        /// </summary>
        internal Microsoft.Office.Tools.Ribbon.RibbonTab EZSplit;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group1;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton SplitValues;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menu1;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton OpenDemo;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Video;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Purchase;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Download;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group2;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton WebPage;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Support;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Uninstall;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton About;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator2;
        /// <summary>
        /// Disabled menu entry used only as a text display, rewritten by setStatus and the
        /// registration handlers.
        /// </summary>
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Status;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group3;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group5;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group4;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group6;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ExportData;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton SplitSheets;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton SplitValSelect;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton SplitColumns;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton SpreadCols;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton OpenSplitFolder;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton SetSplitFolder;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton OpenMergeFolder;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton SetMergeFolder;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Merge;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton SplitStrings;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator1;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox OnAddinRibbon;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group7;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton DataAboveAll;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton DataAboveColumn;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator3;
        /// <summary>
        /// Its label is replaced by EnabledButtons with "Last Title Row" plus the stored row
        /// number.
        /// </summary>
        internal Microsoft.Office.Tools.Ribbon.RibbonButton SetRow;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ActivateRegister;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton SelfRegister;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator4;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton DeleteFiles;
    }
}
