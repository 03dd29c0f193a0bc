/*
 * Reads three fixed-width Shift_JIS files from a temp folder under the user's personal folder into
 * DataTables, swaps in business and factory codes from a remote table, and merges the second and
 * third files into one list of rows keyed by unit. Dalvabex_List2, and Dalvabex_EList reached
 * through Dalvabex_LPaste2, match such rows to allocation data, sort them and walk them in order.
 * Each walk opens a new header when the grouping key or date changes and adds one detail per row.
 * Header IDs collected during the walk are totaled only after it ends. Dalvabex_ECSV joins a fixed
 * list of CSV files, prefixing every line.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace bririmex
{
    /// <summary>
    /// Declares no fields, so no state of its own carries over between calls; every method works
    /// from its arguments and the helpers it calls.
    /// </summary>
    class Dalvabexdat
    {

        /// <summary>
        /// Loads the three files into adt, bdt and cdt and then merges them. Each ref argument is
        /// replaced: on return bdt holds the merged rows, while cdt still holds the raw third file.
        /// Nothing here catches a read or lookup failure, so it reaches the caller as an exception.
        /// </summary>
        public bool Cad_Data(ref DataTable adt, ref DataTable bdt, ref DataTable cdt)
        {
            bool blnRtn = false;
            // Files are looked up under the current user's personal folder, so each user reads the
            // copies under their own profile.
            string userPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string filePath;
            int[] r1;
            //文字取込
            filePath = userPath + "\\" + "BELROVIK\\TEMP\\" + "PCRAP.DAT";
            // Each number is one field width, read in order. This class reads adt fields by name
            // from Column000 to Column022, one per width here, so adding or removing a width
            // shifts every later column name.
            r1 = new int[23] { 11, 7, 1, 3, 8, 42, 20, 52, 52, 1, 3, 1, 1, 1, 1, 1, 1, 2, 2, 3, 2, 2, 7 };
            adt = msystem.TextField2Dt(filePath, "Shift_JIS", r1);
            filePath = userPath + "\\" + "BELROVIK\\TEMP\\" + "PCRBP.DAT";
            // Eleven widths; Dalvabex_Cad reads bdt fields Column000 through Column009 from them.
            r1 = new int[11] { 11, 7, 1, 2, 4, 3, 4, 4, 6, 5, 8 };
            bdt = msystem.TextField2Dt(filePath, "Shift_JIS", r1);
            filePath = userPath + "\\" + "BELROVIK\\TEMP\\" + "PCRCP.DAT";
            // Six widths; Dalvabex_Cad reads cdt fields Column000 through Column005.
            r1 = new int[6] { 11, 7, 1, 2, 2, 5 };
            cdt = msystem.TextField2Dt(filePath, "Shift_JIS", r1);
            // Must run after all three loads, since it rewrites codes in adt and then uses adt to
            // fill dates and names for the bdt and cdt rows.
            Dalvabex_Cad(ref adt, ref bdt, ref cdt);
            // The result is true on every path that returns; failures surface only as exceptions.
            blnRtn = true;
            return blnRtn;
        }

        /// <summary>
        /// Works in two passes. It first rewrites each adt row's Column002 and Column003 from a
        /// remote code table. It then builds a new ten-column table from every bdt row followed by
        /// every cdt row and hands it back through bdt. The date and name on each new row come from
        /// the first adt row with the same unit, which is why adt is processed first.
        /// </summary>
        private void Dalvabex_Cad(ref DataTable adt, ref DataTable bdt, ref DataTable cdt)
        {
            string su;
            string unit;
            string cDate = "";
            string bName = "";
            //ora2dt..営業所ID → 事業所CD、出荷工場
            string strUrl = "https://app.example/G21con/ora2dt.aspx?file=bririmex/eigyono&data1=";
            // Fetched once before the loop; every adt row is matched against this one table by its
            // eigyono column.
            DataTable wdt = msystem.Url2Dt(strUrl);
            for (int i = 0; i < adt.Rows.Count; i++)
            {
                // Both codes pass through msystem.IsNumeric and back to text. When no remote row
                // matches, the row still gets these converted forms written back instead of the
                // raw file text.
                string eigyono = msystem.IsNumeric(adt.Rows[i]["Column003"].ToString()).ToString();
                string jigyono = msystem.IsNumeric(adt.Rows[i]["Column002"].ToString()).ToString();
                string dirno = eigyono;
                List<DataRow> qwdt = wdt.AsEnumerable().Where(r => r["eigyono"].ToString().Trim() == eigyono).ToList();
                // Only the first matching remote row is used, and both jigyono and dirno come from
                // it.
                if (qwdt.Count > 0)
                {
                    jigyono = qwdt[0]["jigyono"].ToString();
                    dirno = qwdt[0]["dirno"].ToString();
                }
                // Column002 and Column003 are overwritten in place. Later reads of Column002 from
                // adt, such as the section number in Dalvabex_List2, get this business code and not
                // the value from the file.
                adt.Rows[i]["Column002"] = jigyono;
                adt.Rows[i]["Column003"] = dirno;
            }
            // Every column is typed as text; quantities and sizes are stored as the string form of
            // IsNumeric's result.
            DataTable tdt = new DataTable();
            tdt.Columns.Add("Name", typeof(string));// 型型の列 
            tdt.Columns.Add("Su", typeof(string));//型の列 
            tdt.Columns.Add("Unit", typeof(string));//型の列 
            tdt.Columns.Add("Shohin", typeof(string));//型の列 
            tdt.Columns.Add("Ndate", typeof(string));// 型型の列 
            tdt.Columns.Add("Atsu", typeof(string));// 型型の列 
            tdt.Columns.Add("Haba", typeof(string));// 型型の列 
            tdt.Columns.Add("Naga", typeof(string));// 型型の列 
            tdt.Columns.Add("Koji", typeof(string));// 型型の列 
            tdt.Columns.Add("BName", typeof(string));// 型型の列 
            // Each bdt row gives one output row; its unit key is Column000 followed by Column001.
            foreach (DataRow r in bdt.Rows)
            {
                // Defaults used when no adt row has this unit: date 20000101 and an empty name.
                cDate = "20000101";
                unit = r["Column000"].ToString() + r["Column001"].ToString();
                bName = "";
                // The adt side of the key is built from trimmed fields, while unit here is
                // untrimmed, so a match needs the bdt fields to carry no padding. Fields A1 and 02
                // give the key A102 on both sides.
                List<DataRow> qadt = adt.AsEnumerable().Where(s => (s["Column000"].ToString().Trim() + s["Column001"].ToString().Trim()) == unit).ToList();
                if (qadt.Count > 0)
                {
                    cDate = qadt[0]["Column004"].ToString();
                    bName = qadt[0]["Column005"].ToString();
                }
                // Quantity comes from Column008 through IsNumeric, and so do thickness, width and
                // length from Column005 to Column007.
                su = msystem.IsNumeric(r["Column008"].ToString()).ToString();
                DataRow newRow = tdt.NewRow();
                newRow["Name"] = r["Column009"].ToString();
                newRow["Su"] = su;
                // Unlike the lookup key, the stored Unit is trimmed on both parts; Koji keeps
                // Column001 untrimmed.
                newRow["Unit"] = r["Column000"].ToString().Trim() + r["Column001"].ToString().Trim();
                newRow["Koji"] = r["Column001"].ToString();
                newRow["Shohin"] = r["Column003"].ToString();
                newRow["Ndate"] = cDate;
                newRow["BName"] = bName;
                newRow["Atsu"] = msystem.IsNumeric(r["Column005"].ToString()).ToString();
                newRow["Haba"] = msystem.IsNumeric(r["Column006"].ToString()).ToString();
                newRow["Naga"] = msystem.IsNumeric(r["Column007"].ToString()).ToString();
                tdt.Rows.Add(newRow);
            }
            // cdt rows follow the same pattern with other source columns: the name comes from
            // Column004 and the quantity from Column005.
            foreach (DataRow r in cdt.Rows)
            {
                cDate = "20000101";
                unit = r["Column000"].ToString() + r["Column001"].ToString();
                bName = "";
                List<DataRow> qadt = adt.AsEnumerable().Where(s => (s["Column000"].ToString().Trim() + s["Column001"].ToString().Trim()) == unit).ToList();
                if (qadt.Count > 0)
                {
                    cDate = qadt[0]["Column004"].ToString();
                    bName = qadt[0]["Column005"].ToString();
                }
                su = msystem.IsNumeric(r["Column005"].ToString()).ToString();
                // cdt rows never set Atsu, Haba or Naga, so those fields hold DBNull and read back
                // as empty strings in Dalvabex_List2.
                DataRow newRow = tdt.NewRow();
                newRow["Name"] = r["Column004"].ToString();
                newRow["Su"] = su;
                newRow["Unit"] = r["Column000"].ToString().Trim() + r["Column001"].ToString().Trim();
                newRow["Koji"] = r["Column001"].ToString();
                newRow["Shohin"] = r["Column003"].ToString();
                newRow["Ndate"] = cDate;
                newRow["BName"] = bName;
                tdt.Rows.Add(newRow);
            }
            // Replaces the caller's bdt through the ref chain back to Cad_Data. Rows are appended
            // bdt first, then cdt; their final order is set later by sorting.
            bdt = tdt;
        }

        /// <summary>
        /// Turns the merged rows into headers and details. It matches every row against two
        /// allocation tables, sorts the rows, and walks them so that each run of rows sharing the
        /// grouping key and date becomes one header with one detail per row. It adds the SChk and
        /// Sort columns to bdt, and DataTable rejects duplicate column names, so the same table
        /// cannot be passed in twice.
        /// </summary>
        public void Dalvabex_List2(DataTable adt, DataTable bdt, int flg)
        {
            string w2 = "3600";
            string w3 = "00";
            string w5 = "20190101";
            string w6 = "0900";
            string w7 = "";
            string w8 = "";
            string[] w10 = new string[bdt.Rows.Count];
            string w11 = "";
            // w15 counts the detail rows in the current header; zero means the next row must open
            // a new header.
            int w15 = 0;
            // w17 is the number of headers opened so far and also the next free slot in w10.
            int w17 = 0;
            int tflg = 0;
            // Distinct non-blank names, each wrapped in a k<string> and ordered by its Warifu
            // value, become the filter for both allocation queries.
            List<k<string>> q = bdt.AsEnumerable().Where(r => r["Name"].ToString().Trim() != "")
            .GroupBy(r => r["Name"])
            .Select(r => new k<string>(r.Key.ToString()))
            .OrderBy(r => r.Warifu)
            .ToList();
            // Joins the Warifu values into a quoted, comma-separated list: values X and Y give
            // 'X','Y', and no names give an empty string.
            string wy = "";
            int wx = 0;
            foreach (k<string> r in q)
            {
                if (wx != 0)
                {
                    wy += ",";
                }
                wy += "'" + r.Warifu + "'";
                wx += 1;
            }
            string kcode = "30";
            // The starting 30 is replaced at once by the current factory code, and any code that
            // IsNumeric reads as above 30 is clamped to 30. For example 45 becomes 30, while 20 is
            // kept.
            kcode = data.Buken.KojoC;
            if (msystem.IsNumeric(kcode) > 30)
            {
                kcode = "30";
            }
            // The outer bar has two steps, 1 for the row walk and 2 for totaling; the inner bar
            // tracks rows.
            Form110 form110 = new Form110();
            form110.progressBar0.Visible = true;
            form110.label1.Text = "番目を処理中...";
            form110.progressBar0.Minimum = 0;
            form110.progressBar0.Maximum = 2;
            form110.progressBar0.Value = 1;

            form110.label1.Text = "番目を処理中...";
            form110.progressBar1.Minimum = 0;
            form110.progressBar1.Maximum = bdt.Rows.Count;
            form110.progressBar1.Value = 0;
            form110.Show();
            try
            {
                //ora2dt..割付
                List<DataRow> qdt1;
                List<DataRow> qdt2;
                DataTable wdt = new DataTable();
                DataTable fdt = new DataTable();
                // Both allocation tables are fetched for the same name list, with modes 0 and 2.
                // The walk below uses the first and turns to the second only when the first has no
                // match.
                wdt = msystem.WarifuDt(0, wy);
                fdt = msystem.WarifuDt(2, wy);
                bdt.Columns.Add("SChk", typeof(string));// 型型の列 
                bdt.Columns.Add("Sort", typeof(string));// 型型の列 
                // Each row starts with SChk ? and Sort 99. fdt matches then set SChk, and wdt
                // matches run afterwards, so they win. Within each list the last matching row
                // wins.
                for (int i = 0; i < bdt.Rows.Count; i++)
                {
                    string sName = bdt.Rows[i]["Name"].ToString();
                    qdt1 = wdt.AsEnumerable().Where(r => r["oemwarifu"].ToString().Trim() == sName).ToList();
                    qdt2 = fdt.AsEnumerable().Where(r => r["oemwarifu"].ToString().Trim() == sName).ToList();
                    bdt.Rows[i]["SChk"] = "?";
                    bdt.Rows[i]["Sort"] = "99";
                    foreach (var r in qdt2)
                    {
                        string seihinno = r["seihinno"].ToString();
                        string schk2 = r["kriktyp1"].ToString().Trim();
                        // Any non-blank kriktyp1 collapses to the single letter K, so seihinno
                        // 1001 gives 1001G21K or 1001G21.
                        if (!schk2.Equals(""))
                        {
                            schk2 = "K";
                        }
                        bdt.Rows[i]["SChk"] = seihinno + "G21" + schk2;
                    }

                    foreach (var r in qdt1)
                    {
                        string schk = r["schk1"].ToString();
                        string nDate = r["schk2"].ToString();
                        string sort = ESort(schk);
                        bdt.Rows[i]["SChk"] = schk + nDate;
                        bdt.Rows[i]["Sort"] = sort;
                    }
                }
                // The walk opens headers in this order (Unit, then Sort, then SChk), so this order
                // decides which rows sit next to each other and share a header.
                var qq = bdt.AsEnumerable().OrderBy(r => r["Unit"]).ThenBy(r => r["Sort"]).ThenBy(r => r["SChk"]).ToList();
                int targetNo = 0;
                foreach (var r in qq)
                {
                    form110.progressBar1.Value = targetNo;
                    form110.label1.Text = (targetNo + 1) + "/" + bdt.Rows.Count.ToString() + "番目を処理中...";
                    form110.Refresh();
                    string BName = r["BName"].ToString().Trim();
                    string sName = r["Name"].ToString();
                    string su = r["Su"].ToString();
                    string sUnit = r["Unit"].ToString();
                    string nDate = r["Ndate"].ToString();
                    string sChk = r["SChk"].ToString();
                    string sort = r["Sort"].ToString();
                    string koji = r["Koji"].ToString();
                    string shohin = r["Shohin"].ToString();
                    // Defaults used when no allocation row matches the name: warifu XXXXX,
                    // seihinno 1001 and Lnyutonsei 3600.
                    string warifu = "XXXXX";
                    string seihinno = "1001"; //製品番号 8
                    string Lnyutonsei = "3600";  //入数 10
                    string Atu = r["Atsu"].ToString();
                    // A thickness of 75 lowers the default Lnyutonsei to 1800; a matched
                    // allocation row replaces it in either case.
                    if(msystem.IsNumeric(Atu) == 75)
                    {
                        Lnyutonsei = "1800";
                    }
                    string Haba1 = r["Haba"].ToString();
                    string Naga1 = r["Naga"].ToString();
                    string Shukn = ""; //出荷先コード 48
                    string Meji = "77";//名字コード;
                    string Schk1 = "?";
                    string Schk2 = "?";
                    string bukenno = "12";
                    // The grouping key is built here from the row's own values, before any
                    // allocation row overwrites Atu. Unit U1, SChk X, Shohin S, Atsu 75 and Sort
                    // 05 give U1XS_t75.05.
                    string sOemWarifu = sUnit + sChk + shohin + "_t" + Atu + "." + sort; //oemwarifu 
                    string AnaichiL1 = ""; //空置き寸法１ 　 57
                    string AnaichiL2 = ""; //空置き寸法２ 　 58
                    string AnaichiW1 = ""; //空置き寸法１ 　 59
                    string AnaichiW2 = ""; //空置き寸法２ 　 60
                    string Tokusyu = "0";   //特殊指定 　　　 61
                    string Tokusyu2 = "";   //特殊指定 　　　 62
                    string Kriktyp1 = "";   //クリック加工コード 　　　 63
                    string Kriktyp2 = "";   //クリック加工コード 　　　 64
                    string Kriktyp3 = "";   //クリック加工コード 　　　 65
                    string Kriktyp4 = "";   //クリック加工コード 　　　 66
                    string rimenraku = "0";
                    // Selection order: take all wdt rows with this name. If there is more than
                    // one, narrow to those whose syukkono equals kcode, keeping all of them if
                    // none do. If wdt has none, use fdt.
                    qdt1 = wdt.AsEnumerable().Where(s => s["oemwarifu"].ToString().Trim() == sName).ToList();
                    if (qdt1.Count > 1)
                    {
                        qdt1 = wdt.AsEnumerable().Where(s => s["oemwarifu"].ToString().Trim() == sName && s["syukkono"].ToString().Trim() == kcode).ToList();//同じ割付名で工場だけ違うもの
                        if (qdt1.Count == 0)
                        {
                            qdt1 = wdt.AsEnumerable().Where(s => s["oemwarifu"].ToString().Trim() == sName).ToList();
                        }
                    }
                    if (qdt1.Count == 0)
                    {
                        qdt1 = fdt.AsEnumerable().Where(s => s["oemwarifu"].ToString().Trim() == sName).ToList();
                    }
                    // Every matched row is copied in turn, so the last row in the list supplies
                    // all the values.
                    foreach (var r2 in qdt1)
                    {
                        warifu = r2["warifu"].ToString();
                        seihinno = r2["seihinno"].ToString();
                        Lnyutonsei = r2["lnyutonsei"].ToString();
                        Atu = r2["atu"].ToString();
                        Haba1 = r2["haba1"].ToString();
                        Naga1 = r2["naga1"].ToString();
                        Shukn = r2["shukn"].ToString();
                        Meji = r2["meji"].ToString();
                        Schk1 = r2["schk1"].ToString();
                        Schk2 = r2["schk2"].ToString();
                        bukenno = r2["bukenno"].ToString();
                        // Schk2 is rebuilt from the matched row: bukenno 12, schk1 AB, schk2 01
                        // and sort 05 give 12AB01.05.
                        Schk2 = bukenno + Schk1 + Schk2 + "." + sort; //oemwarifu 
                        AnaichiL1 = r2["anaichil1"].ToString();
                        AnaichiL2 = r2["anaichil2"].ToString();
                        AnaichiW1 = r2["anaichiw1"].ToString();
                        AnaichiW2 = r2["anaichiw2"].ToString();
                        Tokusyu = "0";
                        Tokusyu2 = "";   //特殊指定 　　　 62
                        Kriktyp1 = r2["kriktyp1"].ToString();
                        Kriktyp2 = r2["kriktyp2"].ToString();
                        Kriktyp3 = r2["kriktyp3"].ToString();
                        Kriktyp4 = r2["kriktyp4"].ToString();
                        rimenraku = r2["rimenkako"].ToString();
                        Tokusyu2 = (Kriktyp1.Trim() + Kriktyp2.Trim() + Kriktyp3.Trim() + Kriktyp4.Trim());
                        // Tokusyu is 1 when any of the four kriktyp values is non-blank, and 0
                        // otherwise.
                        if (Tokusyu2.Length > 0) Tokusyu = "1";
                    }
                    // On the first row w7 takes this key, so only w15 being zero opens the first
                    // header.
                    if (w7 == "")
                    {
                        w7 = sOemWarifu;
                    }
                    if (sOemWarifu != w7)
                    {
                        w15 = 0;
                    }
                    // w8 starts empty, so a date change, like a key change, resets w15 and forces
                    // a new header.
                    if (nDate != w8)
                    {
                        w15 = 0;
                    }
                    if (flg == 1) w5 = nDate;
                    if (w15 == 0)
                    {
                        // A Unit shorter than two characters makes Substring throw, which ends the
                        // walk through the catch below.
                        string wd = sUnit.Substring(0, (sUnit.Length - 2));
                        //decot..積荷情報	Column002:工区 	Column003:ロット番号		Column007:積荷番号	Column022:F058積荷備考
                        qdt2 = adt.AsEnumerable().Where(s => (s["Column000"].ToString().Trim() + s["Column001"].ToString().Trim()) == sUnit).ToList();
                        string koukunno = "";
                        string lotno = "";
                        string tsumino = "";
                        string biko = "";
                        // Batch fields come from the first adt row with the same unit and stay
                        // empty when there is none.
                        if (qdt2.Count > 0)
                        {
                            biko = qdt2[0]["Column022"].ToString();
                            tsumino = qdt2[0]["Column007"].ToString();
                            koukunno = qdt2[0]["Column002"].ToString();
                            lotno = qdt2[0]["Column003"].ToString();
                        }
                        // Header IDs are stored in an array with one slot per row, since each row
                        // starts at most one header. The ID is derived from the 1-based row position.
                        w10[w17] = msystem.BRIRIMEX_ID(-12, (targetNo + 1));
                        w11 = w10[w17];
                        string WnWarifu = warifu;
                        if (tflg != 0)
                        {
                            bukenno = "10";
                            if (warifu.Trim() == "") warifu = sName;
                        }

                        string getzno = "";
                        // w3 defaults to 66 and takes the first value Clionj returns when that
                        // value is non-blank; Clionj must return at least one element.
                        w3 = "66";
                        string[] clivars = DataImport.Clionj(data.Buken.AllSend, w2, WnWarifu, "");
                        if (!clivars[0].Trim().Equals(""))
                        {
                            w3 = clivars[0];
                        }
                        // From here on sUnit holds a label instead of the unit: empty, or 切欠 when
                        // the matched allocation row had any kriktyp value.
                        sUnit = "";
                        if (Tokusyu2.Length > 0)
                        {
                            sUnit = "切欠";
                        }
                        // The header date is always the row's own date here, whatever flg is.
                        w5 = nDate;
                        w6 = "0800";
                        // kojiNo stays 0000 unless koji has at least four characters, in which
                        // case msystem.Right(koji, 4) supplies it.
                        string kojiNo = "0000";
                        if (koji.Length > 3) kojiNo = msystem.Right(koji, 4);
                        // Opens the header under ID w11. It passes the row's Shohin in the third
                        // position, along with the Sort value and the batch fields taken from adt.
                        data.Bui_Insert(0, w11, shohin, seihinno, Atu, WnWarifu, Lnyutonsei, "0", "0", w5, w6, "104", sUnit, bukenno, "", getzno, koji, "", sort, kojiNo, BName, biko, tsumino, "", "", koukunno, lotno, "");
                        w17++;
                    }
                    // The last element is fixed at "0" here, while Dalvabex_EList passes the count
                    // in that slot.
                    string[] w41 = new string[11] { AnaichiW1, AnaichiW2, AnaichiL1, AnaichiL2, Tokusyu, Kriktyp1, Kriktyp2, Kriktyp3, Kriktyp4, rimenraku, "0" };
                    // Every row, whether or not it opened a header, adds one detail under the
                    // current w11.
                    if (tflg == 0)
                    {
                        data.Dtl_Set(w11, su, warifu, Atu, Haba1, Naga1, Meji, sName, Schk2, "", Shukn, "", "", "", "", "", "", w41);
                    }
                    else
                    {
                        data.Dtl_Set(w11, su, sName, Atu, Haba1, Naga1, Meji, "", "", "", "", "", "", "", "", "", "", w41);
                    }
                    // Keeps this row's key and date for the next comparison and counts the row in
                    // the current header.
                    w7 = sOemWarifu;
                    w8 = nDate;
                    w15++;
                    targetNo++;
                }
                form110.progressBar0.Value = 2;
                // Totals each header in the order it was opened: the ID goes to data.Dtl_Table,
                // and then data.GokeiM3M2(1) is called.
                for (int i = 0; i < w17; i++)
                {
                    form110.label1.Text = (i + 1) + "/" + (w17).ToString() + "番目の合計数量を計算中...";
                    form110.Refresh();
                    data.Dtl_Table(w10[i], "", "", null);
                    data.GokeiM3M2(1);
                }
                form110.Close();
            }
            catch (Exception ex)
            {
                // Any exception closes the progress form and shows its message. It is not
                // rethrown, so headers and details already written stay, and the caller sees a
                // normal return.
                form110.Close();
                MessageBox.Show(ex.Message, "エラー");
            }
        }

        /// <summary>
        /// Builds a general row table from the detail rows, optionally limited to one part code,
        /// and adds factory data to each row from remote tables. After a Yes confirmation it passes
        /// the table to Dalvabex_EList with flg 0. It returns true whether or not the user
        /// confirmed.
        /// </summary>
        public bool Dalvabex_LPaste2(DataTable _KTeimei, DataTable _KMeisai, string kbcode, int kuwata, int intTanpinCount)
        {
            //ora2dt..工場情報
            string strUrl = "https://app.example/G21con/ora2dt.aspx?file=bririmex/dalvabexdirno&data1=";
            // Fetched once; each row's Unit prefix is matched against its DIRNO_H13 column.
            DataTable wdt = msystem.Url2Dt(strUrl);

            //汎用DataTable化
            DataTable dd = new DataTable();
            dd.Columns.Add("Name", typeof(string));		//種別名称
            dd.Columns.Add("Su", typeof(string));		//数量
            dd.Columns.Add("Unit", typeof(string));		//面目名
            dd.Columns.Add("Ndate", typeof(string));		//製造日
            dd.Columns.Add("Atsu", typeof(string));		//板厚(mm)
            dd.Columns.Add("Haba", typeof(string));		//幅
            dd.Columns.Add("Naga", typeof(string));		//長さ
            dd.Columns.Add("Bcode", typeof(string)); //部品CD
            dd.Columns.Add("Koji", typeof(string));
            dd.Columns.Add("Jisu", typeof(string));
            dd.Columns.Add("BName", typeof(string));

            dd.Columns.Add("chokuhnno", typeof(string));		//	直販番号
            dd.Columns.Add("jigyono", typeof(string));		//	事業所ID
            dd.Columns.Add("dirno", typeof(string));		//	工場ID
            dd.Columns.Add("dirkanj", typeof(string));		//DIRKANJ	工場名
            dd.Columns.Add("yubinno", typeof(string));		//yubinno	郵便番号
            dd.Columns.Add("addr1kanj", typeof(string));		//addr1kanj	所在地漢字１
            dd.Columns.Add("odirno", typeof(string));		//odirno	出荷工場
            dd.Columns.Add("gyomuno", typeof(string));		//gyomuno	業務ID
            int ct1 = 1;
            // With a part code, only detail rows whose trimmed Column001 equals it are kept.
            // CopyToDataTable throws when none match, and nothing here catches that.
            if (kbcode != null)
            {
                _KMeisai = _KMeisai.AsEnumerable().Where(p => p["Column001"].ToString().Trim() == kbcode.Trim()).CopyToDataTable();//electristaで選択した行のみ取得
            }
            if (_KMeisai != null)
            {
                // Each detail row gives one output row; its header is the first _KTeimei row with
                // the same Column001.
                foreach (DataRow r in _KMeisai.Rows)
                {
                    string gyomuno = "A108"; //業務ID
                    string bcode = (r["Column001"].ToString());//electrista明細 部品CD
                    string Name = ""; //設備名称
                    string Su = "";//数量
                    string warifu = "";//物件名称
                    string Unit = "";//面目名
                        string nDate = "";//製造日
                    string Jisu = "";
                    List<DataRow> r1 = _KTeimei.AsEnumerable().Where(p => p["Column001"].ToString().Trim() == bcode.Trim()).ToList();
                    if (r1.Count > 0)
                    {
                        // intTanpinCount picks the column layout. Above zero, name, quantity and
                        // date come from the detail row, with Jisu fixed at 00; otherwise most
                        // values come from the header row.
                        if (intTanpinCount > 0)
                        {
                            Name = r["Column008"].ToString();//ELECTSTA内筐体名称
                            Su = r["Column020"].ToString();//ELECTSTA内数量
                            warifu = r1[0]["Column009"].ToString();
                            Unit = r1[0]["Column007"].ToString();
                            Jisu = "00";
                            nDate = r["Column047"].ToString();
                        }
                        else
                        {
                            Name = r["Column006"].ToString();//ELECTSTA内筐体名称
                            Su = r["Column014"].ToString();//ELECTSTA内数量
                            warifu = r1[0]["Column008"].ToString();
                            Unit = r1[0]["Column005"].ToString();
                            Jisu = r1[0]["Column013"].ToString();
                            nDate = r1[0]["Column015"].ToString();
                            // An all-zero date is replaced by 19990101.
                            if(nDate.Equals("00000000"))
                            {
                                nDate = "19990101";
                            }
                            string seihin = r1[0]["Column002"].ToString();
                            // For product type FC, compared trimmed and upper-cased, Jisu comes
                            // from Column010 instead.
                            if (seihin.Trim().ToUpper().Equals("FC"))
                            {
                                Jisu = r1[0]["Column010"].ToString();//ELECTSTA内入数
                            }
                        }
                    }
                    // A shorter Unit gives its whole text, and an empty one when no header row
                    // matched.
                    string Koji2 = Unit.Substring(0, Math.Min(2, Unit.Length));      //先頭2文字
                    string Koji3 = Unit.Substring(0, Math.Min(3, Unit.Length));      //先頭3文字

                    // The factory lookup tries the first three characters of Unit, then the first
                    // two, so Unit ABCD tries ABC and then AB.
                    var wrow3 = wdt.AsEnumerable().Where(p => p["DIRNO_H13"].ToString().Trim() == Koji3.Trim()).ToList(); //H13のDIRNO
                    if (wrow3.Count == 0)
                    {
                        wrow3  = wdt.AsEnumerable().Where(p => p["DIRNO_H13"].ToString().Trim() == Koji2.Trim()).ToList(); //H13のDIRNO
                    }
                    DataRow row = dd.NewRow();
                    row["Unit"] = Unit;
                    row["Name"] = Name;
                    row["Su"] = Su;
                    row["Bcode"] = bcode;
                    row["Koji"] = Unit;
                    row["Jisu"] = Jisu;
                    row["BName"] = Unit;
                    row["Ndate"] = nDate;
                    // Factory columns are filled only when exactly one factory row matches. With
                    // none or several they stay unset and read back as empty, so Dalvabex_EList
                    // sees an empty gyomuno.
                    if (wrow3.Count == 1)
                    {
                        //かんばん連携情報のOracle対応版から取得
                        string dirno = wrow3[0]["dirno_s08"].ToString(); //工場ID
                        string url2 = "https://app.example/G21con/ora2dt.aspx?file=bririmex/dalvabexgyomuno&data1=" + dirno;
                        // A second remote query keyed on the factory ID supplies gyomuno; A108 is
                        // kept when it returns no rows.
                        DataTable wdt2 = msystem.Url2Dt(url2);
                        if (wdt2.Rows.Count > 0)
                        {
                            gyomuno = wdt2.Rows[0]["gyomuno_h13"].ToString();
                        }
                        row["chokuhnno"] = wrow3[0]["chokuhnno_s08"];
                        row["jigyono"] = wrow3[0]["jigyono_s08"];
                        row["dirno"] = dirno;
                        row["dirkanj"] = wrow3[0]["dirkanj_s08"];
                        row["yubinno"] = wrow3[0]["yubinno_s08"];
                        row["addr1kanj"] = wrow3[0]["addr1kanj_s08"];
                        row["odirno"] = wrow3[0]["odirno_s08"];
                        row["gyomuno"] = gyomuno;
                    }
                    dd.Rows.Add(row);
                    ct1++;
                }
            }
            else
            {
                //何もなかったとき用
                DataRow row = dd.NewRow();
                row["Unit"] = "EDISH";
                row["Name"] = "EDISH";
                row["Su"] = "1";
                row["Bcode"] = "0";
                row["Koji"] = "1";
                row["Jisu"] = "1";
                row["BName"] = "";
                row["Ndate"] = "20000101";
                row["chokuhnno"] = "60";
                row["jigyono"] = "83";
                row["dirno"] = "9999";
                row["dirkanj"] = "サンプル株式会社";
                row["yubinno"] = "1000000";
                row["addr1kanj"] = "サンプル県サンプル市";
                row["odirno"] = "9999";
                row["gyomuno"] = "A108";
                dd.Rows.Add(row);
            }

            // An empty filtered table leaves dd empty and skips the prompt; otherwise
            // Dalvabex_EList runs only on Yes.
            if (dd.Rows.Count > 0)
            {
                if (System.Windows.Forms.MessageBox.Show("注文書を作成しますか？\n\n取り消し出来ません", "注文書作成の確認", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    Dalvabex_EList(dd, 0, _KTeimei, _KMeisai, kbcode, kuwata);
                }
            }
            bool blnRtn = true;
            return blnRtn;
        }
        /// <summary>
        /// Runs the same header and detail walk as Dalvabex_List2 on rows built by
        /// Dalvabex_LPaste2. Here one allocation table is fetched with mode 3, and when kuwata is
        /// 0, kcode is chosen per row from gyomuno. When no part code was given, the header call
        /// also carries factory and address fields.
        /// </summary>
        private void Dalvabex_EList(DataTable dt, int flg, DataTable _KTeimei, DataTable _KMeisai, string kbcode, int kuwata)
        {
            string w2 = "3600";
            string w3 = "00";
            string w5 = "20190101";
            string w6 = "0900";
            string w7 = "";
            string w8 = "";
            string[] w10 = new string[dt.Rows.Count];
            string w11 = "";
            int w15 = 0;
            int w17 = 0;
            int tflg = 0;
            List<k<string>> q = dt.AsEnumerable().Where(r => r["Name"].ToString().Trim() != "")
            .GroupBy(r => r["Name"])
            .Select(r => new k<string>(r.Key.ToString()))
            .OrderBy(r => r.Warifu)
            .ToList();
            string wy = "";
            int wx = 0;
            foreach (k<string> r in q)
            {
                if (wx != 0)
                {
                    wy += ",";
                }
                wy += "'" + r.Warifu + "'";
                wx += 1;
            }
            string kcode = "30";
            kcode = data.Buken.KojoC;
            if (msystem.IsNumeric(kcode) > 30)
            {
                kcode = "30";
            }

            Form110 form110 = new Form110();
            int iCount = 1;
            // The outer bar's maximum is the number of header rows, or 1 when _KTeimei is null.
            if (_KTeimei != null) iCount = _KTeimei.Rows.Count;
            form110.progressBar0.Visible = true;
            form110.label1.Text = "番目を処理中...";
            form110.progressBar0.Minimum = 0;
            form110.progressBar0.Maximum = iCount;
            form110.progressBar0.Value = 1;

            form110.label1.Text = "番目を処理中...";
            form110.progressBar1.Minimum = 0;
            form110.progressBar1.Maximum = dt.Rows.Count;
            form110.progressBar1.Value = 0;
            form110.Show();
            try
            {
                //ora2dt..割付
                DataTable wdt = new DataTable();
                wdt = msystem.WarifuDt(3, wy);
                dt.Columns.Add("SChk", typeof(string));// 型型の列 
                dt.Columns.Add("Sort", typeof(string));// 型型の列 
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string sName = dt.Rows[i]["Name"].ToString();
                    string gyomuno = dt.Rows[i]["gyomuno"].ToString();
                    // With kuwata 0, YT26 and YT25 pick 26 and 25; anything else rereads the
                    // factory code and maps 26 to 20. With any other kuwata, the clamped code from
                    // above stays for every row.
                    if (kuwata == 0)
                    {
                        switch (gyomuno)
                        {
                            case "YT26":
                                kcode = "26";/*大阪*/
                                break;
                            case "YT25":
                                kcode = "25";/*名古屋*/
                                break;
                            default:
                                kcode = data.Buken.KojoC;
                                if (kcode == "26")
                                {
                                    kcode = "20";/*26は存在しない*/
                                }
                                break;
                        }
                    }
                    // Lookup order: syukkono equal to kcode, then syukkono 0, then syukkono 20
                    // when kcode is 25 or 26. For example, gyomuno YT25 with no rows for 25 or 0
                    // uses the rows for 20.
                    List<DataRow> qdt = wdt.AsEnumerable().Where(r => r["oemwarifu"].ToString().Trim() == sName && r["syukkono"].ToString().Trim() == kcode).ToList();//同じ割付名で工場だけ違うもの
                    if (qdt.Count == 0)
                    {
                        qdt = wdt.AsEnumerable().Where(r => r["oemwarifu"].ToString().Trim() == sName && r["syukkono"].ToString().Trim() == "0").ToList();
                    }
                    //割付が取れないとき、今までの割付でとる
                    if (qdt.Count == 0)
                    {
                        if (kcode == "25" || kcode == "26")
                        {
                            qdt = wdt.AsEnumerable().Where(r => r["oemwarifu"].ToString().Trim() == sName && r["syukkono"].ToString().Trim() == "20").ToList();
                        }
                    }
                    dt.Rows[i]["SChk"] = "?";
                    dt.Rows[i]["Sort"] = "99";
                    foreach (var r in qdt)
                    {
                        string bukenno = r["bukenno"].ToString();
                        string schk = r["schk1"].ToString();
                        string nDate = r["schk2"].ToString();
                        string sort = ESort(schk);

                        // Here SChk also begins with bukenno, and Sort comes from ESort on schk1.
                        dt.Rows[i]["SChk"] = bukenno + schk + nDate;
                        dt.Rows[i]["Sort"] = sort;
                    }
                }
                //並び替え(面目名+入数+bcode+割付ソート+割付名)
                var qq = dt.AsEnumerable().OrderBy(r => r["Unit"]).ThenBy(r => r["Jisu"]).ThenBy(r => r["Bcode"]).ThenBy(r => r["Sort"]).ThenBy(r => r["SChk"]).ToList();
                int targetNo = 0;
                string bcode;
                foreach (var r in qq)
                {
                    form110.progressBar1.Value = targetNo;
                    form110.label1.Text = (targetNo + 1) + "/" + dt.Rows.Count.ToString() + "番目を処理中...";
                    form110.Refresh();
                    bcode = r["Bcode"].ToString();
                    string BName = r["BName"].ToString();
                    string sName = r["Name"].ToString();
                    string su = r["Su"].ToString();
                    string sUnit = r["Unit"].ToString();
                    string nDate = r["Ndate"].ToString();
                    string sChk = r["SChk"].ToString();
                    string sort = r["Sort"].ToString();
                    string koji = r["Koji"].ToString();
                    string Jisu = r["Jisu"].ToString();
                    string chokuhnno = r["chokuhnno"].ToString();
                    string jigyono = r["jigyono"].ToString();
                    string dirno = r["dirno"].ToString();
                    string dirkanj = r["dirkanj"].ToString();
                    string yubinno = r["yubinno"].ToString();
                    string addr1kanj = r["addr1kanj"].ToString();
                    string odirno = r["odirno"].ToString();
                    string gyomuno = r["gyomuno"].ToString();
                    string warifu = "XXXXX";
                    string seihinno = "1001"; //製品番号 8
                    string Lnyutonsei = "3600";  //入数 10
                    string Atu = "";
                    string Haba1 = "";
                    string Naga1 = "";
                    string Shukn = ""; 
                    string Meji = "77";
                    string Schk2 = "?";
                    string bukenno = "12";
                    // The grouping key here is Unit, Bcode and SChk joined; Unit AB, Bcode 123 and
                    // SChk 1201 give AB1231201.
                    string sOemWarifu = sUnit + bcode + sChk; //oemwarifu 
                    string AnaichiL1 = ""; //空置き寸法１ 　 57
                    string AnaichiL2 = ""; //空置き寸法２ 　 58
                    string AnaichiW1 = ""; //空置き寸法１ 　 59
                    string AnaichiW2 = ""; //空置き寸法２ 　 60
                    string Tokusyu = "0";   //特殊指定 　　　 61
                    string Tokusyu2 = "";   //特殊指定 　　　 62
                    string Kriktyp1 = "";   //クリック加工コード 　　　 63
                    string Kriktyp2 = "";   //クリック加工コード 　　　 64
                    string Kriktyp3 = "";   //クリック加工コード 　　　 65
                    string Kriktyp4 = "";   //クリック加工コード 　　　 66
                    string rimenraku = "0"; //面粒		
                    if (kuwata == 0)
                    {
                        switch (gyomuno)
                        {
                            case "YT26":
                                kcode = "26";/*大阪*/
                                break;
                            case "YT25":
                                kcode = "25";/*名古屋*/
                                break;
                            default:
                                // The default branch rereads the factory code, as the first pass
                                // does, and remaps 25 or 26 to 20.
                                kcode = data.Buken.KojoC;
                                if (kcode == "25" || kcode == "26")
                                {
                                    kcode = "20";/*26は存在しない*/
                                }
                                break;
                        }
                    }
                    // Follows the same three steps as the first pass, except that the syukkono 20
                    // fallback is tried only when kcode is 26.
                    List<DataRow> qdt = wdt.AsEnumerable().Where(s => s["oemwarifu"].ToString().Trim() == sName && s["syukkono"].ToString().Trim() == kcode).ToList();//同じ割付名で工場だけ違うもの
                    if (qdt.Count == 0)
                    {
                        qdt = wdt.AsEnumerable().Where(s => s["oemwarifu"].ToString().Trim() == sName && s["syukkono"].ToString().Trim() == "0").ToList();
                    }
                    //割付が取れないとき、今までの割付でとる
                    if (qdt.Count == 0)
                    {
                        if (kcode == "26")
                        {
                            qdt = wdt.AsEnumerable().Where(s => s["oemwarifu"].ToString().Trim() == sName && s["syukkono"].ToString().Trim() == "20").ToList();
                        }
                    }
                    foreach (var r2 in qdt)
                    {
                        warifu = r2["warifu"].ToString();
                        seihinno = r2["seihinno"].ToString();
                        Lnyutonsei = r2["lnyutonsei"].ToString();
                        // w2 is not reset per row, so a row with no matching allocation keeps the
                        // value from the last matched row, starting at 3600. The value goes to
                        // Clionj and Bui_Insert.
                        w2 = Lnyutonsei;
                        Atu = r2["atu"].ToString();
                        Haba1 = r2["haba1"].ToString();
                        Naga1 = r2["naga1"].ToString();
                        Shukn = r2["shukn"].ToString();
                        Meji = r2["meji"].ToString();
                        Schk2 = r2["schk2"].ToString();
                        bukenno = r2["bukenno"].ToString();
                        Schk2 = bukenno + Schk2 + "." + sort; //oemwarifu 
                        sOemWarifu = sUnit + bcode + sChk;
                        AnaichiL1 = r2["anaichil1"].ToString();
                        AnaichiL2 = r2["anaichil2"].ToString();
                        AnaichiW1 = r2["anaichiw1"].ToString();
                        AnaichiW2 = r2["anaichiw2"].ToString();
                        Tokusyu = "0";
                        Tokusyu2 = "";   //特殊指定 　　　 62
                        Kriktyp1 = r2["kriktyp1"].ToString();
                        Kriktyp2 = r2["kriktyp2"].ToString();
                        Kriktyp3 = r2["kriktyp3"].ToString();
                        Kriktyp4 = r2["kriktyp4"].ToString();
                        rimenraku = r2["rimenkako"].ToString();
                    }

                    if (w7 == "")
                    {
                        w7 = sOemWarifu;
                    }
                    if (sOemWarifu != w7)
                    {
                        w15 = 0;
                    }
                    if (nDate != w8)
                    {
                        w15 = 0;
                    }
                    // tflg is decided per row: it is 1 when the key contains ★ or 特. That value
                    // switches the detail call to its short form and sets bukenno to 10 on a new
                    // header.
                    if (sOemWarifu.Length > 0 && ((msystem.HasString(sOemWarifu, "★")) || (msystem.HasString(sOemWarifu, "特"))))
                    {
                        tflg = 1;
                    }
                    else
                    {
                        tflg = 0;
                    }
                    if (flg == 1) w5 = nDate;
                    if (w15 == 0)
                    {
                        w10[w17] = msystem.BRIRIMEX_ID(-12, (targetNo + 1));
                        w11 = w10[w17];
                        string WnWarifu = warifu;
                        // With flg 1 and a warifu of five or more characters, WnWarifu becomes
                        // sUnit plus characters three to five of warifu. Sunit TX with warifu
                        // ABCDE gives TXCDE and start time 0800; TC gives 0830.
                        if (WnWarifu.Length >= 5)
                        {
                            if (flg == 1)
                            {
                                WnWarifu = sUnit + warifu.Substring(2, 3);
                                if (sUnit == "TX") w6 = "0800";
                                if (sUnit == "TC") w6 = "0830";
                                sUnit = "";
                            }
                        }
                        if (tflg != 0)
                        {
                            bukenno = "10";
                            if (warifu.Trim() == "") warifu = sName;
                        }
                        string getzno = "";
                        w3 = "66";
                        // Clionj must return at least three elements: the first, when non-blank,
                        // replaces w3, and the third becomes the label in sUnit.
                        string[] clivars = DataImport.Clionj(data.Buken.AllSend, w2, WnWarifu, "");
                        if (!clivars[0].Trim().Equals(""))
                        {
                            w3 = clivars[0];
                        }
                        sUnit = clivars[2];
                        // A WnWarifu ending in L, R or T adds 切欠 to that label.
                        if (msystem.Right(WnWarifu, 1) == "L" || msystem.Right(WnWarifu, 1) == "R" || msystem.Right(WnWarifu, 1) == "T")
                            sUnit = clivars[2] + "切欠";
                        // With a part code, the header gets only the basic fields. Without one it
                        // also gets Jisu, Sort, the last four characters of koji, the address
                        // fields, the business and factory IDs and Bcode.
                        if (kbcode != null)
                        {
                            data.Bui_Insert(0, w11, w3, seihinno, Atu, WnWarifu, w2, "0", "0", nDate, w6, "104", sUnit, bukenno, "", getzno, koji, "", "", "", BName, "", "", "", "", "", "", "");
                        }
                        else
                        {
                            string wd = msystem.Right(koji, 4);
                            data.Bui_Insert(0, w11, w3, seihinno, Atu, WnWarifu, w2, "0", "0", nDate, w6, "104", "", bukenno, "", getzno, koji, Jisu, sort, wd, BName, yubinno, addr1kanj, "", "", jigyono, dirno, bcode);
                        }

                        w17++;
                    }
                    // The last element carries the per-row count here, unlike Dalvabex_List2.
                    string[] w41 = new string[11] { AnaichiW1, AnaichiW2, AnaichiL1, AnaichiL2, Tokusyu, Kriktyp1, Kriktyp2, Kriktyp3, Kriktyp4, rimenraku, Lnyutonsei};

                    // Each row adds one detail under the current header ID. When tflg is 1, the
                    // name goes in place of warifu and the other text fields are left empty.
                    if (tflg == 0)
                    {
                        data.Dtl_Set(w11, su, warifu, Atu, Haba1, Naga1, Meji, sName, Schk2, "", Shukn, "", "", "", "", "", "", w41);
                    }
                    else
                    {
                        data.Dtl_Set(w11, su, sName, Atu, Haba1, Naga1, Meji, "", "", "", "", "", "", "", "", "", "", w41);
                    }

                    w7 = sOemWarifu;
                    w8 = nDate;
                    w15++;
                    targetNo++;
                }
                // Totals each opened header in order after the walk, as in Dalvabex_List2.
                for (int i = 0; i < w17; i++)
                {
                    form110.label1.Text = (i + 1) + "/" + (w17).ToString() + "番目の合計数量を計算中...";
                    form110.Refresh();
                    data.Dtl_Table(w10[i], "", "", null);
                    data.GokeiM3M2(1);
                }
                form110.Close();
            }
            catch (Exception ex)
            {
                // Errors are shown and not rethrown, so partial output stays and Dalvabex_LPaste2
                // still returns true.
                form110.Close();
                MessageBox.Show(ex.Message, "エラー");
            }
        }

        /// <summary>
        /// Turns a check string into a two-digit sort key. A string under three characters, a zero
        /// result from IsNumeric on the part msystem.MidB(SChk, 1, 2) returns, or any exception
        /// gives 99. A nonzero value is padded to two digits, so 5 gives 05 and 12 stays 12; larger
        /// values are not cut.
        /// </summary>
        private string ESort(string SChk)
        {
            string w14 = "99";
            try
            {
                if (SChk.Length >= 3)
                {
                    double me = msystem.IsNumeric(msystem.MidB(SChk, 1, 2));
                    if (me != 0)
                    {
                        w14 = (me.ToString()).PadLeft(2, '0');
                    }
                }
            }
            catch (Exception er)
            {
                w14 = "99";
            }
            return w14;
        }

        /// <summary>
        /// Joins every CSV file in the fixed list that exists in Dir into one text and passes it to
        /// data.Edish_Save. It always returns true; read errors are thrown.
        /// </summary>
        public bool Dalvabex_ECSV(DataTable _KTeimei, DataTable _KMeisai,string Dir)
        {
            string jigo = data.Buken.JigoC;
            string[] buns = { "SENKO_TEIMEI", "SENKO_MEISAI", "SENKO_KOBETSU","KAKUTEI_TEIMEI", "KAKUTEI_MEISAI", "KAKUTEI_KOBETSU","NOUNYU_TEIMEI", "NOUNYU_MEISAI", "NOUNYU_KOBETSU", "NOUKIHENKO",
                "CANCEL", "KANRYO", "HINSYUKEI", "FKGJUN", "TATEGU", "KAI", "HONTAI_KENSU", "TANPIN_TEIMEI", "TANPIN_MEISAI", "TANPIN_NOUKI", "TANPIN_KENSU"};
            string oStr = "";
            // The index is the file's 1-based position in the list, not a count of files found, so
            // a missing file leaves a gap. The third name always gets 00003.
            for (int i = 1; i <= buns.Count(); i++)
            {
                string fileName = Dir + "\\" + buns[i - 1] + ".CSV";
                if (File.Exists(fileName))
                {
                    // The prefix is the quoted JigoC code, the quoted five-digit index and a
                    // comma; jigo X with index 3 gives "X","00003",
                    string aa = "\"" + jigo + "\",\"" + (i.ToString("D5")) + "\",";
                    oStr += Text_Plus(fileName, aa);
                }
            }
            data.Edish_Save(oStr);
                return true;
        }
        //文字列の引き算、足し算基本
        private string Text_Plus(string fileName, string PlusText)
        {
            var strSearch = "";
            var cmdLineStr = File.ReadLines(fileName);
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
            foreach (string line in File.ReadLines(fileName, enc))
            {
                strSearch += PlusText + line + "\r\n";
            }
            return strSearch;
        }
    }
}
