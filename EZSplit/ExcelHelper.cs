/*
 * Wraps the Excel interop calls the add-in makes against the running application, mostly on the
 * active workbook and active sheet reached through Globals.ThisAddIn.Application. Sheet and
 * workbook lookups walk the 1-based COM collections and match names exactly, and AddSheet,
 * SelectSheet and DeleteWorksheet build on them. The range helpers grow a result by repeated Union
 * calls that start from null, so ExpandToSelectRows, FilterHidden and the row-and-column builders
 * return null when nothing qualifies. Cell readers take a row and column on the active sheet and
 * return strings, which isCellNumeric and ApplyStyleToColumn combine with the used-range helpers.
 * Named values are written as sheet-level names and read back by splitting the name's formula text
 * at '='.
 */
using System;
using Microsoft.Office.Interop.Excel;


namespace EZSplit
{
    internal class ExcelHelper
    {
        /// <summary>
        /// Upper bound for the slots of intArray that isduprow scans; while it is zero, isduprow
        /// reports no duplicates.
        /// </summary>
        public static int nselrows = 0;
        public static int SetCopyRowNo = 0;

        /// <summary>
        /// Distinct from Ribbon1.RowStart, which is the value CurRegCol actually reads.
        /// </summary>
        public static int RowStart = 1;
        /// <summary>
        /// Row numbers checked by isduprow, which reads slots 1 through nselrows minus one; slot 0
        /// is never read there.
        /// </summary>
        private static int[] intArray = new int[64000];

        /// <summary>
        /// Reads Hidden for the whole worksheet row on the active sheet, whatever sheet the caller
        /// is working with.
        /// </summary>
        public static bool isRowHidden(int row)
        {
            Microsoft.Office.Interop.Excel.Application oApp = Globals.ThisAddIn.Application;

            Microsoft.Office.Interop.Excel.Worksheet oSheet =
                (Microsoft.Office.Interop.Excel.Worksheet)oApp.ActiveSheet;

            // A row address such as "7:7" for row 7 selects the entire row, so Hidden is a single
            // true or false value.
            Range rows = (Range)oSheet.Rows[string.Format("{0}:{1}", row, row),
                                                System.Type.Missing];

            bool hidden = rows.Hidden;
            return hidden;
        }
        /// <summary>
        /// Does nothing for a null sheet. Otherwise it deletes the sheet with Excel's confirmation
        /// prompt suppressed, then puts the caller's alert setting back.
        /// </summary>
        public static void DeleteWorksheet(Sheets worksheets, Worksheet sheet)
        {
            if (sheet == null)
                return;

            // Captured before the try so that the finally block can restore the exact prior
            // setting, not simply true.
            bool displayAlerts = worksheets.Application.DisplayAlerts;

            try
            {
                // The sheet is made visible before Delete is called.
                sheet.Visible = XlSheetVisibility.xlSheetVisible;
                // With alerts on, Delete would stop at Excel's confirmation dialog instead of
                // running unattended.
                worksheets.Application.DisplayAlerts = false;
                sheet.Delete();
            }
            finally
            {
                // Runs even when Delete throws, so a failed delete still leaves DisplayAlerts as
                // it was found.
                worksheets.Application.DisplayAlerts = displayAlerts;
            }
        }

        /// <summary>
        /// Returns the first worksheet whose name equals name, or null. The string comparison is
        /// ordinal and case-sensitive, so "data" does not find a sheet named "Data".
        /// </summary>
        public static Worksheet GetSheet(Sheets worksheets, string name)
        {
            int count = worksheets.Count;

            // COM collections are 1-based, so the loop runs from 1 to Count inclusive.
            for (int i = 1; i < count + 1; i++)
            {
                object item = worksheets[i];
                // Chart sheets are also members of Sheets; the as cast turns them into null so
                // they are skipped.
                Worksheet worksheet = item as Worksheet;
                if (worksheet != null)
                {
                    if (worksheet.Name == name)
                    {
                        return worksheet;
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// Get-or-create: an existing sheet with that name is returned unchanged. Only when none is
        /// found is a new worksheet added and renamed.
        /// </summary>
        public static Worksheet AddSheet(Sheets worksheets, string name)
        {
            Worksheet worksheet = GetSheet(worksheets, name);

            if (worksheet != null)
                return worksheet;

            // With Before and After both missing, Excel inserts one new worksheet ahead of the
            // active sheet and makes it the active sheet.
            worksheets.Add(Type.Missing, Type.Missing, 1,
                XlSheetType.xlWorksheet);

            // The new sheet is taken from ActiveSheet rather than from the return value of Add, so
            // this depends on Add activating it.
            worksheet = worksheets.Application.ActiveSheet as Worksheet;
            // Renaming throws a COM error if name is not a legal sheet name; that exception
            // reaches the caller.
            worksheet.Name = name;

            return worksheet;
        }

        /// <summary>
        /// Looks up a control with type 1 and id 18 anywhere on the "Worksheet Menu Bar" (the final
        /// true searches sub-controls). It returns false only when that control exists and is
        /// disabled; a control that cannot be found counts as ready.
        /// </summary>
        public static bool ApplicationReady(Application app)
        {
            Microsoft.Office.Core.CommandBarControl ctrl = app.CommandBars["Worksheet Menu Bar"].
                FindControl(1, 18, Type.Missing, Type.Missing, true);
            if (ctrl != null)
            {
                if (!ctrl.Enabled)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Application.Intersect takes 30 arguments through interop, so the 28 unused ones are
        /// filled with Type.Missing. Excel gives null when r1 and r2 share no cells.
        /// </summary>
        public static Range Intersect(Range r1, Range r2)
        {
            Range r3 = r1.Application.Intersect(r1, r2, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            return r3;
        }

        /// <summary>
        /// Accepts null for either argument so that callers can start from a null accumulator and
        /// keep adding areas. Two nulls give null.
        /// </summary>
        public static Range Union(Range r1, Range r2)
        {
            if (r1 == null)
                return r2;

            if (r2 == null)
                return r1;

            // Both ranges must be on the same worksheet, otherwise Excel raises an error here.
            Range r3 = r1.Application.Union(r1, r2, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            return r3;
        }

        /// <summary>
        /// Turns every area of the selection into the full worksheet rows it covers. For example,
        /// B3:D5 plus F10 becomes rows "3:5" together with "10:10".
        /// </summary>
        public static Range ExpandToSelectRows(Worksheet worksheet, Range selection)
        {
            Range news = null;

            foreach (Range range in selection.Areas)
            {
                int nn = range.Rows.Count;

                Range cell1 = range[1, 1] as Range;
                // The first column of the area is enough here, because only the row numbers of the
                // first and last cells are used.
                Range cell2 = range[nn, 1] as Range;

                int r1 = cell1.Row;
                int r2 = cell2.Row;

                // The {0:0} format writes each row number as a plain integer, giving an address
                // such as "3:5".
                string row1 = string.Format("{0:0}:{1:0}", r1, r2);
                Range r = worksheet.Range[row1];

                news = Union(news, r);
            }

            return news;
        }

        /// <summary>
        /// Returns the selection minus its hidden rows. When nothing is hidden, the original Range
        /// object is returned as is. When every row is hidden, the result is null.
        /// </summary>
        public static Range FilterHidden(Range selection)
        {
            Range news = null;

            // This first full scan lets the common case return without rebuilding the range.
            if (!HasHiddenRows(selection))
                return selection;

            foreach (Range range in selection.Areas)
            {
                // An area with no hidden rows is kept as one block. Only areas that contain hidden
                // rows are split row by row, which keeps the number of Union calls down.
                if (!HasHiddenRows(range))
                {
                    news = Union(news, range);
                }
                else
                {
                    foreach (Range rw in range.Rows)
                    {
                        bool hide = rw.Hidden;
                        if (!hide)
                            news = Union(news, rw);
                    }
                }
            }

            return news;
        }

        /// <summary>
        /// Stops at the first hidden row it meets in any area, so the cost depends on how early a
        /// hidden row appears.
        /// </summary>
        public static bool HasHiddenRows(Range selection)
        {
            foreach (Range range in selection.Areas)
            {
                foreach (Range rw in range.Rows)
                {
                    bool hidden = rw.Hidden;
                    if (hidden)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Collects one cell per listed column in the given row, in array order. For row 4 and
        /// columns {1, 3}, the result is A4 and C4. An empty columns array gives null.
        /// </summary>
        public static Range GetRangeFromRowAndColumns(Worksheet worksheet, int row, int[] columns)
        {
            Range range = null;

            foreach (int column in columns)
            {
                Range range2 = worksheet.Cells[row, column] as Range;

                if (range == null)
                    range = range2;
                else
                    range = Union(range, range2);
            }

            return range;
        }

        /// <summary>
        /// Builds the grid of every listed row crossed with every listed column. Rows {2, 5} with
        /// columns {1, 3} give A2, C2, A5 and C5. An empty rows array gives null.
        /// </summary>
        public static Range GetRangeFromRowsAndColumns(Worksheet worksheet, int[] rows, int[] columns)
        {
            Range range = null;

            foreach (int row in rows)
            {
                Range range2 = GetRangeFromRowAndColumns(worksheet, row, columns);

                if (range == null)
                    range = range2;
                else
                    range = Union(range, range2);
            }

            return range;
        }

        /// <summary>
        /// Walks every source area against every destination area and runs Range.Copy whenever the
        /// column-position test below passes. The method always returns true, whether or not
        /// anything was copied.
        /// </summary>
        public static bool CopyRange(Range source, Range destination)
        {
            foreach (Range sourceArea in source.Areas)
            {
                int sourceWidth = sourceArea.Columns.Count;

                Range topLeftCell = sourceArea[1, 1] as Range;
                int topColumn = topLeftCell.Column;
                // This is one past the last column of the area. For an area of width 3 starting in
                // column 2, the value is 5.
                int bottomColumn = topColumn + sourceWidth;

                foreach (Range destinationArea in destination.Areas)
                {
                    int destinationWidth = destinationArea.Columns.Count;

                    Range topLeftDestinationCell = destinationArea[1, 1] as Range;
                    int topDestinationColumn = topLeftDestinationCell.Column;
                    int bottomDestinationColumn = topDestinationColumn + destinationWidth;

                    if (topColumn == topDestinationColumn &&
                        bottomColumn == bottomDestinationColumn)
                    {
                        sourceArea.Copy(destinationArea);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Searches every open workbook, not only the active one, for an exact, case-sensitive
        /// match on Workbook.Name. It returns null when there is no match.
        /// </summary>
        public static Microsoft.Office.Interop.Excel.Workbook GetBook(string name)
        {

            Microsoft.Office.Interop.Excel.Application application = Globals.ThisAddIn.Application;
            int count = application.Workbooks.Count;

            for (int i = 1; i < count + 1; i++)
            {
                object item = application.Workbooks[i];
                Microsoft.Office.Interop.Excel.Workbook workbook = item as Workbook;
                if (workbook != null)
                {
                    if (workbook.Name == name)
                    {
                        return workbook;
                    }
                }
            }

            return null;
        }
        public static string getUsedRangeAddress()
        {
            // initialize
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            // The address comes from the active sheet's used range in A1 style, with absolute
            // markers and no sheet name, such as "$A$1:$D$20".
            Microsoft.Office.Interop.Excel.Worksheet wsh = app.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;
        
            // get used range of sheet
        
            string address = wsh.UsedRange.get_Address(Type.Missing, Type.Missing,
                    Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing);

            return address;
        }

        public static string getCurrentAddress()
        {
            String address = "";

            return address;
        }
                    

        /// <summary>
        /// Column number of the active cell, with A being 1.
        /// </summary>
        public static int getCurrentColumn()
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            int col = app.ActiveCell.Column;
            return col;
  
        }

        /// <summary>
        /// Returns the number of columns in the used range. This equals the last used column number
        /// only when the used range starts in column A.
        /// </summary>
        public static int getLastColumn()
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            Microsoft.Office.Interop.Excel.Worksheet wsh = app.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;
            int col = wsh.UsedRange.Columns.Count;
            return col;
        }

        /// <summary>
        /// Reads the A1 address of the used range's first-row cell at position col, then removes
        /// "$" and "1". When the used range starts at A1 and col is 3, "$C$1" becomes "C1" and then
        /// "C".
        /// </summary>
        public static String getColumnLetter(int col)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            object missing = Type.Missing;

            Microsoft.Office.Interop.Excel.Worksheet wsh = app.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;
            Microsoft.Office.Interop.Excel.Range xlRange = wsh.UsedRange;
            // col counts from the used range's first column, not from column A of the sheet.
            Microsoft.Office.Interop.Excel.Range cell = xlRange[1, col] as Microsoft.Office.Interop.Excel.Range;

            String address = cell.get_Address(missing, missing, Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1,
                    missing, missing);

            System.Text.StringBuilder sb = new System.Text.StringBuilder(address);
            sb.Replace("$", "");

            sb.Replace("1", "");

            address = sb.ToString();

            return address;
        }

        /// <summary>
        /// Returns the number of rows in the used range. This equals the last used row number only
        /// when the used range starts in row 1. Both ApplyStyleToColumn and callers that loop over
        /// rows rely on it.
        /// </summary>
        public static int getLastRow()
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            Microsoft.Office.Interop.Excel.Worksheet wsh = app.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;

            // get used range of sheet

            int row = wsh.UsedRange.Rows.Count;

            return row;
        }

        /// <summary>
        /// Row count of the block of contiguous non-empty cells around the first cell of the used
        /// range.
        /// </summary>
        public static int CurRegRow()
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            Microsoft.Office.Interop.Excel.Worksheet wsh = app.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;
            Microsoft.Office.Interop.Excel.Range xlRange = wsh.UsedRange;

            Microsoft.Office.Interop.Excel.Range cell = xlRange[1, 1] as Microsoft.Office.Interop.Excel.Range;
            int row = cell.CurrentRegion.Rows.Count;

            return row;
        }
        /// <summary>
        /// Column count of the contiguous block around the cell in row Ribbon1.RowStart of the used
        /// range. That row offset counts from the used range's first row, not from sheet row 1.
        /// </summary>
        public static int CurRegCol()
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            Microsoft.Office.Interop.Excel.Worksheet wsh = app.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;
            Microsoft.Office.Interop.Excel.Range xlRange = wsh.UsedRange;

            Microsoft.Office.Interop.Excel.Range cell = xlRange[Ribbon1.RowStart, 1] as Microsoft.Office.Interop.Excel.Range;
            int col = cell.CurrentRegion.Columns.Count;

            return col;

        }


        public static int getCurrentRow()
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            int row = app.ActiveCell.Row;
            return row;
        }

        /// <summary>
        /// Empties the active sheet's used range. Range.Clear removes formats as well as values.
        /// </summary>
        public static void ClearSheetValues()
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;

            String address = getUsedRangeAddress();
            // The address carries no sheet name, so Application.get_Range resolves it against the
            // active sheet. That is the same sheet the address was taken from.
            Microsoft.Office.Interop.Excel.Range rng = app.get_Range(address, Type.Missing);
            rng.Clear();
        }

        /// <summary>
        /// A cell counts as numeric when its number format is not text ("@"), contains no '/', and
        /// its displayed-independent value parses as a number. With format "General" and value
        /// "42", the method returns true. With format "m/d/yyyy", it returns false.
        /// </summary>
        public static bool isCellNumeric(int nrow, int ncol)
        {

            String format = getCellNumberFormat(nrow, ncol);

            if (format != "@")
            {
                String[] numerics;
                try
                {
                    // A format containing '/' has a second element after the split, so the method
                    // returns false. Date cells carry their value as a serial number, and this
                    // check is what keeps them from passing the parse below. Formats without '/'
                    // throw IndexOutOfRange on numerics[1], and that is caught.
                    numerics = format.Split('/');
                    String ss = numerics[1];
                    return false;
                }
                catch { }


                String value = getCellValue(nrow, ncol);
                bool bs = false;
                bool bd = false;

                try { Convert.ToDouble(value); bd = true; }
                catch { }
                try { Convert.ToInt32(value); bs = true; }
                catch { }

                if (bs || bd)
                    return true;
                else
                    return false;
            } else
                return false;
        }  


        /// <summary>
        /// Reads the sheet-level name "sheet!var" from the active workbook and returns the text
        /// after the first '=' in its formula. For example, a name whose Value is "=5" gives "5". A
        /// missing name makes Item throw, and the method then returns an empty string.
        /// </summary>
        public static string getVarSheet(string sheet,string var)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            Microsoft.Office.Interop.Excel.Workbook wb = app.ActiveWorkbook;
            Microsoft.Office.Interop.Excel.Worksheet wsh = app.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;

            object missing = Type.Missing;
            string REF;
            try
            {
                // A null or empty sheet falls back to the active sheet's name.
                if (sheet == null || sheet == "") sheet = wsh.Name;

	            REF=SheetPrefix(sheet) + var;

                Microsoft.Office.Interop.Excel.Names names  = wb.Names;
                Microsoft.Office.Interop.Excel.Name name  = names.Item(REF, missing, missing);

                String[]  sval;
                if (name.Value != null)
                {
                    sval = name.Value.Split('=');
                    // Only the piece between the first and second '=' is returned. If the stored
                    // text itself contains '=', everything after that second '=' is dropped.
                    return sval[1];
                }
                else return "";
             }
            catch { }

            return "";
        }

        /// <summary>
        /// The "Sheet!" part of a sheet-level name as Excel lists it: a sheet name that is not a
        /// plain word, such as "My Data", is quoted, giving "'My Data'!".
        /// </summary>
        private static string SheetPrefix(string sheet)
        {
            if (!System.Text.RegularExpressions.Regex.IsMatch(sheet, @"^[\p{L}_][\w.]*$"))
                sheet = "'" + sheet + "'";
            return sheet + "!";
        }

        /// <summary>
        /// Adds var as a name on the active sheet's Names collection, which makes it sheet-level.
        /// getVarSheet and GetSheetVariable read it back through the "Sheet!var" form. Any failure,
        /// such as an illegal name, is swallowed.
        /// </summary>
        public static void  AddSheetName(string var,string value,bool visible)
        {

            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            Microsoft.Office.Interop.Excel.Worksheet wsh = app.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;
            object missing = Type.Missing;

             string REF = var;
            try
            {
                Microsoft.Office.Interop.Excel.Names names = wsh.Names;
                names.Add(REF,value,visible,missing, missing, missing, missing, missing, missing, missing, missing);

            }
            catch { }


        }
        /// <summary>
        /// Same lookup as getVarSheet, but against the given worksheet's own Names and name. It
        /// returns an empty string when the name is missing or has no value.
        /// </summary>
        public static string GetSheetVariable(Worksheet ws, string variable)
        {
            Names names = ws.Names;
            string REF;
            try
            {
                REF = SheetPrefix(ws.Name) + variable;

                Name name = names.Item(REF, Type.Missing, Type.Missing);

                String[] sval;

                if (name.Value != null)
                {
                    sval = name.Value.Split('=');
                    return sval[1];
                }
                else return string.Empty;
            }
            catch { }

            return string.Empty;
        }

        /// <summary>
        /// Counterpart of GetSheetVariable for a given worksheet. Names.Add with an existing name
        /// replaces it, and errors such as an invalid name are swallowed.
        /// </summary>
        public static void AddSheetVariable(Worksheet ws, string variable, string value, bool visible)
        {
            object missing = Type.Missing;
            try
            {
                Names names = ws.Names;
                names.Add(variable, value, visible, missing, missing, missing,
                    missing, missing, missing, missing, missing);
            }
            catch { }
        }

        /// <summary>
        /// Like GetSheet, but it always searches the active workbook's Sheets.
        /// </summary>
        public static Worksheet GetSheetObj(string name)
        {
            Workbook wb = Globals.ThisAddIn.Application.ActiveWorkbook;
            int count = wb.Sheets.Count;

            for (int i = 1; i < count + 1; i++)
            {
                object item = wb.Sheets[i];

                Worksheet worksheet = item as Worksheet;
                if (worksheet != null)
                {
                    if (worksheet.Name == name)
                    {
                        return worksheet;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Reports whether r appears in intArray slots 1 through nselrows minus one. It returns
        /// false straight away when nselrows is zero.
        /// </summary>
        private static bool isduprow(int r)
        {
            if (nselrows == 0) return false;

            for (int i = 1; i < nselrows; i++)
                if (intArray[i] == r) return true;

            return false;
        }

        /// <summary>
        /// Returns Value2 of the active-sheet cell as text, or an empty string for an empty cell.
        /// Value2 gives dates as serial numbers and currency as plain doubles, not as the formatted
        /// display text.
        /// </summary>
        public static string getCellValue(int nrow, int ncol)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            Microsoft.Office.Interop.Excel.Worksheet wsh = app.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;

            Microsoft.Office.Interop.Excel.Range r;

            String s = string.Empty;
            r = wsh.Cells[nrow, ncol] as Microsoft.Office.Interop.Excel.Range;
    
            if (r.Value2 != null)
                s =  r.Value2.ToString();
        
            return s;
        }
        /// <summary>
        /// Returns the cell's Formula text. For a constant cell this is the constant itself, and
        /// for an empty cell it is an empty string.
        /// </summary>
        public static string getCellFormula(int nrow, int ncol)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            Microsoft.Office.Interop.Excel.Worksheet wsh = app.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;

            Microsoft.Office.Interop.Excel.Range r;

            String s = string.Empty;
            r = wsh.Cells[nrow, ncol] as Microsoft.Office.Interop.Excel.Range;

            if (r.Formula != null)
                s = r.Formula.ToString();

            return s;
        }


        /// <summary>
        /// Outline (grouping) level of the whole row on the active sheet. Rows outside any group
        /// report level 1.
        /// </summary>
        public static int GetOutLineLevel(int row)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;

            object missing = System.Type.Missing;
            Microsoft.Office.Interop.Excel.Worksheet wsh = app.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;
            Microsoft.Office.Interop.Excel.Range rng = (Microsoft.Office.Interop.Excel.Range)wsh.Rows[
                string.Format("{0}:{1}",row,row),missing];

            object res = rng.OutlineLevel;

             // For a single row, Excel boxes OutlineLevel as a double, so the unboxing cast holds.
             // For example, 2.0 becomes 2.
             double level = (double)res;
             return Convert.ToInt32(level);

        }

        /// <summary>
        /// Returns the cell's number format code, such as "General" or "@" for text. isCellNumeric
        /// depends on these exact strings.
        /// </summary>
        public static string getCellNumberFormat(int nrow, int ncol)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            Microsoft.Office.Interop.Excel.Worksheet wsh = app.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;
            Microsoft.Office.Interop.Excel.Range r;

            String s = string.Empty;
            r = wsh.Cells[nrow, ncol] as Microsoft.Office.Interop.Excel.Range;

            if (r.NumberFormat!= null)
                s = r.NumberFormat.ToString();

            return s;
        }

        /// <summary>
        /// Adds a new style with this name to the active workbook. Adding a name that already
        /// exists throws, and that is swallowed, so repeated calls are harmless.
        /// </summary>
        public static void MakeName(string name)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            Microsoft.Office.Interop.Excel.Workbook wb = app.ActiveWorkbook;

            try
            {
                wb.Styles.Add(name, Type.Missing);
            }
            catch { }
        }


        /// <summary>
        /// String form of the active-sheet cell's Style property, or an empty string when it is
        /// null.
        /// </summary>
        public static string GetStyleCell( int nrow, int ncol)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            Microsoft.Office.Interop.Excel.Worksheet wsh = app.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;
            Microsoft.Office.Interop.Excel.Range r;

            String s = string.Empty;
            r = wsh.Cells[nrow, ncol] as Microsoft.Office.Interop.Excel.Range;

            if (r.Style != null)
                s = r.Style.ToString();

            return s;         
        }

        /// <summary>
        /// Looks the style up by name in the active workbook. An unknown name comes back as a COM
        /// error from the Styles indexer, not as null.
        /// </summary>
        public static Microsoft.Office.Interop.Excel.Style GetStyleName(string name)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            Microsoft.Office.Interop.Excel.Workbook wb = app.ActiveWorkbook;

            Microsoft.Office.Interop.Excel.Style st = wb.Styles[name];
            return st;
        }

        /// <summary>
        /// Applies the named style from row 2 down to the used range's last row in the given
        /// column, leaving row 1 untouched. For col 3 with 20 used rows, the target is "C2:C20".
        /// Both getLastRow and getColumnLetter assume the used range starts at A1.
        /// </summary>
        public static void ApplyStyleToColumn(int col, string name)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            Microsoft.Office.Interop.Excel.Worksheet wsh = app.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;
       

            int last_row = getLastRow();
            String sLetter = getColumnLetter(col);

            String address = sLetter+"2:" + sLetter + "" + last_row;

            Microsoft.Office.Interop.Excel.Range rng = wsh.get_Range(address, Type.Missing);
            rng.Style = name;

        }
         

        /// <summary>
        /// Selects the named worksheet in the active workbook. An unknown name gives a null sheet,
        /// and the resulting exception is swallowed, as is a failure to select a hidden sheet, so
        /// both cases do nothing.
        /// </summary>
        public static void SelectSheet(string name)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;

            try
            {
                Worksheet worksheet = GetSheetObj(name);
                worksheet.Select(Type.Missing);
            }
            catch { }
        }
    }
}
