/*
 * Holds more import routines of Form290. Two company drawing-text imports hand off to
 * Dalvabex_Open. An order-book reader reshapes each sheet row into a seven-column table and passes
 * it to Tortemex_List. Helpers split a pasted order line, export the work detail as CSV, and query
 * the assignment master for one column's distinct codes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace bririmex
{
    public partial class Form290 : Form
    {
        /// <summary>
        /// 甲社（12）の図面テキスト取込。積水（Dalvabex_Open）と同じ読み方をする
        /// （type 0:一覧のみ 1:注文書作成）
        /// </summary>
        private void Daiwa_Open(int type)
        {
            Dalvabex_Open(type);
        }

        /// <summary>
        /// 戊社（16）の図面テキスト取込。積水（Dalvabex_Open）と同じ読み方をする
        /// （type 0:一覧のみ 1:注文書作成）
        /// </summary>
        private void Sanyo_Open(int type)
        {
            Dalvabex_Open(type);
        }

        /// <summary>
        /// 丁社（15）の注文ブック取込。表の各行を Tortemex_LPaste と同じ列の並びで読み替え、
        /// Tortemex_List で注文書を作成する（1行目は見出しとして表の列名になっている）
        /// </summary>
        private void Misawa_List2(DataTable dt, int flg)
        {
            // Splits on both the ASCII hyphen and the full-width hyphen.
            char[] chs02 = { '-', '－' };       // 文字列の区切りキャラクタ
            DataTable dtcsv = new DataTable();
            foreach (string c in new string[] { "Name", "Code", "Type", "Su", "Unit", "Noki", "m3" }) dtcsv.Columns.Add(c, typeof(string));
            // Column 13 is read, so sheets with 13 or fewer columns yield an empty table, which is
            // still passed to Tortemex_List.
            if (dt.Columns.Count > 13)
            {
                foreach (DataRow row in dt.Rows)
                {
                    string[] sArray = row.ItemArray.Select(r => r.ToString()).ToArray();
                    if (sArray[0] == "") continue;
                    string[] strItem = sArray[6].Split(chs02);   // Codeよう
                    // Type needs at least four hyphen parts, and only the first 3 characters of
                    // the fourth are used; e.g. "X-900-1800-120mm" gives dc1 900, dc2 1800, dc3
                    // 120 and Type "X-900-1800-120".
                    string[] strItem2 = sArray[8].Split(chs02);  // Typeよう
                    double dc1 = msystem.IsNumeric(msystem.Hankaku(strItem2[1]));
                    double dc2 = msystem.IsNumeric(msystem.Hankaku(strItem2[2]));
                    double dc3 = msystem.IsNumeric(msystem.Hankaku(strItem2[3].Substring(0, 3)));

                    DataRow dr = dtcsv.NewRow();
                    dr["Name"] = sArray[1];
                    dr["Code"] = strItem[0];
                    dr["Type"] = strItem2[0] + "-" + dc1.ToString() + "-" + dc2.ToString() + "-" + dc3.ToString();
                    dr["Su"] = sArray[9];
                    dr["Unit"] = sArray[11];
                    dr["Noki"] = sArray[13].Trim() == "" ? "20000101" : sArray[13];
                    // Volume per unit, rounded to 3 places, then times quantity; with the numbers
                    // above, 1.2 × 9 × 18 = 194.4 per unit.
                    dr["m3"] = Math.Round(dc3 / 100 * dc1 / 100 * dc2 / 100, 3) * msystem.IsNumeric(sArray[9]);
                    dtcsv.Rows.Add(dr);
                }
            }
            // ------------------- 現場新規作成
            Tortemex_List(dtcsv);
        }

        /// <summary>
        /// 1セルに貼られた注文行（「現場」を含む）を空白（半角・全角）で区切り、{品番, 数量} を返す。
        /// 品番は英字を含む半角の語、数量はその後の最初の数値。読めない行は {行} を返す
        /// </summary>
        private string[] QualalinOrder_List(string line)
        {
            // Example: "現場 AB-12 5 枚" splits into 4 words. Kanji count as letters, so the
            // ASCII-only test skips "現場" and p lands on "AB-12". The first positive number after
            // it is "5", so {"AB-12", "5"} is returned.
            string[] t = msystem.Hankaku(line).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int p = Array.FindIndex(t, s => s.Any(char.IsLetter) && s.All(c => c < 0x80));
            int q = p < 0 ? -1 : Array.FindIndex(t, p + 1, s => msystem.IsNumeric(s) > 0);
            // A single-element result means the line could not be read, so callers can tell it
            // apart by length.
            if (q < 0) return new string[] { line };
            return new string[] { t[p], t[q] };
        }

        /// <summary>
        /// 標準取込の結果（ワークの明細）を Documents\BELROVIK\TEMP\belrovik_import.csv に書き出す
        /// </summary>
        private void Export_Text()
        {
            string strMyPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            new msystem().ConvertDataTableToCsv(data.WorkDTL_table("", "", ""), strMyPath + "\\BELROVIK\\TEMP\\belrovik_import.csv", true);
        }

        /// <summary>
        /// rows の col 列の品番（空白以外・重複なし）を引用符付きの一覧にして割付マスタを照会する
        /// （flg は WarifuDt のモード、code は使わない）
        /// </summary>
        private DataTable WarifuChkDt(int flg, DataTable rows, string col, string code)
        {
            // Example: codes "B", "A", "B", "" give "'A','B'"; blanks and duplicates are dropped
            // and quotes doubled.
            string wString = string.Join(",", rows.AsEnumerable().Select(r => r[col].ToString().Trim()).Where(r => r != "").Distinct().OrderBy(r => r).Select(r => "'" + r.Replace("'", "''") + "'"));
            return msystem.WarifuDt(flg, wString);
        }
    }
}
