/*
 * Stand-in for Microsoft.Office.Interop.Excel, the Excel object model: an in-memory Excel with only
 * the members that the add-ins call. Workbooks are blank books, .xlsx files read with ClosedXML, or
 * stand-in VBA add-ins (.xla: a comment line, then one macro name a line). Run finds a macro in the
 * open add-ins and records that it ran; the macros themselves do nothing here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSheetVisibility { xlSheetHidden = 0, xlSheetVeryHidden = 2, xlSheetVisible = -1 }
    public enum XlSheetType { xlWorksheet = -4167 }
    public enum XlReferenceStyle { xlA1 = 1, xlR1C1 = -4150 }

    public delegate void AppEvents_SheetActivateEventHandler(object Sh);
    public delegate void AppEvents_WorkbookActivateEventHandler(Workbook Wb);
    public delegate void AppEvents_WorkbookOpenEventHandler(Workbook Wb);
    public delegate void AppEvents_WorkbookBeforeCloseEventHandler(Workbook Wb, ref bool Cancel);

    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; }
        public Microsoft.Office.Core.CommandBars CommandBars { get; } = new Microsoft.Office.Core.CommandBars();
        public Workbook ActiveWorkbook { get; internal set; }
        public Worksheet ActiveSheet => ActiveWorkbook?.ActiveSheet;
        /// <summary>
        /// Always cell A1 of the active sheet, where Excel gives the cell that is selected.
        /// </summary>
        public Range ActiveCell => ActiveSheet == null ? null : new Range(ActiveSheet, 1, 1, 1, 1);
        public bool Interactive { get; set; } = true;
        public bool ScreenUpdating { get; set; } = true;
        public bool EnableEvents { get; set; } = true;
        public bool DisplayAlerts { get; set; } = true;
        /// <summary>Every macro run, as "book!macro", oldest first.</summary>
        public List<string> MacroRuns { get; } = new List<string>();
        /// <summary>Raised after each macro run with "book!macro", for a host that plays the macro's part.</summary>
        public event Action<string> MacroRan;

        public event AppEvents_SheetActivateEventHandler SheetActivate;
        public event AppEvents_WorkbookActivateEventHandler WorkbookActivate;
        public event AppEvents_WorkbookOpenEventHandler WorkbookOpen;
        public event AppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeClose;

        internal void OnSheetActivate(Worksheet sheet) { if (EnableEvents) SheetActivate?.Invoke(sheet); }
        internal void OnWorkbookActivate(Workbook book) { if (EnableEvents) WorkbookActivate?.Invoke(book); }
        internal void OnWorkbookOpen(Workbook book) { if (EnableEvents) WorkbookOpen?.Invoke(book); }
        internal void OnWorkbookBeforeClose(Workbook book, ref bool cancel) { if (EnableEvents) WorkbookBeforeClose?.Invoke(book, ref cancel); }

        /// <summary>
        /// "macro" is looked for in every open book, "book.xla!macro" in that book only; names match
        /// case-insensitively. A macro that is not found throws, as Excel does.
        /// </summary>
        public object Run(object Macro, params object[] args)
        {
            string name = Macro.ToString(), book = null;
            int bang = name.IndexOf('!');
            if (bang >= 0)
            {
                book = name.Substring(0, bang);
                name = name.Substring(bang + 1);
            }
            foreach (Workbook wb in Workbooks.All)
            {
                string found = wb.Macros.FirstOrDefault(m => Same(m, name));
                if ((book == null || Same(wb.Name, book)) && found != null)
                {
                    string run = wb.Name + "!" + found;
                    MacroRuns.Add(run);
                    Console.WriteLine("Macro run: " + run);
                    MacroRan?.Invoke(run);
                    // The args are dropped and null comes back, where Excel passes the arguments
                    // to the macro and returns its result.
                    return null;
                }
            }
            throw new COMException("Cannot run the macro '" + Macro + "'. The macro may not be available in this workbook or all macros may be disabled.");
        }

        /// <summary>
        /// Only Arg1 and Arg2 are joined and the more ranges are ignored, as in Intersect, while
        /// Excel takes up to 30; ranges on different sheets are not refused here as Excel refuses
        /// them.
        /// </summary>
        public Range Union(Range Arg1, Range Arg2, params object[] more)
        {
            return new Range(Arg1.Sheet, Arg1.Areas.Concat(Arg2.Areas).Select(r => r.Area).ToList());
        }

        public Range Intersect(Range Arg1, Range Arg2, params object[] more)
        {
            var areas = new List<Area>();
            foreach (Area a in Arg1.Areas.Select(r => r.Area))
                foreach (Area b in Arg2.Areas.Select(r => r.Area))
                {
                    var c = new Area(Math.Max(a.R1, b.R1), Math.Max(a.C1, b.C1), Math.Min(a.R2, b.R2), Math.Min(a.C2, b.C2));
                    if (c.R1 <= c.R2 && c.C1 <= c.C2)
                        areas.Add(c);
                }
            return areas.Count == 0 ? null : new Range(Arg1.Sheet, areas);
        }

        public Range get_Range(object Cell1, object Cell2 = null) => ActiveSheet.get_Range(Cell1, Cell2);

        internal static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
    }

    public class Workbooks : IEnumerable
    {
        private readonly Application application;
        private int added;
        /// <summary>Open books, add-ins included; Count and the number index leave add-ins out, as in Excel.</summary>
        internal readonly List<Workbook> All = new List<Workbook>();

        internal Workbooks(Application application) { this.application = application; }

        private IEnumerable<Workbook> Books => All.Where(b => !b.IsAddin);
        public int Count => Books.Count();
        public Workbook this[object Index] =>
            Index is string name ? All.First(b => Application.Same(b.Name, name)) : Books.ElementAt(Convert.ToInt32(Index) - 1);
        public IEnumerator GetEnumerator() => Books.ToList().GetEnumerator();

        public Workbook Add(object Template = null)
        {
            // Template is ignored and the new book always has the one sheet Sheet1, where Excel
            // uses the template or its sheet count for new workbooks.
            var book = new Workbook(application, "Book" + ++added);
            book.NewSheet("Sheet1");
            All.Add(book);
            book.Activate();
            return book;
        }

        /// <summary>Opens a .xlsx workbook or a stand-in .xla add-in; '\' is taken as the path separator.</summary>
        public Workbook Open(string Filename, params object[] options)
        {
            string path = Filename.Replace('\\', '/');
            if (!File.Exists(path))
                throw new COMException("'" + Filename + "' could not be found.");
            var book = new Workbook(application, Path.GetFileName(path));
            if (path.EndsWith(".xla", StringComparison.OrdinalIgnoreCase))
            {
                book.IsAddin = true;
                book.Macros = File.ReadAllLines(path).Skip(1).Select(l => l.Trim()).Where(l => l != "").ToList();
            }
            else
                book.Read(path);
            All.Add(book);
            application.OnWorkbookOpen(book);
            if (!book.IsAddin)
                book.Activate();
            return book;
        }
    }

    public class Workbook
    {
        internal List<string> Macros = new List<string>();
        internal readonly List<Name> AllNames = new List<Name>();
        private int sheetsMade;

        internal Workbook(Application application, string name)
        {
            Application = application;
            Name = name;
            Sheets = new Sheets(this);
            Names = new Names(this, null);
        }

        public Application Application { get; }
        public string Name { get; }
        public bool IsAddin { get; internal set; }
        public Sheets Sheets { get; }
        public Names Names { get; }
        public Styles Styles { get; } = new Styles();
        public Worksheet ActiveSheet { get; internal set; }

        public void Activate()
        {
            Application.ActiveWorkbook = this;
            Application.OnWorkbookActivate(this);
        }

        /// <summary>Raises WorkbookBeforeClose, then closes unless Cancel was set; the last open book becomes active.</summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            // SaveChanges and Filename are ignored and nothing is written to disk, where Excel
            // saves the book when SaveChanges is true.
            bool cancel = false;
            Application.OnWorkbookBeforeClose(this, ref cancel);
            if (cancel)
                return;
            Application.Workbooks.All.Remove(this);
            if (Application.ActiveWorkbook != this)
                return;
            Application.ActiveWorkbook = null;
            Application.Workbooks.All.LastOrDefault(b => !b.IsAddin)?.Activate();
        }

        internal Worksheet NewSheet(string name = null)
        {
            sheetsMade++;
            var sheet = new Worksheet(this, name ?? "Sheet" + sheetsMade);
            int at = ActiveSheet == null ? Sheets.List.Count : Sheets.List.IndexOf(ActiveSheet);
            Sheets.List.Insert(at, sheet);
            if (ActiveSheet == null)
                ActiveSheet = sheet;
            return sheet;
        }

        /// <summary>Reads values, number formats, hidden rows, outline levels, sheet names and pivot counts.</summary>
        internal void Read(string path)
        {
            using (var file = new XLWorkbook(path))
            {
                foreach (IXLWorksheet source in file.Worksheets)
                {
                    var sheet = new Worksheet(this, source.Name);
                    Sheets.List.Add(sheet);
                    // Very hidden sheets come out as xlSheetHidden too, where Excel reports
                    // xlSheetVeryHidden.
                    if (source.Visibility != XLWorksheetVisibility.Visible)
                        sheet.Visible = XlSheetVisibility.xlSheetHidden;
                    foreach (IXLCell c in source.CellsUsed(XLCellsUsedOptions.Contents))
                    {
                        XLCellValue v = c.Value;
                        object value = v.IsNumber ? v.GetNumber() : v.IsBoolean ? v.GetBoolean()
                            : v.IsDateTime ? v.GetDateTime().ToOADate() : v.IsTimeSpan ? v.GetTimeSpan().TotalDays : (object)v.ToString();
                        var nf = c.Style.NumberFormat;
                        // A format stored only as a built-in id reads as General unless the id is
                        // 49 or 14, where Excel gives the format code of every built-in id.
                        string format = nf.Format != "" ? nf.Format : nf.NumberFormatId == 49 ? "@" : nf.NumberFormatId == 14 ? "m/d/yyyy" : "General";
                        sheet.Cell(c.Address.RowNumber, c.Address.ColumnNumber, true).Set(value, format, c.HasFormula ? "=" + c.FormulaA1 : null);
                    }
                    int last = source.LastRowUsed(XLCellsUsedOptions.All)?.RowNumber() ?? 0;
                    for (int r = 1; r <= last; r++)
                    {
                        IXLRow row = source.Row(r);
                        if (row.IsHidden)
                            sheet.HiddenRows.Add(r);
                        if (row.OutlineLevel > 0)
                            sheet.OutlineLevels[r] = row.OutlineLevel + 1;
                    }
                    // Only names scoped to a sheet are read; names the file defines for the whole
                    // workbook are left out, though Excel lists them in Workbook.Names.
                    foreach (IXLDefinedName name in source.DefinedNames)
                        sheet.Names.Add(name.Name, name.RefersTo);
                    sheet.PivotCount = source.PivotTables.Count();
                }
                IXLWorksheet active = file.Worksheets.FirstOrDefault(s => s.TabActive);
                ActiveSheet = active == null ? Sheets.List[0] : Sheets.List.First(s => s.Name == active.Name);
            }
        }
    }

    public class Sheets : IEnumerable
    {
        private readonly Workbook book;
        internal readonly List<Worksheet> List = new List<Worksheet>();

        internal Sheets(Workbook book) { this.book = book; }

        public Application Application => book.Application;
        public int Count => List.Count;
        public object this[object Index] =>
            Index is string name ? List.First(s => Application.Same(s.Name, name)) : List[Convert.ToInt32(Index) - 1];
        public IEnumerator GetEnumerator() => List.ToList().GetEnumerator();

        /// <summary>Inserts one new worksheet before the active sheet and makes it the active sheet.</summary>
        public object Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            // Before, After, Count and Type are ignored, so exactly one sheet is added, where
            // Excel places and counts new sheets by them.
            Worksheet sheet = book.NewSheet();
            sheet.Select();
            return sheet;
        }
    }

    public class Worksheet
    {
        internal const int MaxRow = 1048576, MaxColumn = 16384;
        internal readonly Dictionary<long, Cell> CellMap = new Dictionary<long, Cell>();
        internal readonly HashSet<int> HiddenRows = new HashSet<int>();
        internal readonly Dictionary<int, int> OutlineLevels = new Dictionary<int, int>();
        internal int PivotCount;

        internal Worksheet(Workbook parent, string name)
        {
            Parent = parent;
            Name = name;
            Names = new Names(parent, this);
        }

        public Workbook Parent { get; }
        public Application Application => Parent.Application;
        public string Name { get; set; }
        public XlSheetVisibility Visible { get; set; } = XlSheetVisibility.xlSheetVisible;
        public Names Names { get; }
        public Range Cells => new Range(this, 1, 1, MaxRow, MaxColumn);
        public Range Rows => new Range(this, 1, 1, MaxRow, MaxColumn) { Mode = 'R' };
        public RangeIndexer Range => new RangeIndexer(this);

        /// <summary>From the first to the last non-empty cell; A1 on an empty sheet.</summary>
        public Range UsedRange
        {
            get
            {
                // Cells holding only a style are left out, where Excel's UsedRange also takes in
                // formatted cells.
                var used = CellMap.Where(p => p.Value.Value != null).Select(p => p.Key).ToList();
                if (used.Count == 0)
                    return new Range(this, 1, 1, 1, 1);
                return new Range(this, used.Min(k => (int)(k >> 16)), used.Min(k => (int)(k & 0xFFFF)),
                    used.Max(k => (int)(k >> 16)), used.Max(k => (int)(k & 0xFFFF)));
            }
        }

        public Range get_Range(object Cell1, object Cell2 = null)
        {
            var areas = new List<Area>();
            // Cell2 is ignored and a defined name is parsed as if it were an address, while Excel
            // spans Cell1 to Cell2 and resolves names.
            foreach (string part in Cell1.ToString().Replace("$", "").Split(','))
            {
                string[] ends = part.Split(':');
                Area a = Area.Parse(ends[0]), b = Area.Parse(ends[ends.Length - 1]);
                areas.Add(new Area(Math.Min(a.R1, b.R1), Math.Min(a.C1, b.C1), Math.Max(a.R2, b.R2), Math.Max(a.C2, b.C2)));
            }
            return new Range(this, areas);
        }

        /// <summary>The count of pivot tables is all that the add-ins read.</summary>
        public object PivotTables(object Index = null) => new PivotTables { Count = PivotCount };

        /// <summary>Makes this the active sheet of its workbook and raises SheetActivate.</summary>
        public void Select(object Replace = null)
        {
            if (Visible != XlSheetVisibility.xlSheetVisible)
                throw new COMException("Select method of Worksheet class failed");
            Parent.ActiveSheet = this;
            Application.OnSheetActivate(this);
        }

        public void Delete()
        {
            // The sheet goes without a prompt and with no check that a visible sheet remains,
            // where Excel asks when DisplayAlerts is on and refuses to delete the last visible
            // sheet.
            Parent.Sheets.List.Remove(this);
            if (Parent.ActiveSheet == this)
                Parent.ActiveSheet = Parent.Sheets.List.FirstOrDefault();
        }

        internal Cell Cell(int row, int column, bool create = false)
        {
            long key = ((long)row << 16) | (uint)column;
            if (!CellMap.TryGetValue(key, out Cell cell) && create)
                CellMap[key] = cell = new Cell();
            return cell;
        }

        internal bool HasValue(int row, int column) => Cell(row, column)?.Value != null;
        internal int OutlineLevel(int row) => OutlineLevels.TryGetValue(row, out int level) ? level : 1;

        /// <summary>Gives Worksheet.Range[address] as in the interop assembly.</summary>
        public class RangeIndexer
        {
            private readonly Worksheet sheet;
            internal RangeIndexer(Worksheet sheet) { this.sheet = sheet; }
            public Range this[object Cell1, object Cell2 = null] => sheet.get_Range(Cell1, Cell2);
        }
    }

    internal class Cell
    {
        public object Value;
        public string NumberFormat = "General";
        public string Formula;
        public string Style = "Normal";

        public void Set(object value, string format, string formula)
        {
            Value = value;
            NumberFormat = format;
            Formula = formula;
        }
    }

    internal struct Area
    {
        public int R1, C1, R2, C2;
        public Area(int r1, int c1, int r2, int c2) { R1 = r1; C1 = c1; R2 = r2; C2 = c2; }

        /// <summary>"C5" is one cell, "7" the whole row 7 and "C" the whole column C.</summary>
        public static Area Parse(string reference)
        {
            string letters = new string(reference.TakeWhile(char.IsLetter).ToArray()).ToUpperInvariant();
            string digits = reference.Substring(letters.Length);
            int column = letters.Aggregate(0, (n, ch) => n * 26 + ch - 'A' + 1);
            int row = digits == "" ? 0 : int.Parse(digits);
            return new Area(row == 0 ? 1 : row, column == 0 ? 1 : column,
                row == 0 ? Worksheet.MaxRow : row, column == 0 ? Worksheet.MaxColumn : column);
        }

        public static string Letters(int column) =>
            column <= 0 ? "" : Letters((column - 1) / 26) + (char)('A' + (column - 1) % 26);

        public string Address()
        {
            // Only whole rows get the short form; a whole column C comes out as $C$1:$C$1048576,
            // where Excel gives $C:$C.
            if (C1 == 1 && C2 == Worksheet.MaxColumn)
                return "$" + R1 + ":$" + R2;
            string first = "$" + Letters(C1) + "$" + R1;
            return R1 == R2 && C1 == C2 ? first : first + ":$" + Letters(C2) + "$" + R2;
        }
    }

    public class Range : IEnumerable
    {
        internal readonly Worksheet Sheet;
        private readonly List<Area> areas;
        /// <summary>'R' when taken from Rows (it counts and enumerates rows), 'C' from Columns, else cells.</summary>
        internal char Mode;

        internal Range(Worksheet sheet, List<Area> areas) { Sheet = sheet; this.areas = areas; }
        internal Range(Worksheet sheet, int r1, int c1, int r2, int c2) : this(sheet, new List<Area> { new Area(r1, c1, r2, c2) }) { }

        internal Area Area => areas[0];
        private Cell First => Sheet.Cell(Area.R1, Area.C1);

        public Application Application => Sheet.Application;
        public IEnumerable<Range> Areas => areas.Select(a => new Range(Sheet, new List<Area> { a })).ToList();
        public Range Rows => new Range(Sheet, areas) { Mode = 'R' };
        public Range Columns => new Range(Sheet, areas) { Mode = 'C' };
        public int Count => Mode == 'R' ? Area.R2 - Area.R1 + 1 : Mode == 'C' ? Area.C2 - Area.C1 + 1
            : areas.Sum(a => (a.R2 - a.R1 + 1) * (a.C2 - a.C1 + 1));
        public int Row => Area.R1;
        public int Column => Area.C1;

        /// <summary>A number pair is a cell counted from this range's first cell; a text is an address.</summary>
        public object this[object RowIndex, object ColumnIndex = null]
        {
            get
            {
                if (RowIndex is string address)
                    return Sheet.get_Range(address);
                int row = Area.R1 + Convert.ToInt32(RowIndex) - 1, column = Area.C1 + Convert.ToInt32(ColumnIndex ?? 1) - 1;
                return new Range(Sheet, row, column, row, column);
            }
        }

        /// <summary>True when every row of the range is hidden.</summary>
        public bool Hidden => areas.All(a => Enumerable.Range(a.R1, a.R2 - a.R1 + 1).All(Sheet.HiddenRows.Contains));
        /// <summary>The first row's outline level, boxed as a double as Excel gives it; 1 outside any group.</summary>
        public object OutlineLevel => (double)Sheet.OutlineLevel(Area.R1);
        /// <summary>
        /// Value2, Formula and NumberFormat read only the first cell, where Excel gives arrays for
        /// Value2 and Formula over a range of several cells.
        /// </summary>
        public object Value2 => First?.Value;
        public object Formula => First?.Formula ?? First?.Value?.ToString() ?? "";
        public object NumberFormat => First?.NumberFormat ?? "General";

        public object Style
        {
            get { return First?.Style ?? "Normal"; }
            set
            {
                string name = value is Style style ? style.Name : value.ToString();
                foreach (Area a in areas)
                    for (int r = a.R1; r <= a.R2; r++)
                        for (int c = a.C1; c <= a.C2; c++)
                            Sheet.Cell(r, c, true).Style = name;
            }
        }

        /// <summary>The block of non-empty cells around the first cell, bounded by empty rows and columns.</summary>
        public Range CurrentRegion
        {
            get
            {
                Area a = new Area(Area.R1, Area.C1, Area.R1, Area.C1);
                for (bool grown = true; grown;)
                {
                    grown = false;
                    int top = Math.Max(1, a.R1 - 1), left = Math.Max(1, a.C1 - 1), bottom = a.R2 + 1, right = a.C2 + 1;
                    if (a.R1 > 1 && Any(a.R1 - 1, left, a.R1 - 1, right)) { a.R1--; grown = true; }
                    if (Any(a.R2 + 1, left, a.R2 + 1, right)) { a.R2++; grown = true; }
                    if (a.C1 > 1 && Any(top, a.C1 - 1, bottom, a.C1 - 1)) { a.C1--; grown = true; }
                    if (Any(top, a.C2 + 1, bottom, a.C2 + 1)) { a.C2++; grown = true; }
                }
                return new Range(Sheet, new List<Area> { a });
            }
        }

        private bool Any(int r1, int c1, int r2, int c2)
        {
            for (int r = r1; r <= r2; r++)
                for (int c = c1; c <= c2; c++)
                    if (Sheet.HasValue(r, c))
                        return true;
            return false;
        }

        public string get_Address(object RowAbsolute = null, object ColumnAbsolute = null,
            XlReferenceStyle ReferenceStyle = XlReferenceStyle.xlA1, object External = null, object RelativeTo = null)
        {
            // The arguments are ignored and the address is always absolute in A1 style, where
            // Excel honours RowAbsolute, ColumnAbsolute and ReferenceStyle.
            return string.Join(",", areas.Select(a => a.Address()));
        }

        /// <summary>Copies the first area's cells to the destination's first cell.</summary>
        public object Copy(object Destination = null)
        {
            // Without a Destination this throws, where Excel copies to the clipboard; formulas are
            // copied as they stand rather than shifted, styles are not copied, and empty source
            // cells leave their target cells as they were.
            var to = (Range)Destination;
            for (int r = Area.R1; r <= Area.R2; r++)
                for (int c = Area.C1; c <= Area.C2; c++)
                {
                    Cell from = Sheet.Cell(r, c);
                    if (from != null)
                        to.Sheet.Cell(to.Row + r - Area.R1, to.Column + c - Area.C1, true).Set(from.Value, from.NumberFormat, from.Formula);
                }
            return true;
        }

        /// <summary>Removes the values and formats of every cell in the range.</summary>
        public object Clear()
        {
            foreach (Area a in areas)
                foreach (long key in Sheet.CellMap.Keys.ToList())
                {
                    int r = (int)(key >> 16), c = (int)(key & 0xFFFF);
                    if (r >= a.R1 && r <= a.R2 && c >= a.C1 && c <= a.C2)
                        Sheet.CellMap.Remove(key);
                }
            return true;
        }

        public IEnumerator GetEnumerator()
        {
            foreach (Area a in areas)
                for (int r = a.R1; r <= a.R2; r++)
                {
                    if (Mode == 'R')
                        yield return new Range(Sheet, r, a.C1, r, a.C2);
                    else
                        for (int c = a.C1; c <= a.C2; c++)
                            if (Mode != 'C' || r == a.R1)
                                yield return Mode == 'C' ? new Range(Sheet, a.R1, c, a.R2, c) : new Range(Sheet, r, c, r, c);
                }
        }
    }

    /// <summary>
    /// A workbook's names, or a worksheet's: a worksheet's name "x" is listed in the workbook as
    /// "Sheet!x", or "'My Data'!x" for a sheet name that is not a plain word. Names match
    /// case-insensitively.
    /// </summary>
    public class Names : IEnumerable
    {
        private readonly Workbook book;
        private readonly Worksheet sheet;

        internal Names(Workbook book, Worksheet sheet) { this.book = book; this.sheet = sheet; }

        private IEnumerable<Name> Mine => sheet == null ? book.AllNames
            : book.AllNames.Where(n => n.Key.StartsWith(Prefix, StringComparison.OrdinalIgnoreCase));
        private string Prefix => (Regex.IsMatch(sheet.Name, @"^[\p{L}_][\w.]*$") ? sheet.Name : "'" + sheet.Name + "'") + "!";
        public int Count => Mine.Count();
        public IEnumerator GetEnumerator() => Mine.ToList().GetEnumerator();

        private string Full(object name) =>
            sheet == null || name.ToString().Contains("!") ? name.ToString() : Prefix + name;

        public Name Item(object Index = null, object IndexLocal = null, object RefersTo = null)
        {
            string key = Full(Index);
            return Mine.FirstOrDefault(n => Application.Same(n.Key, key))
                ?? throw new COMException("The name '" + Index + "' is not defined.");
        }

        /// <summary>Adds or replaces a name; its Value is "=" followed by RefersTo.</summary>
        public Name Add(object Name, object RefersTo, params object[] options)
        {
            string key = Full(Name);
            book.AllNames.RemoveAll(n => Application.Same(n.Key, key));
            var name = new Name(key, "=" + RefersTo);
            book.AllNames.Add(name);
            return name;
        }
    }

    public class Name
    {
        internal readonly string Key;
        internal Name(string key, string value) { Key = key; Value = value; }
        public string Value { get; }
    }

    public class Styles
    {
        /// <summary>
        /// Only Normal exists, so looking up any other of Excel's built-in styles throws here.
        /// </summary>
        private readonly Dictionary<string, Style> styles =
            new Dictionary<string, Style>(StringComparer.OrdinalIgnoreCase) { { "Normal", new Style("Normal") } };

        public Style this[object Index] => styles.TryGetValue(Index.ToString(), out Style style) ? style
            : throw new COMException("The style '" + Index + "' does not exist.");

        public Style Add(string Name, object BasedOn = null)
        {
            if (styles.ContainsKey(Name))
                throw new COMException("The style '" + Name + "' already exists.");
            return styles[Name] = new Style(Name);
        }
    }

    public class Style
    {
        internal Style(string name) { Name = name; }
        public string Name { get; }
        public override string ToString() => Name;
    }

    public class PivotTables
    {
        public int Count { get; internal set; }
    }
}
