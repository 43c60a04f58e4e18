/*
 * Drives EZSplit's Ribbon1 through the Host test base. A test sets EZSplit registry values, builds
 * a workbook with ClosedXML, opens it in the host's Excel and starts the ribbon with a new
 * ThisAddIn. It then checks the tab, labels and enabled states, or clicks controls and compares
 * the macros recorded by Runs or Clicks and the dialog texts returned by Dialogs. Registry values
 * are written before Load because the asserted labels and check states are the ones read at start.
 * Handlers added to App.MacroRan make a macro run change the workbook so the ribbon reads the
 * result afterwards.
 */
using System;
using System.Linq;
using ClosedXML.Excel;
using EZSplit;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace Tests
{
    public class EZSplitTests : Host
    {
        /// <summary>
        /// Opens ezsplit.xla before the built workbook unless addin is false; pass addin: false to
        /// reach the branches taken when the add-in workbook is not open.
        /// </summary>
        private Ribbon1 Load(Action<XLWorkbook> build, bool addin = true)
        {
            if (addin)
                OpenAddin("ezsplit.xla");
            Open(build);
            return Start<Ribbon1>(new ThisAddIn());
        }

        /// <summary>
        /// Builds a five-row Data sheet with rows 2 to 5 in one outline group. hideDetail hides
        /// rows 3 to 5, as a collapsed group would, and a non-null subtotal adds the SubtotalSheet
        /// name with that value.
        /// </summary>
        private static void Grouped(XLWorkbook b, bool hideDetail, string subtotal)
        {
            IXLWorksheet sheet = Data(b, "Data", 5);
            sheet.Rows(2, 5).Group();
            if (hideDetail)
                sheet.Rows(3, 5).Hide();
            if (subtotal != null)
                Name(sheet, "SubtotalSheet", subtotal);
        }

        [Fact]
        public void LoadBuildsTheTabForTheActiveSheet()
        {
            // Status Trial with no EZFormat status gives the label "EZ-Split: Trial"; an absent
            // NoCommandBars leaves the add-ins box checked, the same as the value 0 in the theory
            // below.
            SetReg("EZSplit", "Status", "Trial");
            SetReg("EZSplit", "NoCommandBars", null);
            SetReg("EZFormat", "Status", null);
            // SRow 1 on the data sheet is the number the SetRow label shows in parentheses.
            var ribbon = Load(b => Name(Data(b, "Data", 5), "SRow", "1"));
            Assert.Equal("EZ-Split", ribbon.Tabs.Single().Label);
            Assert.Equal("EZ-Split: Trial", ribbon.Status.Label);
            Assert.True(ribbon.OnAddinRibbon.Checked);
            Assert.True(ribbon.SplitValues.Enabled && ribbon.SplitColumns.Enabled && ribbon.SetRow.Enabled);
            Assert.Equal("Last Title Row(1)", ribbon.SetRow.Label);
        }

        [Fact]
        public void TheRibbonIsNotBuiltWithoutInstallfolder()
        {
            // Without the Installfolder value the load builds nothing, so the tab list stays empty
            // and the control fields stay null.
            SetReg("EZSplit", "Installfolder", null);
            var ribbon = Load(b => Data(b, "Data", 5));
            Assert.Empty(ribbon.Tabs);
            Assert.Null(ribbon.SplitValues);
        }

        [Theory]
        [InlineData("1", false)]
        [InlineData("0", true)]
        public void NoCommandBarsSetsDisplayOnAddinsRibbon(string value, bool isChecked)
        {
            // NoCommandBars 1 unchecks the box and 0 checks it.
            SetReg("EZSplit", "NoCommandBars", value);
            Assert.Equal(isChecked, Load(b => Data(b, "Data", 5)).OnAddinRibbon.Checked);
        }

        [Fact]
        public void TheStatusLabelFallsBackToEZFormatsStatus()
        {
            // When EZFormat has a status of its own, that value is shown in place of EZSplit's.
            SetReg("EZSplit", "Status", "Trial");
            SetReg("EZFormat", "Status", "Unpaid");
            Assert.Equal("EZ-Split: Unpaid", Load(b => Data(b, "Data", 5)).Status.Label);
        }

        [Fact]
        public void TheButtonsFollowSheetAndWorkbookChanges()
        {
            OpenAddin("ezsplit.xla");
            // There are two sheets: Data, with five rows, which enables the split buttons, and
            // Empty, which disables them.
            Excel.Workbook book = Open(b => { Data(b, "Data", 5); b.AddWorksheet("Empty"); });
            var ribbon = Start<Ribbon1>(new ThisAddIn());
            Assert.True(ribbon.SplitValues.Enabled);

            ((Excel.Worksheet)book.Sheets["Empty"]).Select();
            Assert.False(ribbon.SplitValues.Enabled);
            ((Excel.Worksheet)book.Sheets["Data"]).Select();
            Assert.True(ribbon.SplitValues.Enabled);

            // A new blank workbook becomes active and disables splitting; opening a further data
            // workbook enables it again.
            Excel.Workbook blank = App.Workbooks.Add();
            Assert.False(ribbon.SplitValues.Enabled);
            Excel.Workbook more = Open(b => Data(b, "More", 4));
            Assert.True(ribbon.SplitValues.Enabled);

            // Closing a workbook returns to the one opened before it: closing more leaves blank
            // active (disabled), and closing blank leaves book active (enabled, with Data still
            // selected).
            more.Close();
            Assert.False(ribbon.SplitValues.Enabled);
            blank.Close();
            Assert.True(ribbon.SplitValues.Enabled);
            // With the data workbook closed, splitting and merging go off while the folder buttons
            // stay on.
            book.Close();
            Assert.False(ribbon.SplitValues.Enabled || ribbon.Merge.Enabled);
            Assert.True(ribbon.OpenSplitFolder.Enabled && ribbon.SetMergeFolder.Enabled);
        }

        [Fact]
        public void SingleValueSplitGoesFromFeaturesToDemoData()
        {
            // Features is added first and is the active sheet; the click both runs
            // XFMakeGroupSheets2 and leaves DemoData active.
            var ribbon = Load(b => { b.AddWorksheet("Features"); Name(Data(b, "DemoData", 5), "SRow", "1"); });
            Assert.Equal("Features", App.ActiveSheet.Name);
            Assert.Equal(new[] { "XFMakeGroupSheets2" }, Runs(ribbon.SplitValues.PerformClick));
            Assert.Equal("DemoData", App.ActiveSheet.Name);
        }

        [Fact]
        public void GetLastRowReadsSRowOrRunsSetLastRow()
        {
            // An SRow name on the sheet is read directly, so no macro runs and the static RowStart
            // takes its value, 3.
            var ribbon = Load(b => Name(Data(b, "Data", 5), "SRow", "3"));
            Assert.Empty(Runs(ribbon.GetLastRow));
            Assert.Equal(3, Ribbon1.RowStart);

            // A blank workbook has no SRow, so GetLastRow runs SetLastRow; since that macro
            // changes nothing here, RowStart ends at 1.
            App.Workbooks.Add();
            Assert.Equal(new[] { "SetLastRow" }, Runs(ribbon.GetLastRow));
            Assert.Equal(1, Ribbon1.RowStart);

            // This handler stays attached for the rest of the test: each macro run now defines
            // SRow as 2, which GetLastRow reads after SetLastRow returns.
            App.MacroRan += run => App.ActiveSheet.Names.Add("SRow", "2");
            Assert.Equal(new[] { "SetLastRow" }, Runs(ribbon.GetLastRow));
            Assert.Equal(2, Ribbon1.RowStart);
        }

        [Theory]
        [InlineData(false, null, true)]
        [InlineData(false, "1", false)]
        [InlineData(true, "1", true)]
        public void SingleValueSplitRefusesGroupedOrHiddenDetail(bool hideDetail, string subtotal, bool refused)
        {
            // Grouped rows without SubtotalSheet are refused with one dialog. With SubtotalSheet
            // and visible detail the split runs, and hidden detail is refused even with
            // SubtotalSheet.
            var ribbon = Load(b => Grouped(b, hideDetail, subtotal));
            // Dialogs is nested in Runs so one click yields both the dialog count and the macros
            // run.
            var runs = Runs(() => Assert.Equal(refused ? 1 : 0, Dialogs(ribbon.SplitValues.PerformClick).Count));
            Assert.Equal(!refused, runs.Contains("XFMakeGroupSheets2"));
        }

        [Fact]
        public void SplitsEnabledAndIsDetailOnGroupedRows()
        {
            // On grouped rows sheet splitting stays enabled, while column split, multi-value split
            // and fill-all are off.
            var ribbon = Load(b => Grouped(b, false, null));
            Assert.True(ribbon.SplitSheets.Enabled);
            Assert.False(ribbon.SplitColumns.Enabled || ribbon.SplitValSelect.Enabled || ribbon.DataAboveAll.Enabled);
            // isDetail is true for visible grouped detail and for flat data, and false once the
            // detail rows are hidden.
            Assert.True(ribbon.isDetail());

            ribbon = Load(b => Grouped(b, true, null));
            Assert.False(ribbon.isDetail());
            Assert.True(Load(b => Data(b, "Flat", 5)).isDetail());
        }

        [Fact]
        public void MultipleValueSplitNeedsTheListInA1()
        {
            // With SRow 2 the multi-value split shows a warning and runs nothing; after SRow is
            // redefined as 1 it runs SelectValueSheets.
            var ribbon = Load(b => Name(Data(b, "Data", 5), "SRow", "2"));
            var runs = Runs(() => Assert.Equal(new[] { "EZ-Split Warning" }, Dialogs(ribbon.SplitValSelect.PerformClick)));
            Assert.Empty(runs);

            App.ActiveSheet.Names.Add("SRow", "1");
            Assert.Equal(new[] { "SelectValueSheets" }, Runs(ribbon.SplitValSelect.PerformClick));
        }

        [Fact]
        public void SetTitleRowRefreshesTheLabel()
        {
            var ribbon = Load(b => Name(Data(b, "Data", 5), "SRow", "2"));
            Assert.Equal("Last Title Row(2)", ribbon.SetRow.Label);
            // The handler redefines SRow as 3 when EditLastRows runs, so the new label shows the
            // click re-reads SRow after the macro.
            App.MacroRan += run => App.ActiveSheet.Names.Add("SRow", "3");
            Assert.Equal(new[] { "EditLastRows" }, Runs(ribbon.SetRow.PerformClick));
            Assert.Equal("Last Title Row(3)", ribbon.SetRow.Label);
        }

        [Fact]
        public void TheDataButtonsRunTheirMacros()
        {
            var ribbon = Load(b => Data(b, "Data", 5));
            // ScreenUpdating is turned off first, so the final assert shows the clicks turn it
            // back on.
            App.ScreenUpdating = false;
            // Clicks returns the recorded macros in click order, one per button here.
            var runs = Clicks(ribbon.SplitSheets, ribbon.SplitColumns, ribbon.SpreadCols, ribbon.SplitStrings,
                ribbon.DataAboveColumn, ribbon.DataAboveAll, ribbon.ExportData);
            Assert.Equal(new[] { "SplitSelectedSheets", "SplitColToSheets", "SpreadNumbers", "SplitStrings",
                "SplitFillCol1", "SplitFill1", "EZSplitExportData" }, runs);
            Assert.True(App.ScreenUpdating);
        }

        [Fact]
        public void TheFolderButtonsRunTheirMacros()
        {
            var ribbon = Load(b => Data(b, "Data", 5));
            var runs = Clicks(ribbon.OpenSplitFolder, ribbon.SetSplitFolder, ribbon.DeleteFiles,
                ribbon.OpenMergeFolder, ribbon.SetMergeFolder, ribbon.Merge);
            Assert.Equal(new[] { "XFValuesOpen", "SetSplitFolder", "DeleteAllSplitFiles", "MergeFolderOpen",
                "SetMergeFolder", "MergeWorkbooks" }, runs);
        }

        [Fact]
        public void TheMenuLinksRunTheirMacros()
        {
            var ribbon = Load(b => Data(b, "Data", 5));
            var runs = Clicks(ribbon.OpenDemo, ribbon.Video, ribbon.WebPage, ribbon.Support, ribbon.Download,
                ribbon.Uninstall, ribbon.About);
            Assert.Equal(new[] { "RunDemoEZSplit", "EZSplitVideo", "EZSplitWebPage", "EZSplitSupport",
                "EZSplitDownload", "EZSplitUninstall", "EZSplitAbout" }, runs);
        }

        [Fact]
        public void MsgUninstallWhenEzsplitXlaIsNotOpen()
        {
            // With addin false ezsplit.xla is never opened, so these buttons show the uninstalled
            // notice instead of running a macro.
            var ribbon = Load(b => Data(b, "Data", 5), addin: false);
            Assert.Equal(new[] { "EZ-Split Add-in has already been uninstalled" }, Dialogs(ribbon.ExportData.PerformClick));
            Assert.Equal(new[] { "EZ-Split Add-in has already been uninstalled" }, Dialogs(ribbon.DeleteFiles.PerformClick));
        }

        [Fact]
        public void CopyRangeCopiesEachAreaToTheAreaInItsColumns()
        {
            // Only the workbook is needed here; CopyRange is a static helper called without a
            // ribbon.
            Excel.Worksheet sheet = Open(b => Data(b, "Data", 5)).ActiveSheet;
            // Source areas A2:A3 and C2:C3 go to A7:A8 and C7:C8, column to matching column. The
            // expected 2, 3, 6, 9 are whatever Data put in the sources, and column B is not part
            // of the check.
            ExcelHelper.CopyRange(sheet.get_Range("A2:A3,C2:C3"), sheet.get_Range("A7:A8,C7:C8"));
            Assert.Equal(new object[] { 2.0, 3.0, 6.0, 9.0 },
                new[] { "A7", "A8", "C7", "C8" }.Select(a => sheet.get_Range(a).Value2));
        }

        [Fact]
        public void PurchaseAndRegisterLeaveTheStatusAsTheRegistryHoldsIt()
        {
            SetReg("EZSplit", "Status", "Trial");
            var ribbon = Load(b => Data(b, "Data", 5));
            // The three registration clicks only run their macros; the registry still holds Trial,
            // and the label keeps that status.
            var runs = Clicks(ribbon.Purchase, ribbon.ActivateRegister, ribbon.SelfRegister);
            Assert.Equal(new[] { "SecurelyPurchaseEZSplit", "ActivateReRegisterEZSplit", "SelfRegisterEZSplit" }, runs);
            Assert.Equal("EZSplit: Trial", ribbon.Status.Label);
        }

        [Fact]
        public void DisplayOnAddinsRibbonIsSaved()
        {
            // An absent NoCommandBars starts the box checked. PerformClick flips Checked before
            // Click, so the first click unchecks it and saves 1, and the second checks it and
            // saves 0.
            SetReg("EZSplit", "NoCommandBars", null);
            var ribbon = Load(b => Data(b, "Data", 5));
            Assert.Equal(new[] { "EZSplitIconMenu" }, Runs(ribbon.OnAddinRibbon.PerformClick));
            Assert.Equal("1", GetReg("EZSplit", "NoCommandBars"));
            ribbon.OnAddinRibbon.PerformClick();
            Assert.Equal("0", GetReg("EZSplit", "NoCommandBars"));
        }
    }
}
