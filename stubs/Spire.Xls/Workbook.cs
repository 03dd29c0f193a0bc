// Stand-in for Spire.Xls's Workbook, WorksheetsCollection and ExcelVersion, doing the work through NPOI.
// Only the members that the program calls are here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Spire.Xls.Collections;

namespace Spire.Xls
{
    // Version97to2003 saves .xls; the others save .xlsx.
    public enum ExcelVersion { Version97to2003, Version2007, Version2013, Version2016 }

    public class Workbook : IDisposable
    {
        private IWorkbook book = new XSSFWorkbook();
        private WorksheetsCollection sheets;

        public Workbook() { sheets = new WorksheetsCollection(book); }

        public WorksheetsCollection Worksheets { get { return sheets; } }

        // Loads .xls or .xlsx, told apart by content; read fully into memory so it can be saved over.
        public void LoadFromFile(string fileName)
        {
            byte[] bytes = File.ReadAllBytes(fileName);
            book = WorkbookFactory.Create(new MemoryStream(bytes));
            sheets = new WorksheetsCollection(book);
        }

        // The version is ignored: the format comes from the content.
        public void LoadFromFile(string fileName, ExcelVersion version) { LoadFromFile(fileName); }

        // Writes in the format asked for, converting the book when it is in the other one. The file
        // is written only once the whole book is serialised, so a failure leaves it as it was.
        public void SaveToFile(string fileName, ExcelVersion version)
        {
            bool wantXls = version == ExcelVersion.Version97to2003;
            IWorkbook target = book;
            if (wantXls != (book is HSSFWorkbook))
                target = Convert(book, wantXls ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook());
            MemoryStream ms = new MemoryStream();
            target.Write(ms);
            File.WriteAllBytes(fileName, ms.ToArray());
        }

        // Copies values and formulas cell by cell, with column widths and number formats (so dates
        // stay dates); other styles are lost. All sheets exist first, so formulas may refer to any.
        private static IWorkbook Convert(IWorkbook from, IWorkbook to)
        {
            var styles = new Dictionary<string, ICellStyle>();
            for (int s = 0; s < from.NumberOfSheets; s++) to.CreateSheet(from.GetSheetAt(s).SheetName);
            for (int s = 0; s < from.NumberOfSheets; s++)
            {
                ISheet src = from.GetSheetAt(s), dst = to.GetSheetAt(s);
                int maxCol = 0;
                for (int r = src.FirstRowNum; r <= src.LastRowNum; r++)
                {
                    IRow row = src.GetRow(r);
                    if (row == null) continue;
                    IRow drow = dst.CreateRow(r);
                    for (int c = Math.Max((int)row.FirstCellNum, 0); c < row.LastCellNum; c++)
                    {
                        ICell cell = row.GetCell(c);
                        if (cell == null) continue;
                        maxCol = Math.Max(maxCol, c);
                        ICell d = drow.CreateCell(c);
                        CopyCell(cell, d);
                        string fmt = cell.CellStyle.GetDataFormatString();
                        if (string.IsNullOrEmpty(fmt) || fmt == "General") continue;
                        ICellStyle st;
                        if (!styles.TryGetValue(fmt, out st))
                        {
                            st = to.CreateCellStyle();
                            st.DataFormat = to.CreateDataFormat().GetFormat(fmt);
                            styles[fmt] = st;
                        }
                        d.CellStyle = st;
                    }
                }
                for (int c = 0; c <= maxCol; c++) dst.SetColumnWidth(c, src.GetColumnWidth(c));
            }
            return to;
        }

        private static void CopyCell(ICell cell, ICell d)
        {
            CellType type = cell.CellType;
            if (type == CellType.Formula)
            {
                try { d.SetCellFormula(cell.CellFormula); return; }
                catch (Exception) { type = cell.CachedFormulaResultType; } // keep the last result
            }
            if (type == CellType.Numeric) d.SetCellValue(cell.NumericCellValue);
            else if (type == CellType.String) d.SetCellValue(cell.StringCellValue);
            else if (type == CellType.Boolean) d.SetCellValue(cell.BooleanCellValue);
        }

        public void Dispose() { book.Close(); }
    }
}

namespace Spire.Xls.Collections
{
    // The sheets of a book, by name (null when missing) or by 0-based index.
    public class WorksheetsCollection : IEnumerable
    {
        private readonly List<Worksheet> list = new List<Worksheet>();

        internal WorksheetsCollection(IWorkbook book)
        {
            for (int i = 0; i < book.NumberOfSheets; i++)
                list.Add(new Worksheet(book, book.GetSheetAt(i)));
        }

        public Worksheet this[int index] { get { return list[index]; } }

        public Worksheet this[string name]
        {
            get { return list.Find(w => string.Equals(w.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }
}
