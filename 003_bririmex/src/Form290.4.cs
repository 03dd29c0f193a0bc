/*
 * Turns order lists pasted from the clipboard into order slips. Pana_LPaste reads a tab-separated
 * sheet, either a two-column name and quantity list or a grid of part names by floor, and
 * Pana_LPaste2 reads a comma- or tab-separated list with delivery dates. Pana_LPaste3 is reached
 * from Pana_LPaste when a line has 26 or more fields, and it loads every dated line into a table
 * of generic columns. After a Yes on a confirmation dialog, Pana_List (for the first two) or
 * Pana_List2 enriches each row, groups consecutive rows into slips, writes headers with
 * data.Bui_Insert and details with data.Dtl_Set, then totals each slip. Success sets
 * pointer.InData to 1 and disposes the form; the slip headers also read form-level state such as
 * _Noki, _Ntime, _Shouhinno and _SWeight.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using System.Data.SQLite;
using System.Net.NetworkInformation;

namespace bririmex
{
    public partial class Form290 : Form
    {
        // Paper Print
        private void Pana_LPaste()
        {
            // The clipboard is parsed line by line. A line with fewer than two tab-separated
            // fields, an empty line included, ends the method at once without the confirmation
            // dialog, so the rows gathered so far are dropped.
            string XQ = Clipboard.GetText();
            StringReader sReader = new StringReader(XQ);
            char[] XT = { '\x9' };
            int iNo = 1;
            int jNo = 1;
            // XU holds the floor labels (the cells ending in F) of the 厚さ header line, counted
            // from i2F; quantity column i2F+n of later lines is labelled with XU[n].
            string[] XU = { "", "", "", "", "", "", "", "", "" };
            string Warifu = "";
            string sBuf = "";
            string Cut = "";
            string sGou = "";
            // iMq, iM2 and iM3 take the three cells right after the part-name column on any line
            // with more than four fields. They stay in force until the next such line and become
            // the Atsu, Haba and Naga of the rows.
            string iMq = "0";
            string iM2 = "0";
            string iM3 = "0";
            string KojiNo = "";
            // jDate counts lines containing 合計, and rows are only added while it is below 2. jFrm
            // becomes 2 on the first two-field line and stays 2 for the rest of the paste,
            // selecting the name and quantity form.
            int jDate = 0;
            int jFrm = 0;
            System.Data.DataTable dt1 = new System.Data.DataTable();
            dt1.Columns.Add("Name", typeof(string));
            dt1.Columns.Add("Su", typeof(string));
            dt1.Columns.Add("Unit", typeof(string));
            dt1.Columns.Add("Ndate", typeof(string));
            dt1.Columns.Add("Atsu", typeof(string));
            dt1.Columns.Add("Haba", typeof(string));
            dt1.Columns.Add("Naga", typeof(string));
            dt1.Columns.Add("Koji", typeof(string));
            dt1.Columns.Add("Kai", typeof(string));
            while (sReader.Peek() > -1)
            {
                sBuf = sReader.ReadLine();
                string[] SWRT = sBuf.Split(XT);
                string NWRT = "";
                // A line of 26 or more fields means the other sheet layout: the whole clipboard is
                // handed to Pana_LPaste3, and anything gathered here is dropped.
                if (SWRT.Length >= 26) { Pana_LPaste3(); return; }
                if (SWRT.Length < 2) return;
                if (SWRT.Length ==2) { if (SWRT[0] != "") Warifu = SWRT[0]; jFrm = 2; }
                if (SWRT.Length > 4)
                {
                    // Once a 合計 line is seen, sGou adds a ★ mark to the Unit of every later row.
                    if (msystem.HasString(sBuf, "合計"))
                    { jDate++; sGou = "★"; }
                    // KojiNo becomes SP when the line also contains STAGE in any letter case,
                    // otherwise KP; it ends the Koji code of each row.
                    if (msystem.HasString(sBuf, "筑波FC"))
                    { if (msystem.HasString(sBuf.ToUpper(), "STAGE")) { KojiNo = "SP"; } else { KojiNo = "KP";  } }
                    // SWRT[4] with spaces removed is taken as the person and is prefixed to
                    // SWRT[5] unless SWRT[5] already contains it. For example, SWRT[4] "AB" and
                    // SWRT[5] "X Y" give Torikomimei "NS ABXY", and TorikomiTantosya "AB" later
                    // goes into each Koji code.
                    if (msystem.HasString(sBuf, "ソルビオス") || msystem.HasString(sBuf, "ビューノ"))
                    {
                        if (SWRT[5] != "")
                        {
                            string Bname = SWRT[5].Replace(" ", "");
                            string TN = SWRT[4].Replace(" ", "");
                            if (!msystem.HasString(Bname,TN)) Bname = TN + Bname;
                            data.Buken.Torikomimei = "NS " + Bname;
                            BName.Text = TN;
                            data.Buken.TorikomiTantosya = TN;
                        }
                    }

                    // iWarifu, i2F and iRF are not locals of this method: header lines set them
                    // and every later line reads them. iWarifu ends up at the last cell that
                    // exactly equals 品番.
                    if (msystem.HasString(sBuf, "品番"))
                    {
                        for (int n = 0; n < SWRT.Length; n++)
                        { if (SWRT[n] == "品番") iWarifu = n; }
                    }
                    // i2F becomes the first cell ending in F and iRF the last; if iRF is still 0,
                    // it falls back to the last column. For example, cells 1F, 2F and RF at
                    // positions 6 to 8 give i2F 6, iRF 8 and XU = {1F, 2F, RF, ...}.
                    if (msystem.HasString(sBuf, "厚さ"))
                    {
                        int iP1 = 0;
                        for (int n = 0; n < SWRT.Length; n++)
                        {
                            if (msystem.Right(SWRT[n], 1) == "F")
                            { if (iP1 == 0) { i2F = n; iP1 = n; } iRF = n; }
                        }
                        if (iRF == 0) iRF = SWRT.Length - 1;
                        {
                            if (i2F <= iRF)
                            {
                                // XU starts with nine entries and grows when more floor columns follow.
                                if (iRF - i2F >= XU.Length) Array.Resize(ref XU, iRF - i2F + 1);
                                for (int n = 0; n <= iRF - i2F; n++)
                                {
                                    XU[n] = SWRT[i2F+n];
                                }
                            }
                        }
                    }
                }
                // Every line, header or not, takes its part name from column iWarifu, upper-cased
                // and passed through msystem.Hankaku; the 品番 header itself is blanked below so it
                // adds no row.
                Warifu = msystem.Hankaku(SWRT[iWarifu].ToUpper());
                // After a 合計 line, a name whose third character is 9 switches the mark to " 切欠★";
                // any other name longer than four characters keeps "★".
                if (sGou != "") { if (Warifu.Length > 4) { 
                   if (Warifu.Substring(2,1).Equals("9")) {  sGou = " 切欠★"; }  else sGou = "★"; } }
                Cut = " ";
                // A name longer than five characters is split: the tail after five characters
                // becomes NWRT, with ST turned into ▲, and the name is cut to five characters
                // unless it starts with E or is ten characters long. For example, "AB12KST" gives
                // Warifu "AB12K" and NWRT "▲".
                if (Warifu.Length > 5)
                {
                    NWRT = Warifu.Substring(5, Warifu.Length - 5);
                    if (!Warifu.Substring(0, 1).ToUpper().Equals("E"))
                    { if (!(Warifu.Trim().Length == 10)) {  Warifu = Warifu.Substring(0, 5); } }
                    if (NWRT.ToUpper() == "ST") NWRT = "▲";
                }

                if (SWRT.Length > 4) { iMq = SWRT[iWarifu+1]; 
                    iM2 = SWRT[iWarifu + 2];
                    iM3 = SWRT[iWarifu + 3]; }
                if (Warifu.Trim().Equals("品番")) Warifu = "";
                // The last character of the possibly shortened name picks the notch text. A, C, H,
                // M, L and R give " 切欠"; S, U, B and D give " 切欠 50"; anything else gives none. A
                // second character H then appends " 50".
                if (msystem.Right(Warifu, 1).Equals("A") 
                    || msystem.Right(Warifu, 1).Equals("C") 
                    || msystem.Right(Warifu, 1).Equals("H") 
                    || msystem.Right(Warifu, 1).Equals("M") 
                    || msystem.Right(Warifu, 1).Equals("L") || msystem.Right(Warifu, 1).Equals("R"))
                { Cut = " 切欠"; }
                else if (msystem.Right(Warifu, 1).Equals("S") 
                      || msystem.Right(Warifu, 1).Equals("U") 
                      || msystem.Right(Warifu, 1).Equals("B") || msystem.Right(Warifu, 1).Equals("D") )
                { Cut = " 切欠 50"; }
                else Cut = "";
                if (Warifu.Length > 4)
                {
                    if (Warifu.Substring(1,1).Equals("H")) { Cut += " 50"; }
                }
                // Only lines with a name that come before the second 合計 line produce rows.
                if (Warifu != "" && jDate < 2)
                {
                    if (jFrm == 2) 
                    {
                        // In the two-column form, the row gets just a name and the quantity from
                        // the second cell. It is also shown in listView1, numbered by jNo, which
                        // counts every line from 1.
                        double Suryo =  msystem.IsNumeric(msystem.Hankaku(SWRT[1]));
                            // add
                            ListViewItem itm3 = new ListViewItem();
                            itm3.Text = jNo.ToString();
                            itm3.SubItems.Add(Warifu);
                            itm3.SubItems.Add(Suryo.ToString());
                            listView1.Items.Add(itm3);
                            DataRow rw1 = dt1.NewRow();
                            rw1["Name"] = Warifu;
                            rw1["Su"] = Suryo.ToString();
                            dt1.Rows.Add(rw1);
                    }
                    else
                    {
                        // In the grid form, each floor column from i2F to iRF with a non-zero
                        // quantity becomes its own row, so one part line can yield several rows.
                        for (int n = 0; n <= iRF - i2F; n++)
                        {
                            iNo = i2F + n;
                            double Suryo = msystem.IsNumeric(msystem.Hankaku(SWRT[iNo]));
                            if (Suryo != 0)
                            {
                                DataRow rw1 = dt1.NewRow();
                                rw1["Name"] = Warifu;
                                rw1["Su"] = Suryo.ToString();
                                // Unit joins floor, total mark, notch text and suffix; for
                                // example, "3F", "★", " 切欠" and "" give "3F★ 切欠". Pana_List starts
                                // a new slip whenever Unit plus SChk changes.
                                rw1["Unit"] = XU[n] + sGou + Cut + NWRT;
                                rw1["Atsu"] = iMq;
                                rw1["Haba"] = iM2;
                                rw1["Naga"] = iM3;
                                // add 2020/05/11
                                string cKai = XU[n];
                                // Kai drops the F and pads to two digits, so "3F" gives "03" and
                                // "12F" gives "12", while "RF" is kept as is; Koji is then "ZEU" +
                                // person + Kai + KojiNo.
                                if (!cKai.Equals("RF"))
                                cKai = cKai.Replace("F", "");
                                cKai = cKai.PadLeft(2,'0');
                                rw1["Kai"] = cKai;
                                rw1["Koji"] = "ZEU" + data.Buken.TorikomiTantosya + cKai + KojiNo;
                                dt1.Rows.Add(rw1);
                            }
                        }

                    }
                }
                jNo++;
            }
            // view Data
            if (dt1.Rows.Count > 0)
            {
                // The dialog warns that the order cannot be cancelled or undone. On Yes, the rows
                // go to Pana_List with flag 2 for the two-column form and 0 for the grid, and only
                // a successful build marks pointer.InData and closes the form.
                var result = MessageBox.Show("注文書を作成しますか？\n\nキャンセル＆取り消しは出来ません"
                    , "注文書作成の確認"
                    , MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    bool done;
                    if (jFrm != 2)
                        done = Pana_List(dt1,0);
                    else
                        done = Pana_List(dt1,2);
                    if (!done) return;
                    pointer.InData = 1;
                    Dispose();
                }
            }
        }

        // Excel Print
        private void Pana_LPaste2()
        {
            // Double quotes are removed before splitting on commas and tabs. The first line with
            // fewer than two fields ends reading, but the rows gathered so far still reach the
            // confirmation.
            string XQ = Clipboard.GetText();
            StringReader sReader = new StringReader(XQ);
            char[] XT = { ',','\x9' };
            string TWarifu = "";
            double Suryo = 0;
            string Unit = "";
            string WRT = "";
            int iTNo = 0;
            string KojiNo = "";
            System.Data.DataTable dt1 = new System.Data.DataTable();
            dt1.Columns.Add("Name", typeof(string));
            dt1.Columns.Add("Su", typeof(string));
            dt1.Columns.Add("Unit", typeof(string));
            dt1.Columns.Add("Ndate", typeof(string));
            dt1.Columns.Add("Atsu", typeof(string));
            dt1.Columns.Add("Haba", typeof(string));
            dt1.Columns.Add("Naga", typeof(string));
            dt1.Columns.Add("Koji", typeof(string));
            while (sReader.Peek() > -1)
            {
                WRT = sReader.ReadLine().Replace("\"","");
                string[] SWRT = WRT.Split(XT);
                if (SWRT.Length < 2) break;
                // An eight-character second field is kept in _Noki as the delivery date; with flag
                // 1, Pana_List also sets _Noki from each row's Ndate.
                if (SWRT[1].Length == 8) { 

                    _Noki = SWRT[1]; }
                if (SWRT.Length > 4)
                {
                    // 工学発注情報
                    if (SWRT[2] != "")
                    {
                        // A line with a name in the third field supplies the part name and the
                        // quantity from the fourth. Unit is TX, or TC when the name is longer than
                        // five characters, and the fifth field becomes the job name and number
                        // shown on the form.
                        TWarifu = SWRT[2];
                        Suryo = msystem.IsNumeric(msystem.Hankaku(SWRT[3]));
                        Unit = "TX";
                        if (SWRT[2].Length > 5) Unit = "TC";
                        data.Buken.Torikomimei = SWRT[4];
                        BName.Text = SWRT[4];
                        SashizuNo.Text = SWRT[4];
                        data.Buken.TorikomiNo = SWRT[4];
                        KojiNo = SWRT[4];
                        if (KojiNo.Length > 5) KojiNo = KojiNo.Substring(0, 5);

                    }
                    else { Suryo = 0; }
                    // Lines without a name, or with a zero quantity, add no row; Ndate keeps the
                    // second field for Pana_List.
                    if (Suryo != 0)
                    {
                        DataRow rw = dt1.NewRow();
                        rw["Name"] = TWarifu;
                        rw["Su"] = Suryo.ToString();
                        rw["Unit"] = Unit;
                        rw["Ndate"] = SWRT[1];
                        dt1.Rows.Add(rw);
                    }
                }
            }
            // view Data
            if (dt1.Rows.Count > 0 && iTNo !=2)
            {
                var result = MessageBox.Show("注文書を作成しますか？\n\nキャンセル＆取り消しは出来ません"
                    , "注文書作成の確認"
                    , MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    // Flag 1 makes Pana_List take each slip's date from Ndate and its delivery
                    // time from the TX or TC unit.
                    if (!Pana_List(dt1,1)) return;
                    pointer.InData = 1;
                    Dispose();
                }
            }
        }

        // Excel Print
        private void Pana_LPaste3()
        {
            // Empty lines vanish in the split, so ArrCB holds only lines with text. Pana_LPaste
            // calls this only after seeing a line of 26 or more fields, so colCount is at least 26
            // and the Col00 to Col22 columns read by Pana_List2 exist.
            string RcvStr = Clipboard.GetText();
            char[] delChars = new char[] { '\r', '\n' };
            string[] ArrCB = RcvStr.Split(delChars, StringSplitOptions.RemoveEmptyEntries);
            // The widest line fixes the column count for the whole table. Every kept row is copied
            // up to that many fields; a shorter row leaves the rest empty.
            string[] ArrTo = ArrCB[0].Split(new char[] { '\t' });
            int colCount = ArrCB.Max(l => l.Split(new char[] { '\t' }).Length);

            DataTable dt = new DataTable();
            for (int c = 0; c < colCount; c++)
                dt.Columns.Add("Col" + string.Format("{0:D2}", c), typeof(string));

            for (int r = 0; r < ArrCB.GetLength(0); r++)
            {
                ArrTo = ArrCB[r].Split(new char[] { '\t' });
                // Only lines whose first field is eight characters long become rows; other lines,
                // such as headers, are dropped.
                if (ArrTo[0].Length == 8 ) // Add 出荷日
                {
                    DataRow InsertRow = dt.NewRow();
                    for (int c = 0; c < colCount && c < ArrTo.Length; c++) InsertRow[c] = ArrTo[c];
                    dt.Rows.Add(InsertRow);
                }
            }
            if (dt.Rows.Count > 0)
            {
                var result = MessageBox.Show("注文書を作成しますか？\n\nキャンセル＆取り消しは出来ません"
                    , "注文書作成の確認"
                    , MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    // Flag 0 is passed to Pana_List2. As with the other pastes, only a successful
                    // build marks pointer.InData and closes the form.
                    if (!Pana_List2(dt, 0)) return;
                    pointer.InData = 1;
                    Dispose();
                }
            }
        }

        // Data View
        private bool Pana_List(DataTable dt,int flg)
        {
            // Rows are enriched from the table msystem.WarifuDt returns, sorted by Unit then SChk,
            // and cut into slips when Unit plus SChk or the date changes. SNo collects each slip
            // ID so the totals pass at the end can revisit them. flg 1 marks the dated list from
            // Pana_LPaste2 and flg 2 the two-column paste.
            string Bwarifu = "";
            string _SDate = "";
            string[] SNo = new string[dt.Rows.Count];
            string SID = "";
            int dCount = 0;
            int dCount2 = 0;
            int dCount3 = 0;
            // dCount counts rows, dCount2 counts rows in the current slip and dCount3 counts slips
            // made; dCount5 is 1 when the group key holds ★ or 特.
            int dCount5 = 0;
            // 区切り参照
            var selects = from r in dt.AsEnumerable()
                          where  r["Name"].ToString().Trim() != ""
                          group r by r["Name"] into g
                          select new { Warifu = g.Key.ToString() };
            // Distinct non-blank names, sorted, are joined into a quoted list with single quotes
            // doubled; for example, B and A'X give 'A''X','B'.
            string warifuList = "";
            int i = 0;
            var orderlist = selects.OrderBy(r => r.Warifu).ToList();
            foreach (var x in orderlist)
            {
                if (i != 0) { warifuList += ","; }
                warifuList += "'" + x.Warifu.Replace("'", "''") + "'";
                i++;
            }

            // 出荷元固定　20200709
            string kcode = "30"; 
                // The factory code comes from data.Buken.KojoC: a value above 30 becomes "30",
                // below 30 becomes "20", and exactly 30 keeps the text as given. The 名古屋 or 関東
                // choice in comboBox1 overrides it with "20" or "30", and it selects the master
                // row when a name has several.
                kcode = data.Buken.KojoC;
            if (msystem.IsNumeric(kcode) > 30) kcode = "30";
            if (msystem.IsNumeric(kcode) < 30) kcode = "20";
            // 2022年未～
            if (comboBox1.Text == "名古屋") kcode = "20"; // 2024年9月～ 熊谷⇒名古屋
            if (comboBox1.Text == "関東") kcode = "30"; // 2024年9月～ 名古屋⇒熊谷

            // progressBar0 shows two stages (1 while building slips, 2 while totalling), and
            // progressBar1 shows progress per row.
            Form110 winfrm = new Form110();
            winfrm.progressBar0.Visible = true;
            winfrm.label1.Text = "番目を処理中...";
            winfrm.progressBar0.Minimum = 0;//最小値
            winfrm.progressBar0.Maximum = 2;//最大値
            winfrm.progressBar0.Value = 1;

            winfrm.label1.Text = "番目を処理中...";
            winfrm.progressBar1.Minimum = 0;//最小値
            winfrm.progressBar1.Maximum = dt.Rows.Count;//最大値
            winfrm.progressBar1.Value = 0;
            winfrm.Show();
            try
            {
                DataTable dt0 = new DataTable();
                int wf = 0;
                // The two-column paste queries msystem.WarifuDt with 1 and the others with 0.
                if (flg == 2) wf = 1;
                dt0 = msystem.WarifuDt(wf, warifuList);
                dt.Columns.Add("SChk", typeof(string));
                for (int ix = 0; ix < dt.Rows.Count; ix++)
                {
                    string Name = dt.Rows[ix]["Name"].ToString();
                    
                    // 2022年未～新規 品番で照合
                    var rowsO = dt0.AsEnumerable().Where(r => r["oemwarifu"].ToString().Trim() == Name).ToList();
                    // Each row is matched on oemwarifu first and on warifu only if that finds
                    // nothing. SChk stays "?" without a match, and with several matches the last
                    // one wins.
                    if (rowsO.Count == 0)
                    {
                        rowsO = dt0.AsEnumerable().Where(r => r["warifu"].ToString().Trim() == Name).ToList();
                    }
                    dt.Rows[ix]["SChk"] = "?"; //2022 - 08 - 22
                    foreach (var x in rowsO)
                    {
                        string qq = x["schk1"].ToString();
                        dt.Rows[ix]["SChk"] = qq;
                        // For the two-column paste, whose rows carry only name and quantity, the
                        // master row also supplies the OEM name, the Unit (bukenno) and the three
                        // sizes.
                        if (flg == 2)
                        {
                            dt.Rows[ix]["Name"] = x["oemwarifu"].ToString().Trim();
                            dt.Rows[ix]["Unit"] = x["bukenno"].ToString();
                            dt.Rows[ix]["Atsu"] = x["atu"].ToString();
                            dt.Rows[ix]["Haba"] = x["haba1"].ToString();
                            dt.Rows[ix]["Naga"] = x["naga1"].ToString();
                        }
                    }
                }
                // DataRow 関連でシーケンシャルにソートするのに、こんなんしました...
                dt = dt.AsEnumerable().OrderBy(r => r["Unit"].ToString())
                      .ThenBy(r => r["SChk"]).CopyToDataTable();
                // The sort puts rows of the same Unit and SChk next to each other, which the slip
                // break below depends on; rows is read from the sorted copy.
                var rows = dt.AsEnumerable().OrderBy(r => r["Unit"].ToString())
                      .ThenBy(r => r["SChk"]).ToList();
                foreach (var row in rows)
                {
                    winfrm.progressBar1.Value = dCount;
                    winfrm.label1.Text = (dCount + 1).ToString() + "/" + dt.Rows.Count.ToString() + "番目を処理中...";
                    winfrm.Refresh();
                    string Name = row["Name"].ToString();
                    string Su = row["Su"].ToString();
                    // 2022-07-21
                    string Unit = row["Unit"].ToString();
                    string NDate = row["Ndate"].ToString();
                    string schk = row["SChk"].ToString();
                    string koji = row["Koji"].ToString();
                    // 2022-7
                    string warifu = "XXXXX";
                    // These defaults apply when no master row matches the name.
                    string seikei = "1001";
                    string lennth = "3600";
                    string atu = "";
                    string haba = "";
                    string naga = "";
                    string shukn = "";
                    string meji = "77";
                    string scod = "?";
                    string seno = "12";
                    // binku, made of Unit plus SChk, is the group key: a change in it, or in
                    // NDate, from the previous row starts a new slip.
                    string binku = Unit + schk;
                    string binkuk = "";
                    string binkuh = "";
                    string Sa1 = "";
                    string Sa2 = "";
                    string Sa3 = "";
                    // 削除工程長さSATU追加 2020/07/06
                    string sarl = "0";
                    string krik1 = "";
                    string krik2 = "";
                    string krik3 = "";
                    string krik4 = "";
                    string rimen = "0";

                    //
                    // 工場別の検索に変更しました。20220822
                    //
                    var rows2 = dt0.AsEnumerable().Where(r => r["oemwarifu"].ToString().Trim() == Name).ToList();
                    // This lookup uses oemwarifu only. A name with several master rows is narrowed
                    // to the one shipped from kcode, and if none is left the defaults stay, as
                    // they do for a name found earlier only via warifu.
                    if (rows2.Count > 1)
                    {
                        rows2  = dt0.AsEnumerable().Where(r => r["oemwarifu"].ToString().Trim() == Name && r["syukkono"].ToString().Trim() == kcode).ToList();
                    }
                    foreach (var x in rows2)
                    {
                        warifu = x["warifu"].ToString();
                        seikei = x["seihinno"].ToString();
                        lennth = x["lnyutonsei"].ToString();
                        atu = x["atu"].ToString();
                        haba = x["haba1"].ToString();
                        naga = x["naga1"].ToString();
                        shukn = x["shukn"].ToString();
                        meji = x["meji"].ToString();
                        scod = x["schk1"].ToString();
                        seno = x["bukenno"].ToString();
                        // scod is bukenno followed by schk1.
                        scod = seno + scod;
                        binkuk = x["anaichil1"].ToString();
                        binkuh = x["anaichil2"].ToString();
                        Sa1 = x["anaichiw1"].ToString();
                        Sa2 = x["anaichiw2"].ToString();
                        sarl = "0";
                        Sa3 = "";
                        krik1 = x["kriktyp1"].ToString();
                        krik2 = x["kriktyp2"].ToString();
                        krik3 = x["kriktyp3"].ToString();
                        krik4 = x["kriktyp4"].ToString();
                        rimen = x["rimenkako"].ToString();
                    }

                    if (Bwarifu == "")
                    {
                        Bwarifu = binku;
                    }
                    if (binku != Bwarifu)
                    {
                        dCount2 = 0;
                    }
                    if (NDate != _SDate)
                    {
                        dCount2 = 0;
                    }
                    // dCount5 flags notch or special groups; their slips get seno 10, and their
                    // details carry the pasted name.
                    if (binku.Length > 0)
                    {
                        if (msystem.HasString(binku, "★") || msystem.HasString(binku, "特"))
                            dCount5 = 1; else dCount5 = 0;
                    }
                    else
                    {
                        dCount5 = 0;
                    }
                    if (flg == 1) _Noki = NDate;
                    // Sizes whose numeric value is 0 fall back to 100, 600 and 600.
                    if (msystem.IsNumeric(atu) == 0) atu = "100";
                    if (msystem.IsNumeric(haba) == 0) haba = "600";
                    if (msystem.IsNumeric(naga) == 0) naga = "600";
                    if (dCount2 == 0)
                    {
                        // SNo has room for one slip per row. The ID comes from the running row count,
                        // so it differs per slip.
                        SNo[dCount3] = msystem.BRIRIMEX_ID(-12, (dCount + 1));
                        SID = SNo[dCount3];
                        string sBinku = warifu;
                        if (warifu.Length >= 5)
                        {
                            // For the dated list, the header code is Unit plus characters 3 to 5
                            // of the master name; for example, TC and AB123XY give TC123. TX sets
                            // the delivery time to 0800 and TC to 0830, and Unit is then blanked
                            // for this header.
                            if (flg == 1)
                            {
                                sBinku = Unit + warifu.Substring(2,3);
                                if (Unit == "TX") _Ntime = "0800";
                                if (Unit == "TC") _Ntime = "0830";
                                Unit = "";
                            }
                        }
                        // 切欠きの場合、耐候９も強制切欠きに設定するように変更 2022-10-20
                        if (dCount5 != 0) { seno = "10"; if (warifu.Trim() =="") warifu = Name;  }
                        // 梁受け金物追加　adhoc
                        if (atu == "120") seikei = "0001";
                        string SBC = "";
                        // 単重が存在しなかったら補正する。
                        if (msystem.IsNumeric(lennth) != 0)
                          _SWeight = lennth;
                        // A thickness of 120 changes seikei to 0001. _SWeight is form state: when
                        // lennth is 0 or not numeric, it keeps its value from an earlier row or
                        // call, and the header also reads _Shouhinno, _Noki and _Ntime from form
                        // state.
                        data.Bui_Insert(0, SID, _Shouhinno, seikei, atu, sBinku, _SWeight,
                        "0", "0",_Noki, _Ntime, "104", Unit, seno, "", SBC, koji, "", "", "", "", "", "", "", "","","","");
                        dCount3++;
                    }
                    string[] ssdtl = new string[11];
                    ssdtl[0] = binkuk;
                    ssdtl[1] = binkuh;
                    ssdtl[2] = Sa1;
                    ssdtl[3] = Sa2;
                    ssdtl[4] = sarl;
                    ssdtl[5] = krik1;
                    ssdtl[6] = krik2;
                    ssdtl[7] = krik3;
                    ssdtl[8] = krik4;
                    ssdtl[9] = rimen;
                    ssdtl[10] = "0";
                    // Every row adds a detail to the current SID. Ordinary rows send the master
                    // name, the pasted name, scod and shukn; notch groups send only the pasted
                    // name in place of the master name.
                    if (dCount5 == 0)
                    {
                        data.Dtl_Set(SID, Su, warifu, atu, haba, naga, meji, Name, scod, "", shukn, "", "", "",
                        "", "", "", ssdtl);
                    }
                    else
                    {
                        // 切欠きの場合、単発の場合でも定尺にしない
                        data.Dtl_Set(SID, Su, Name, atu, haba, naga, meji, "", "", "", "", "", "", "",
                        "", "", "", ssdtl);
                    }
                    // These remembered values decide the slip break for the next row.
                    Bwarifu = binku;
                    _SDate = NDate;
                    dCount2++;
                    
                    
                    dCount++;
                }
                winfrm.progressBar0.Value = 2;
                // In the second stage, each slip, in the order it was made, is loaded with
                // data.Dtl_Table and then totalled with data.GokeiM3M2(1).
                for (int h = 0; h < dCount3; h++)
                {
                    winfrm.label1.Text = (h + 1).ToString() + "/" + dCount3.ToString() + "番目の合計数量を計算中...";
                    winfrm.Refresh();
                    data.Dtl_Table(SNo[h], "", "", null);
                    data.GokeiM3M2(1);
                }

                winfrm.Close();
            }
            catch (Exception ex)
            {
                // Any exception closes the progress window, shows its message and returns false,
                // so the caller neither sets pointer.InData nor closes the form.
                winfrm.Close();
                MessageBox.Show(ex.Message, "エラー");
                return false;
            }
            return true;
        }

        private bool Pana_List2(DataTable dt, int flg)
        {
            // Builds slips from the generic Col table made by Pana_LPaste3. Each row looks up
            // order data by SBC and Col01, a slip break comes on a change of key or date, and the
            // totals pass matches Pana_List.
            string Bwarifu = "";
            string _SDate = "";

            string[] SNo = new string[dt.Rows.Count];
            string SID = "";
            int dCount = 0;
            int dCount2 = 0;
            int dCount3 = 0;
            // 参考区切り参照
            Form110 winfrm = new Form110();
            winfrm.progressBar0.Visible = true;
            winfrm.label1.Text = "番目を処理中...";
            winfrm.progressBar0.Minimum = 0;//最小値
            winfrm.progressBar0.Maximum = 2;//最大値
            winfrm.progressBar0.Value = 1;

            winfrm.label1.Text = "番目を処理中...";
            winfrm.progressBar1.Minimum = 0;//最小値
            winfrm.progressBar1.Maximum = dt.Rows.Count;//最大値
            winfrm.progressBar1.Value = 0;
            winfrm.Show();
            // Rows are taken in ascending text order of Col00, the eight-character first field
            // kept by Pana_LPaste3.
            DataRow[] dRow = dt.Select("", "Col00");
            // _Ntime is reset from sNtime on every row, so a time looked up for one row does not
            // carry over to the next.
            string sNtime = _Ntime;
            try
            {
                foreach (DataRow row in dRow)
                {
                    winfrm.progressBar1.Value = dCount;
                    winfrm.label1.Text = (dCount + 1).ToString() + "/" + dt.Rows.Count.ToString() + "番目を処理中...";
                    winfrm.Refresh();
                    string colDate = row["Col04"].ToString();
                    string x1 = row["Col05"].ToString();
                    string colName = row["Col02"].ToString();
                    string colSu = row["Col03"].ToString();
                    string Binku = row["Col01"].ToString() + row["Col06"].ToString() + row["Col09"].ToString() + row["Col13"].ToString();
                    string sBinku = row["Col01"].ToString();
                    string sBinkuCut = row["Col13"].ToString();
                    string SCode = row["Col09"].ToString();
                    string xDate = row["Col00"].ToString();
                    string shouhin = row["Col06"].ToString();
                    string atu = row["Col07"].ToString();
                    string meji = row["Col08"].ToString();
                    string shukomei = row["Col10"].ToString();
                    string ScodNo = row["Col12"].ToString();
                    string sAtu = row["Col14"].ToString().Trim();
                    string sHaba=  row["Col15"].ToString().Trim();
                    // Col16 and Col17 lose any ".5"; for example, "1200.5" becomes "1200".
                    string sNaga = row["Col16"].ToString().Replace(".5","").Trim();
                    string x17 = row["Col17"].ToString().Replace(".5","").Trim();
                    string sKirikabu = "0";
                    string sBunrui = "";
                    string s19 = row["Col19"].ToString().Replace("-", "").Trim();
                    string s20 = row["Col20"].ToString().Replace("-", "").Trim();
                    string s21 = row["Col21"].ToString().Replace("-", "").Trim();
                    string s22 = row["Col22"].ToString().Replace("-", "").Trim();
                    // The four notch cells, with dashes removed, mark the row as notched
                    // (sKirikabu 1) when together they hold more than two characters. For example,
                    // "-" and "30" give "30" and stay 0, while "150" gives 1.
                    string sGoki = s19 + s20 + s21 + s22;
                    if (sGoki.Trim().Length > 2) sKirikabu = "1";
                    Binku += sKirikabu;
                    string rimen = "0";
                    if (SCode.Length != 0) sBunrui = SCode.Substring(0, 1).Replace("一","");
                    if (sBunrui.Length != 0) sBunrui = "■" + SCode.Substring(0, 1);
                    if (s19.Length != 0 || s20.Length != 0 || s21.Length != 0 || s22.Length != 0) sBunrui = sBunrui + "_切欠";
                    string SBC = "";
                    // SBC is characters 4 to 8 of a name of eight or more characters; for example,
                    // ABC12345X gives 12345. The final key Binku joins Col01, Col06, Col09 and
                    // Col13, the notch flag appended at two steps, and SBC.
                    if (colName.Length >= 8) SBC = colName.Substring(3, 5);
                    Binku = Binku + sKirikabu + SBC;
                    // この取り出しは2022年ごろ動作不能になりました。工学システムで請負のマスタ枝番が不整合しているとダメでした
                    // 回避するために多分工学内でこの情報が必要ないので、別枠で取り出しするようにしました。20220822
                    string url = "https://orders.example/G21con/Ora2Dt.aspx?file=Bririmex/f55_juchuh&data1=" + Uri.EscapeDataString(SBC) + "&data2=" + Uri.EscapeDataString(sBinku);
                    DataTable dt55 = new DataTable();
                    // Order data is fetched with SBC and Col01 escaped into the query. Rows whose
                    // renraktel equals Col01 are preferred, otherwise every returned row counts,
                    // and the first supplies date, time, carrier, job, address and delivery place.
                    dt55 = msystem.Url2Dt(url);
                    var rows = dt55.AsEnumerable().Where(r => r["renraktel"].ToString().Trim() == sBinku).ToList();
                    if (rows.Count == 0)
                    {
                        rows = dt55.AsEnumerable().ToList();
                    }
                    // When nothing is returned, the pasted date, the delivery time the paste started
                    // with, product "70" and carrier "104" are used.
                    _Noki = xDate;
                    _Ntime = sNtime;
                    _Shouhinno = "70";
                    string oKojiNo = "";
                    string DIrNo = "";
                    string sSyas = "104";
                    string BuNo = "";
                    string BuNa = "";
                    string postN  = "";
                    string HNYuk = "";
                    if (rows.Count>0)
                    {
                        DataRow row2 = rows.AsEnumerable().FirstOrDefault();
                        _Noki = row2["nounyubi"].ToString();
                        _Ntime = row2["nounyutime"].ToString();
                        oKojiNo = row2["jigyono"].ToString();
                        DIrNo = row2["dirno"].ToString();
                        sSyas = row2["shashuno"].ToString();
                        BuNo = row2["bukenno"].ToString();
                        BuNa = row2["bukenmei"].ToString();
                        postN = row2["yubinno"].ToString();
                        HNYuk = row2["nonyubasho"].ToString();
                    }
                    if (Bwarifu == "")
                    {
                        Bwarifu = Binku;
                    }
                    if (Binku != Bwarifu)
                    {
                        dCount2 = 0;
                    }
                    if (xDate != _SDate) // 納入日が変われば改歩します。
                    {
                        dCount2 = 0;
                    }
                    if (dCount2 == 0)
                    {
                        SNo[dCount3] = msystem.BRIRIMEX_ID(-12, (dCount + 1));
                        SID = SNo[dCount3];
                        string sCut = x1;
                        string sKeisik = shouhin;
                        // 梁受け金物追加　adhoc
                        if (sKeisik == "120") colDate = "0001";
                        // Col04 goes where Pana_List passes seikei, and a Col06 value of 120
                        // replaces it with 0001, matching the thickness rule there; Col05 is the
                        // cut code, and seno is fixed at 10.
                        data.Bui_Insert(0, SID ,_Shouhinno, colDate,sKeisik,sCut,sBinkuCut,
                        "0", "0", _Noki, _Ntime, sSyas, "", "10", "", sBinku, SBC, "", "", BuNo,BuNa,postN,HNYuk,"","",oKojiNo,DIrNo,"");
                        dCount3++;
                    }
                    // The detail extras are the sizes from Col14 to Col17, the notch flag and the
                    // four notch cells.
                    string[] ssdtl = new string[11];
                    ssdtl[0] = sAtu;
                    ssdtl[1] = sHaba;
                    ssdtl[2] = sNaga;
                    ssdtl[3] = x17;
                    ssdtl[4] = sKirikabu;
                    ssdtl[5] = s19;
                    ssdtl[6] = s20;
                    ssdtl[7] = s21;
                    ssdtl[8] = s22;
                    ssdtl[9] = rimen;
                    ssdtl[10] = "0";
                    data.Dtl_Set(SID, colSu, x1, shouhin, atu, meji, ScodNo, colName, "", "", shukomei, "", "", "",
                    "", "","", ssdtl);
                    Bwarifu = Binku;
                    _SDate = xDate;
                    dCount2++;
                    
                    
                    dCount++;
                }
                winfrm.progressBar0.Value = 2;
                // As in Pana_List, each slip is reloaded and totalled only after all rows are
                // written.
                for (int h = 0; h < dCount3; h++)
                {
                    winfrm.label1.Text = (h + 1).ToString() + "/" + dCount3.ToString() + "番目の合計数量を計算中...";
                    winfrm.Refresh();
                    data.Dtl_Table(SNo[h], "", "", null);
                    data.GokeiM3M2(1);
                }
                
                
                winfrm.Close();
            }
            catch (Exception ex)
            {
                // Any exception, including reading a Col column the table lacks, closes the
                // window, shows the message and returns false.
                winfrm.Close();
                MessageBox.Show(ex.Message, "エラー");
                return false;
            }
            return true;
        }
    }
}
