// Stand-in for Spire.Xls's Worksheet and CellRange, doing the work through NPOI.
// Only the members that the program calls are here; rows and columns are 1-based as in Spire.
using System;
using System.Data;
using System.Globalization;
using NPOI.SS.UserModel;

namespace Spire.Xls
{
    public class Worksheet
    {
        internal readonly IWorkbook Book;
        internal readonly ISheet Sheet;

        internal Worksheet(IWorkbook book, ISheet sheet) { Book = book; Sheet = sheet; }

        public string Name { get { return Sheet.SheetName; } }

        // Cells are reached as Range[row, column].
        public CellRange Range { get { return new CellRange(this, 1, 1); } }

        // Removes the row and moves the rows below it up by one.
        public void DeleteRow(int index)
        {
            int r = index - 1;
            IRow row = Sheet.GetRow(r);
            if (row != null) Sheet.RemoveRow(row);
            int last = Sheet.LastRowNum;
            if (r >= last) return;
            Sheet.ShiftRows(r + 1, last, -1);
            // The vacated last row can stay behind as an empty row; drop it.
            IRow old = Sheet.GetRow(last);
            if (old != null) Sheet.RemoveRow(old);
        }

        // The used range as strings: its first row names the columns (empty: Column<n>, repeated:
        // a number added), the other rows, empty ones too, are the rows. Formulas give results.
        public DataTable ExportDataTable()
        {
            DataTable dt = new DataTable(Name);
            if (Sheet.PhysicalNumberOfRows == 0) return dt;
            int first = Sheet.FirstRowNum, last = Sheet.LastRowNum;
            int c0 = int.MaxValue, c1 = -1;
            for (int r = first; r <= last; r++)
            {
                IRow row = Sheet.GetRow(r);
                if (row == null || row.LastCellNum <= 0) continue;
                c0 = Math.Min(c0, (int)row.FirstCellNum);
                c1 = Math.Max(c1, row.LastCellNum - 1);
            }
            if (c1 < 0) return dt;
            for (int c = c0; c <= c1; c++)
            {
                string name = CellText(first, c, true);
                if (name == "") name = "Column" + (c - c0 + 1);
                string unique = name;
                for (int n = 1; dt.Columns.Contains(unique); n++) unique = name + n;
                dt.Columns.Add(unique, typeof(string));
            }
            for (int r = first + 1; r <= last; r++)
            {
                DataRow dr = dt.NewRow();
                for (int c = c0; c <= c1; c++) dr[c - c0] = CellText(r, c, true);
                dt.Rows.Add(dr);
            }
            return dt;
        }

        internal ICell GetCell(int r, int c, bool create)
        {
            IRow row = Sheet.GetRow(r);
            if (row == null && create) row = Sheet.CreateRow(r);
            ICell cell = row == null ? null : row.GetCell(c);
            return cell == null && create ? row.CreateCell(c) : cell;
        }

        // A cell's text (0-based): numbers without a trailing ".0", dates as shown; a formula gives
        // "=formula", or its result when result is true.
        internal string CellText(int r, int c, bool result)
        {
            ICell cell = GetCell(r, c, false);
            if (cell == null) return "";
            if (cell.CellType == CellType.Formula && !result) return "=" + cell.CellFormula;
            object v = CellRange.Evaluate(this, cell);
            if (v is double)
            {
                if (DateUtil.IsCellDateFormatted(cell)) return new DataFormatter().FormatCellValue(cell, Book.GetCreationHelper().CreateFormulaEvaluator());
                return ((double)v).ToString(CultureInfo.InvariantCulture);
            }
            if (v is bool) return (bool)v ? "TRUE" : "FALSE";
            return v == null ? "" : v.ToString();
        }
    }

    public class CellRange
    {
        private readonly Worksheet ws;
        private readonly int row, col; // 0-based

        internal CellRange(Worksheet sheet, int row, int column) { ws = sheet; this.row = row - 1; col = column - 1; }

        // The cell at a 1-based row and column of the sheet.
        public CellRange this[int row, int column] { get { return new CellRange(ws, row, column); } }

        // Get: the text ("=..." for a formula). Set: a leading ' keeps the rest as text, a plain
        // number is stored as a number, null empties the cell.
        public string Value
        {
            get { return ws.CellText(row, col, false); }
            set
            {
                ICell cell = Writable();
                double d;
                if (value == null) cell.SetBlank();
                else if (value.StartsWith("'")) cell.SetCellValue(value.Substring(1));
                else if (IsPlainNumber(value, out d)) cell.SetCellValue(d);
                else cell.SetCellValue(value);
            }
        }

        public double NumberValue
        {
            get { object v = Evaluate(ws, ws.GetCell(row, col, false)); return v is double ? (double)v : double.NaN; }
            set { Writable().SetCellValue(value); }
        }

        // The result of the cell's formula (double, string or bool); the value for a plain cell.
        public object FormulaValue { get { return Evaluate(ws, ws.GetCell(row, col, false)) ?? ""; } }

        private ICell Writable()
        {
            ICell cell = ws.GetCell(row, col, true);
            if (cell.CellType == CellType.Formula) cell.RemoveFormula();
            cell.SetBlank(); // an inline string (t="inlineStr") would otherwise keep its old text
            return cell;
        }

        private static bool IsPlainNumber(string s, out double d)
        {
            string digits = s.TrimStart('-');
            d = 0; // leading zeros and more than 15 digits (codes, long ids) stay text
            if (digits.Length > 1 && digits[0] == '0' && digits[1] != '.' || digits.Replace(".", "").Length > 15) return false;
            return double.TryParse(s, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out d);
        }

        // A cell's value as double, string or bool (null when empty). A formula is evaluated; if
        // NPOI cannot evaluate it, its last stored result is used.
        internal static object Evaluate(Worksheet ws, ICell cell)
        {
            if (cell == null) return null;
            CellType type = cell.CellType;
            if (type == CellType.Formula)
            {
                try
                {
                    CellValue cv = ws.Book.GetCreationHelper().CreateFormulaEvaluator().Evaluate(cell);
                    if (cv == null) return null;
                    if (cv.CellType == CellType.Numeric) return cv.NumberValue;
                    if (cv.CellType == CellType.String) return cv.StringValue;
                    if (cv.CellType == CellType.Boolean) return cv.BooleanValue;
                    return cv.CellType == CellType.Error ? cv.FormatAsString() : null;
                }
                catch (Exception) { type = cell.CachedFormulaResultType; }
            }
            if (type == CellType.Numeric) return cell.NumericCellValue;
            if (type == CellType.String) return cell.StringCellValue;
            if (type == CellType.Boolean) return cell.BooleanCellValue;
            return type == CellType.Error ? FormulaError.ForInt(cell.ErrorCellValue).String : null;
        }
    }
}
