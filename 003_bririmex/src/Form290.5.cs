/*
 * Turns a table of product rows into orders. Rows with a blank 品番 are dropped. The distinct 品番
 * values go in one quoted list to msystem.WarifuDt, whose rows supply each input row's sizes, hole
 * positions, notch types and product number. Consecutive rows with the same key fields and 納期
 * share one order header, written through data.Bui_Insert. Every row adds a detail line through
 * data.Dtl_Set. A second pass runs data.Dtl_Table and data.GokeiM3M2 on each opened order, and a
 * Form110 window shows progress for both passes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace bririmex
{
    public partial class Form290 : Form
    {
        /// <summary>
        /// Returns true when both passes finish. On any exception it shows the message and returns
        /// false, and header and detail calls made before the failure are not undone here.
        /// </summary>
        private bool Pana_List3(DataTable dt, int flg)
        {
            // Key and 納期 of the previous row, compared against the current row to decide whether a
            // new order header is needed.
            string strKeyOld = "";
            string sNoOld = "";
            // Holds one order number per opened order; each row opens at most one.
            string[] KAISO = new string[dt.Rows.Count];
            string OradNo = "";
            // i0 counts processed rows, i1 counts rows in the current order (0 means open a new
            // one), and i5 counts opened orders and indexes KAISO.
            int i0 = 0;
            int i1 = 0;
            int i5 = 0;
            int j = 0;

            EnumerableRowCollection<DataRow> kept = dt
                .AsEnumerable()
                .Where(r => r["品番"].ToString().Trim() != "");
            // CopyToDataTable throws on an empty sequence, so Clone keeps the columns with no rows
            // when every 品番 is blank.
            dt = kept.Any() ? kept.CopyToDataTable() : dt.Clone();


            List<k<string>> list =
                dt
                .AsEnumerable()
                .Where(r => r["品番"].ToString().Trim() != "")
                .GroupBy(r => r["品番"])
                .Select(r => new k<string>(r.Key.ToString()))
                .OrderBy(r => r.Warifu)
                .ToList();

            string warifu = "";
            int kk = 0;
            // Builds a SQL-style list with embedded quotes doubled: values X1 and A'B give
            // 'X1','A''B'.
            foreach (k<string> i in list)
            {
                if (kk != 0)
                {
                    warifu += ",";
                }
                warifu += "'" + i.Warifu.Replace("'", "''") + "'";
                kk++;
            }


            // A numeric value above 30 gives "30" and below 30 gives "20". Exactly 30 keeps the
            // text from data.Buken.KojoC. A 名古屋 or 関東 selection in comboBox1 overrides this.
            string kcode = "30";
            kcode = data.Buken.KojoC;
            if (msystem.IsNumeric(kcode) > 30)
            { kcode = "30"; }
            if (msystem.IsNumeric(kcode) < 30)
            { kcode = "20"; }
            if (comboBox1.Text == "名古屋")
                kcode = "20";
            if (comboBox1.Text == "関東")
                kcode = "30";


            // progressBar0 marks the phase (1 of 2), and progressBar1 follows the rows of the
            // first pass.
            Form110 spre = new Form110();
            {
                spre.progressBar0.Visible = true;
                spre.label1.Text = "番目を処理中...";
                spre.progressBar0.Minimum = 0;
                spre.progressBar0.Maximum = 2;
                spre.progressBar0.Value = 1;
                spre.label1.Text = "番目を処理中...";
                spre.progressBar1.Minimum = 0;
                spre.progressBar1.Maximum = dt.Rows.Count;
                spre.progressBar1.Value = 0;
                spre.Show();
            };
            try
            {
                DataTable dtt = new DataTable();
                // One lookup for every 品番, filtered per row below instead of being queried per
                // row.
                dtt = msystem.WarifuDt(1, warifu);
                foreach (DataRow i in dt.Rows)
                {
                    spre.progressBar1.Value = i0;
                    spre.label1.Text = (i0 + 1).ToString() + "/" + dt.Rows.Count.ToString() + "番目を処理中...";
                    spre.Refresh();
                    string seihinno00 = "1001";
                    string CUSTNO = i["施主番号"].ToString();
                    string sWarifu = i["品番"].ToString();
                    string HINBAN = i["品番"].ToString();
                    string SURYO = i["数量"].ToString();
                    string HASHU = i["便区"].ToString();
                    string LNYUTONSEI = "3600";
                    string STAGEMAE = i["ステージ区分"].ToString().Trim();
                    string kisyukai = i["設備区分"].ToString().Trim();
                    string NOKI = i["納期"].ToString();
                    string Kbn1 = i["区分"].ToString();
                    string sDealNo = i["発注番号"].ToString();
                    string KARYO = i["密度"].ToString();
                    string ATSU = "100";
                    string Haba = "600";
                    string Naga = "600";
                    string msg = "";
                    string MEJI = "77";
                    string KCHAR1_1 = "";
                    string KCHAR2_1 = "";
                    string KCHAR1_2 = "";
                    string KCHAR2_2 = "";
                    string HAICHI = "0";
                    string kirikake = "";
                    string kriktype1 = "";
                    string kriktype2 = "";
                    string kriktype3 = "";
                    string kriktype4 = "";
                    string Rimen = "0";

                    List<DataRow> aaa = dtt.AsEnumerable()
                        .Where(r => r["warifu"].ToString().Trim() == sWarifu).ToList();

                    // With several matches, prefer those whose syukkono equals kcode. If none
                    // does, fall back to all matches.
                    if (aaa.Count > 1)
                    {
                        aaa = dtt.AsEnumerable().Where(r => r["warifu"].ToString().Trim() == sWarifu && r["syukkono"].ToString().Trim()==kcode).ToList();
                        if (aaa.Count == 0)
                        {
                            aaa = dtt.AsEnumerable().Where(r => r["warifu"].ToString().Trim() == sWarifu).ToList();
                        }
                    }



                    // When several rows remain, the last one's values win. With no match the
                    // defaults stay: 1001, 3600, 100, 600, 600, 77.
                    foreach (DataRow r in aaa)
                    {
                        seihinno00 = r["seihinno"].ToString();
                        LNYUTONSEI = r["lnyutonsei"].ToString();
                        ATSU = r["atu"].ToString();
                        Haba = r["haba1"].ToString();
                        Naga = r["naga1"].ToString();
                        MEJI = r["meji"].ToString();
                        KCHAR1_1 = r["anaichil1"].ToString();
                        KCHAR2_1 = r["anaichil2"].ToString();
                        KCHAR1_2 = r["anaichiw1"].ToString();
                        KCHAR2_2 = r["anaichiw2"].ToString();
                        HAICHI = "0";
                        kirikake = "";
                        kriktype1 = r["kriktyp1"].ToString();
                        kriktype2 = r["kriktyp2"].ToString();
                        kriktype3 = r["kriktyp3"].ToString();
                        kriktype4 = r["kriktyp4"].ToString();
                        Rimen = r["rimenkako"].ToString();
                    }
                    string aaa000 = kriktype1 + kriktype2 + kriktype3 + kriktype4;
                    // Any notch text longer than two characters after trimming marks the row as
                    // notched.
                    if (aaa000.Trim().Length > 2)
                    { kirikake = "_切欠"; }
                    if (kisyukai!="")
	                {
                       if (kisyukai.Substring(0, 1) == "設")
                        { kisyukai = "■設"; }
                    }
                    string seihenkbn = "HS戸建";
                    if (STAGEMAE.Trim() == "S")
                        STAGEMAE = "▲";
                    // seihenkbn is fixed here, before seihinno00 can be changed for a 120
                    // thickness further down.
                    if (msystem.IsNumeric(seihinno00) == 1 || msystem.IsNumeric(seihinno00) > 1001)
                        seihenkbn = "HS集合";
                    string KIJUTUKENJO2 = STAGEMAE + kisyukai + seihenkbn + kirikake;
                    // Only consecutive rows are compared, so rows must arrive grouped by this key
                    // and 納期. A key that reappears after a different one opens a second order.
                    string strKey = CUSTNO + HASHU + STAGEMAE + kisyukai + Kbn1 + KARYO + HAICHI;
                    // On the first row the key matches itself, so only a 納期 change can reset the
                    // counter, and it is already 0.
                    if (strKeyOld == "")
                    {
                        strKeyOld = strKey;
                    }
                    if (strKey != strKeyOld)
                    {
                        ////条件が変わったら組み直し
                        i1 = 0;
                    }
                    if (NOKI != sNoOld)
                    {
                        ////条件が変わったら組み直し
                        i1 = 0;
                    }
                    _Noki = NOKI;
                    _Shouhinno = "70";
                    // Opens a new order. BRIRIMEX_ID gets -12 and the 1-based row position, and
                    // its result is kept in KAISO for the totals pass.
                    if (i1 == 0)
                    {
                        KAISO[i5] = msystem.BRIRIMEX_ID(-12, i0 + 1);
                        OradNo = KAISO[i5];
                        string HINBAN2 = sWarifu;
                        string ATSU2 = ATSU;
                        // The 120 thickness changes only the header's product number; detail lines
                        // use ATSU directly.
                        if (ATSU2 == "120")
                            seihinno00 = "0001";


                        string HINBAN1 = "12";
                        string GENERAL = "(湖東)";
                        // The special-order values are used only when no product row matched this
                        // 品番 and 区分 contains 特注.
                        if (aaa.Count == 0)
                        {
                            
                            if (msystem.HasString(Kbn1, "特注"))
                            {
                                HINBAN1 = "10";
                                GENERAL = "特注(湖東)";
                            }
                        }

                        string KARYOst = "";
                        // Any non-blank density adds the (高密) tag to the remark.
                        if (KARYO.Trim().Length > 0)
                            KARYOst = "(高密)";
                        string Remark2 = CUSTNO + "-" + HASHU + KARYOst + GENERAL;
                        sDealNo = msystem.right_str(4, sDealNo, "0");
                        data.Bui_Insert(0, OradNo, _Shouhinno, seihinno00, ATSU2, HINBAN2, LNYUTONSEI, "0",
                            "0", _Noki, _Ntime, "111", KIJUTUKENJO2, HINBAN1, "", HASHU, CUSTNO, "",
                            "", sDealNo, Remark2, "", "", "30", CUSTNO, "", "", "");
                        i5 += 1;
                    }

                    // Fixed 11-slot array for Dtl_Set: four hole positions, placement, four notch
                    // types, back-face processing and a trailing "0".
                    string[] aa = new string[11];
                    aa[0] = KCHAR1_1;
                    aa[1] = KCHAR2_1;
                    aa[2] = KCHAR1_2;
                    aa[3] = KCHAR2_2;
                    aa[4] = HAICHI;
                    aa[5] = kriktype1;
                    aa[6] = kriktype2;
                    aa[7] = kriktype3;
                    aa[8] = kriktype4;
                    aa[9] = Rimen;
                    aa[10] = "0";
                    // Every row adds a detail line under the order opened most recently, whether
                    // or not it opened that order itself.
                    data.Dtl_Set(OradNo, SURYO, sWarifu, ATSU, Haba, Naga, MEJI, HINBAN, "", "", msg, "", "", "", "", "", "", aa);
                
                    // Stored after the detail call, so the next row compares against this row.
                    strKeyOld = strKey;
                    sNoOld = NOKI;
                    i1 += 1;
                    i0 += 1;
                }

                spre.progressBar0.Value = 2;
                // Totals pass over each opened order in the order they were created. GokeiM3M2
                // runs right after each Dtl_Table call.
                for (int i = 0; i < i5; i++)
                {
                    spre.label1.Text = (i + 1).ToString() + "/" + i5.ToString() + "番目の合計数量を計算中...";
                    spre.Refresh();
                    data.Dtl_Table(KAISO[i], "", "", null);
                    data.GokeiM3M2(1);
                }
                spre.Close();
            }
            catch (Exception ex)
            {
                // The progress window is closed before the message box so it does not stay open
                // behind the error.
                spre.Close();
                MessageBox.Show(ex.Message, "エラー");
                return false;
            }
            return true;
        }
    }
}
