/*
 * The Excel calls that EZ-Stat's ribbon makes against the active sheet, reached through
 * Globals.ThisAddIn.Application: the used range's size, sheet-level names and the pivot count.
 */
using System;
using Microsoft.Office.Interop.Excel;

namespace EZStat
{
    internal class ExcelHelper
    {
        /// <summary>
        /// Number of columns in the used range, which is the last used column when the used range
        /// starts in column A.
        /// </summary>
        public static int getLastColumn()
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            Microsoft.Office.Interop.Excel.Worksheet wsh = app.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;
            int col = wsh.UsedRange.Columns.Count;
            return col;
        }

        /// <summary>
        /// Number of rows in the used range, which is the last used row when the used range starts
        /// in row 1.
        /// </summary>
        public static int getLastRow()
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            Microsoft.Office.Interop.Excel.Worksheet wsh = app.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;
            int row = wsh.UsedRange.Rows.Count;
            return row;
        }

        /// <summary>
        /// Reads the sheet-level name "sheet!var" of the active workbook (the active sheet when sheet
        /// is empty) and returns the text after the '=' of its value, or "" when the name is missing.
        /// </summary>
        public static string getVarSheet(string sheet, string var)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            Microsoft.Office.Interop.Excel.Workbook wb = app.ActiveWorkbook;
            Microsoft.Office.Interop.Excel.Worksheet wsh = app.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;

            object missing = Type.Missing;
            try
            {
                if (sheet == null || sheet == "") sheet = wsh.Name;
                // Excel quotes a sheet name that is not a plain word: "'My Data'!var".
                if (!System.Text.RegularExpressions.Regex.IsMatch(sheet, @"^[\p{L}_][\w.]*$")) sheet = "'" + sheet + "'";
                Microsoft.Office.Interop.Excel.Name name = wb.Names.Item(sheet + "!" + var, missing, missing);
                if (name.Value != null)
                    return name.Value.Split('=')[1];
                return "";
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Adds var as a name of the active sheet, which getVarSheet reads back; failures are
        /// swallowed.
        /// </summary>
        public static void AddSheetName(string var, string value, bool visible)
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            Microsoft.Office.Interop.Excel.Worksheet wsh = app.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;
            object missing = Type.Missing;
            try
            {
                wsh.Names.Add(var, value, visible, missing, missing, missing, missing, missing, missing, missing, missing);
            }
            catch { }
        }

        /// <summary>
        /// Number of pivot tables on the active sheet.
        /// </summary>
        public static int getsheetPivotCount()
        {
            Microsoft.Office.Interop.Excel.Application app = Globals.ThisAddIn.Application;
            Microsoft.Office.Interop.Excel.Worksheet wsh = app.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;
            PivotTables pivots = (PivotTables)wsh.PivotTables(Type.Missing);
            return pivots.Count;
        }
    }
}
