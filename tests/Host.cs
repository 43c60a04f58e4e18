/*
 * The host's part for the tests: the registry values an add-in reads, workbooks built with ClosedXML
 * and opened in the stand-in Excel, the add-in started as Excel starts it, and message boxes closed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Win32;
using Excel = Microsoft.Office.Interop.Excel;

namespace Tests
{
    public class Host : IDisposable
    {
        public static readonly string AddinFolder =
            Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/addins"));
        private readonly List<Action> undo = new List<Action>();
        public readonly Excel.Application App = new Excel.Application();

        public Host()
        {
            SetReg("EZSplit", "Installfolder", AddinFolder);
            SetReg("EZStat", "Installfolder", AddinFolder);
            EZSplit.Globals.ThisAddIn = null;
            EZStat.Globals.ThisAddIn = null;
            EZSplit.Ribbon1.RowStart = 1;
            EZStat.Ribbon1.RowStart = 1;
        }

        /// <summary>Sets a value under HKLM\SOFTWARE\EZAddins\app (null removes it); Dispose puts back the old one, or removes a key it made.</summary>
        public void SetReg(string app, string name, string value)
        {
            string path = app == "" ? @"SOFTWARE\EZAddins" : @"SOFTWARE\EZAddins\" + app;
            RegistryKey key = Registry.LocalMachine.OpenSubKey(path);
            object old = key?.GetValue(name);
            Write(path, name, value);
            undo.Add(() =>
            {
                if (key == null)
                    Registry.LocalMachine.DeleteSubKeyTree(path, false);
                else
                    Write(path, name, old);
            });
        }

        public static string GetReg(string app, string name) =>
            Registry.LocalMachine.OpenSubKey(@"SOFTWARE\EZAddins\" + app)?.GetValue(name)?.ToString();

        private static void Write(string path, string name, object value)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(path))
            {
                if (value == null)
                    key.DeleteValue(name, false);
                else
                    key.SetValue(name, value);
            }
        }

        public void Dispose()
        {
            undo.Reverse();
            undo.ForEach(u => u());
        }

        public Excel.Workbook OpenAddin(string name) => App.Workbooks.Open(Path.Combine(AddinFolder, name));

        /// <summary>Saves a workbook made by build and opens it in the stand-in Excel.</summary>
        public Excel.Workbook Open(Action<XLWorkbook> build)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            using (var book = new XLWorkbook())
            {
                build(book);
                book.SaveAs(path);
            }
            try { return App.Workbooks.Open(path); }
            finally { File.Delete(path); }
        }

        /// <summary>A sheet with a title row and rows - 1 rows of data in columns A to C.</summary>
        public static IXLWorksheet Data(XLWorkbook book, string name, int rows)
        {
            IXLWorksheet sheet = book.AddWorksheet(name);
            for (int r = 1; r <= rows; r++)
                for (int c = 1; c <= 3; c++)
                    sheet.Cell(r, c).Value = r == 1 ? "Title" + c : (XLCellValue)(r * c);
            return sheet;
        }

        public static void Name(IXLWorksheet sheet, string name, string value) => sheet.DefinedNames.Add(name, value);

        /// <summary>Starts the add-in as the host does and raises its ribbon's Load.</summary>
        public T Start<T>(Microsoft.Office.Tools.AddIn addIn) where T : OfficeRibbon
        {
            var ribbon = (T)addIn.Start(App)[0];
            ribbon.PerformLoad();
            return ribbon;
        }

        public List<string> Runs(Action act)
        {
            int before = App.MacroRuns.Count;
            act();
            return App.MacroRuns.Skip(before).Select(r => r.Substring(r.IndexOf('!') + 1)).ToList();
        }

        /// <summary>Clicks each control in turn and gives back the macros that ran.</summary>
        public List<string> Clicks(params RibbonControl[] controls) =>
            Runs(() => { foreach (RibbonControl control in controls) control.PerformClick(); });

        /// <summary>Runs act, closes each dialog it shows, and gives back their captions.</summary>
        public static List<string> Dialogs(Action act)
        {
            var captions = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    captions.Add(form.Text);
                    form.Close();
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Dispose(); }
            return captions;
        }
    }
}
