/*
 * Reads Excel sheets into DataTables of trimmed display strings, and looks up defaults per house
 * maker and per agent in a master workbook. Open loads the workbook and the sheet along with a
 * formula evaluator, Fill copies the rows, and Text formats each cell through one shared
 * DataFormatter, so formula cells come out as their evaluated values. Master copies a bundled
 * workbook under the user's documents folder the first time it is needed. On any failure, Master
 * returns an empty table, so the lookups fall back to blank values.
 */
using System;
using System.Data;
using System.IO;
using NPOI.SS.UserModel;

namespace mtool
{
    /// <summary>
    /// Excel（.xls / .xlsx）の読込み
    /// </summary>
    public class Oyaji
    {
        /// <summary>
        /// シートを表に：１行目が列名、２行目からデータ（値は文字列）
        /// </summary>
        public static DataTable Xlsx2Dt(string file, string sheet)
        {
            var dt = new DataTable();
            ISheet ws = Open(file, sheet, out IFormulaEvaluator ev);
            IRow head = ws.GetRow(0);
            // LastCellNum is one past the last cell index, so it equals the number of header
            // columns. A sheet without row 0 gives no columns.
            int cols = head == null ? 0 : head.LastCellNum;
            for (int c = 0; c < cols; c++)
            {
                string name = Text(head, c, ev);
                // An empty or repeated header gets a name by position; for example, a second "数量"
                // in column 4 becomes "Column004".
                if (name == "" || dt.Columns.Contains(name)) name = "Column" + c.ToString("000");
                dt.Columns.Add(name);
            }
            Fill(dt, ws, 1, ev);
            return dt;
        }

        /// <summary>
        /// シートの先頭 n 列を表に（列名は Column000…、１行目からデータ）
        /// </summary>
        public static DataTable Xlsx2Dt(string file, string sheet, int n)
        {
            var dt = new DataTable();
            ISheet ws = Open(file, sheet, out IFormulaEvaluator ev);
            // Columns beyond n are ignored and missing cells become "", so every row has exactly n
            // values.
            for (int c = 0; c < n; c++) dt.Columns.Add("Column" + c.ToString("000"));
            Fill(dt, ws, 0, ev);
            return dt;
        }

        /// <summary>
        /// 住宅メーカー別の既定値（clionj.xlsx の jyutaku シート）：
        /// [0]商品No [1]名称（4700未満） [2]名称（4700以上） [3]愛称
        /// </summary>
        public static string[] Jyutaku_data(string maker, string warifu2)
        {
            foreach (DataRow r in Master("jyutaku", 6).Rows)
            {
                // Only the first row that matches both maker and warifu2 is used; its columns 2 to
                // 5 give the four values returned.
                if (r[0].ToString() == maker && r[1].ToString() == warifu2)
                    return new[] { r[2].ToString(), r[3].ToString(), r[4].ToString(), r[5].ToString() };
            }
            return new[] { "", "", "", "" };
        }

        /// <summary>
        /// 代理店別の既定の商品No（clionj.xlsx の dairi シート）
        /// </summary>
        public static string[] Jdairi_data(string dairitenCode)
        {
            foreach (DataRow r in Master("dairi", 2).Rows)
            {
                if (r[0].ToString() == dairitenCode) return new[] { r[1].ToString() };
            }
            return new[] { "" };
        }

        static DataTable Master(string sheet, int n)
        {
            string file = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\BELROVIK\\BRIRIMEX\\Master\\clionj.xlsx";
            try
            {
                // 無ければ同梱の既定（db\clionj.xlsx）を置く（以後は利用者が保守する）
                if (!File.Exists(file))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    File.Copy(System.Windows.Forms.Application.StartupPath + "\\db\\clionj.xlsx", file);
                }
                return Xlsx2Dt(file, sheet, n);
            }
            catch (Exception)
            {
                var dt = new DataTable();
                for (int c = 0; c < n; c++) dt.Columns.Add();
                return dt;
            }
        }

        static ISheet Open(string file, string sheet, out IFormulaEvaluator ev)
        {
            IWorkbook wb;
            // FileShare.ReadWrite lets the file be read while another program has it open for
            // writing.
            using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                wb = WorkbookFactory.Create(fs);
            ev = wb.GetCreationHelper().CreateFormulaEvaluator();
            ISheet ws = wb.GetSheet(sheet);
            if (ws == null) throw new ArgumentException("シート【" + sheet + "】がありません");
            return ws;
        }

        static void Fill(DataTable dt, ISheet ws, int first, IFormulaEvaluator ev)
        {
            // A row the sheet never defined still becomes a row of empty strings, because Text
            // treats a null row as empty.
            for (int r = first; r <= ws.LastRowNum; r++)
            {
                IRow row = ws.GetRow(r);
                var dr = dt.NewRow();
                for (int c = 0; c < dt.Columns.Count; c++) dr[c] = Text(row, c, ev);
                dt.Rows.Add(dr);
            }
        }

        static readonly DataFormatter Fmt = new DataFormatter(System.Globalization.CultureInfo.InvariantCulture);

        static string Text(IRow row, int c, IFormulaEvaluator ev)
        {
            ICell cell = row == null ? null : row.GetCell(c);
            return cell == null ? "" : Fmt.FormatCellValue(cell, ev).Trim();
        }
    }
}
