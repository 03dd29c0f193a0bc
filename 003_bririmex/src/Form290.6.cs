/*
 * Imports shipment and inspection rows into header (spec) records and detail records through the
 * form's data object, then computes totals for each header. Pana_EList fills blank SChk values and
 * merges the Flg "0" Type G rows, those with a Koji number first, into one list. It keeps Type J
 * rows only as a lookup for delivery data, and it warns when the merged count differs from the
 * count of all Flg "0" non-J rows. For each merged row it finds specification records in MslAllDt,
 * falling back to G21AllDt, and it writes a new header whenever the grouping key or delivery date
 * changes; otherwise the detail goes under the current header. newID and InCount track the header
 * keys in step, and a second pass walks them to compute totals before the import is marked
 * complete and the form is disposed.
 */
using Spire.Xls;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;

namespace bririmex
{
    public partial class Form290 : Form
    {
        #region メソッド

        //検査・出荷データ取り込み処理
        private void Pana_EList(System.Data.DataTable dt, System.Data.DataTable MslAllDt, System.Data.DataTable G21AllDt, System.Data.DataTable EtpDt)
        {
            //鋼製開口枠
            string sTKUnit = "";    //特管用Unit
            // Delivery date of the previous row. A change in date, like a change in grouping key,
            // resets cnt so that the next row opens a new header.
            string chkNoki = "";
            // Header keys in creation order. Each Add is paired with InCount++ and each RemoveAt
            // with --InCount, so newID[InCount] read right after an Add is always the key just
            // added.
            List<string> newID = new List<string>();  //仕様ファイルKey用ID
            string sSkey = "";  //仕様ファイルKey用ID（3桁-300）
            // Counts every processed merged row. It drives the progress bar and the sequence
            // number passed to BRIRIMEX_ID.
            int cnt0 = 0;
            // Rows already placed in the current header group; 0 means the current row must write
            // a new header.
            int cnt = 0;
            int InCount = 0;    //データ連番
            int cnt1 = 0;

            //加工処理順番変更
            dt.AsEnumerable().Where(r => r["SChk"] == null || r["SChk"].ToString().Trim() == "").ToList().ForEach(r => r["SChk"] = 10);

            //2022/01/05 追加
            //成形の工事換気設備で生産数あり
            var MRows0 = dt.AsEnumerable().Where(r => (r["Flg"].ToString().Trim() == "0" && r["Type"].ToString().Trim() != "J")).ToList();
            // Counts all Flg "0" rows that are not Type J, including types other than G, so it is
            // the expected total that the merged list is checked against.
            int MCnt = MRows0.Count;

            // Type G rows that have a Koji number. They are sorted by BName, then Koji, Bink,
            // SChk, product number and order number, which keeps rows that belong together next to
            // each other.
            var MRows1 = dt.AsEnumerable().Where(r => (r["Type"].ToString().Trim() == "G" && r["Flg"].ToString().Trim() == "0" && r["Koji"].ToString().Trim() != ""));
            var dt1 = new System.Data.DataTable();
            // CopyToDataTable throws on an empty sequence, hence the count check; without matches
            // dt1 stays an empty table.
            if (MRows1.Count() > 0)
            {
                dt1 = dt.AsEnumerable().Where(r => (r["Type"].ToString().Trim() == "G" && r["Flg"].ToString().Trim() == "0" && r["Koji"].ToString().Trim() != ""))
                                            .OrderBy(r => r["Code"]).OrderBy(r => r["BName"]).ThenBy(r => r["Koji"]).ThenBy(r => r["Bink"]).ThenBy(r => r["SChk"]).ThenBy(r => r["Seihinno"]).ThenBy(r => r["Hachuno"]).CopyToDataTable();
            }

            //特注の成形
            var MRows2 = dt.AsEnumerable().Where(r => (r["Type"].ToString().Trim() == "J" && r["Flg"].ToString().Trim() == "0"));
            // Type J rows are never imported themselves; they are only searched when a header is
            // written, to take delivery date, time, zip and place for the same Koji and Bink.
            var dt2 = new System.Data.DataTable();
            if (MRows2.Count() > 0)
            {
                dt2 = dt.AsEnumerable().Where(r => (r["Type"].ToString().Trim() == "J" && r["Flg"].ToString().Trim() == "0"))
                                            .OrderBy(r => r["Code"]).OrderBy(r => r["BName"]).ThenBy(r => r["Koji"]).ThenBy(r => r["Bink"]).CopyToDataTable();
            }

            //工事換気枠加工なし
            var MRows3 = dt.AsEnumerable().Where(r => (r["Type"].ToString().Trim() == "G" && r["Flg"].ToString().Trim() == "0" && r["Koji"].ToString().Trim() == ""));
            // Type G rows without a Koji number, ordered by Code, delivery date, SChk, product
            // number and order number; they are appended after the Koji rows.
            var dt3 = new System.Data.DataTable();
            if (MRows3.Count() > 0)
            {
                dt3 = dt.AsEnumerable().Where(r => (r["Type"].ToString().Trim() == "G" && r["Flg"].ToString().Trim() == "0" && r["Koji"].ToString().Trim() == ""))
                                            .OrderBy(r => r["Code"]).ThenBy(r => r["NounyuYMD"]).ThenBy(r => r["SChk"]).ThenBy(r => r["Seihinno"]).ThenBy(r => r["Hachuno"]).CopyToDataTable();
            }

            // When there are no Koji rows, MergeData starts without columns, and Merge brings in
            // dt3's schema along with its rows.
            DataTable MergeData = new DataTable();
            if (MRows1.Count() > 0)
            {
                MergeData = dt1.Copy();
            }
            if (MRows3.Count() > 0)
            {
                MergeData.Merge(dt3);
            }

            //読み取れていないデータがあった場合のMessageBoxを表示する。
            if (MergeData.Rows.Count != MCnt)
            {
                // Example: 10 Flg "0" non-J rows of which 8 are Type G give a warning of 2;
                // processing still goes on with the 8.
                int nnn = MCnt - MergeData.Rows.Count;
                MessageBox.Show("取り込めないデータがありますので必ず確認してください！！" + "\n\n件数：" + nnn.ToString() + " 件", "確認", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            //鋼製クローラの切換(20=名古屋/30=関東) 2023/03/13
            string sKcode = "30";
            // sKcode selects which syukkono specification records are preferred. A plant code that
            // IsNumeric scores above 30 becomes "30", below 30 becomes "20", and exactly 30 keeps
            // the text as read; the combo box overrides all of this when set to either region.
            sKcode = data.Buken.KojoC;
            if (msystem.IsNumeric(sKcode) > 30) sKcode = "30";
            if (msystem.IsNumeric(sKcode) < 30) sKcode = "20";
            if (comboBox1.Text == "名古屋") sKcode = "20";
            if (comboBox1.Text == "関東") sKcode = "30";

            //ここから本番
            Form110 d110 = new Form110();
            d110.progressBar0.Visible = true;
            d110.label1.Text = "番目を処理中...";
            d110.progressBar0.Minimum = 0;
            // Two phases: 1 for the row import, 2 for the totals pass.
            d110.progressBar0.Maximum = 2;
            d110.progressBar0.Value = 1;

            d110.label1.Text = "番目を処理中...";
            d110.progressBar1.Minimum = 0;
            // Every merged row is among the MCnt rows, so cnt0 never exceeds this maximum.
            d110.progressBar1.Maximum = MCnt;
            d110.progressBar1.Value = 0;
            d110.Show();

            try
            {
                //************************//
                MergeData.Columns.Add("Unit", typeof(string));
                // Fills the Unit column added just above with Code, Kojyo, Koji, Bink, Seihinno
                // and SChk joined into one string per row, the base of the grouping key.
                for (int i = 0; i < MergeData.Rows.Count; i++)
                {
                    string sCodeUnit = MergeData.Rows[i]["Code"].ToString();
                    string sKojyoUnit = MergeData.Rows[i]["Kojyo"].ToString();
                    string sKojiUnit = MergeData.Rows[i]["Koji"].ToString();
                    string sBinkUnit = MergeData.Rows[i]["Bink"].ToString();
                    string sSeihinnoUnit = MergeData.Rows[i]["Seihinno"].ToString();
                    string sSChkUnit = MergeData.Rows[i]["SChk"].ToString();
                    string sType = MergeData.Rows[i]["Type"].ToString();

                    MergeData.Rows[i]["Unit"] = sCodeUnit + sKojyoUnit + sKojiUnit + sBinkUnit + sSeihinnoUnit + sSChkUnit;
                }

                List<DataRow> MRows = MergeData.AsEnumerable().ToList();

                //************************//
                //いったんUnitを結合して、Distinct
                foreach (DataRow r in MRows)
                {
                    d110.progressBar1.Value = cnt0;
                    d110.label1.Text = (cnt0 + 1).ToString() + "/" + MCnt.ToString() + "番目を処理中...";
                    d110.Refresh();

                    //入力データから情報を取得する。
                    //受注情報
                    string sName = r["Oem"].ToString();     //showname
                    string G21 = r["G21"].ToString();       //開口枠フラグ

                    string susu = r["Su"].ToString();       // 数量
                    string bunki = r["Unit"].ToString();    // 分岐番号
                    string noki = r["NounyuYMD"].ToString();   //希望納期
                    // _Noki and _Ntime are form fields passed to Bui_Insert; a matching Type J row
                    // replaces them when a header is written.
                    _Noki = noki;
                    _Ntime = r["G21_NounyuTime"].ToString().Trim();   //希望納入時間

                    //変更工事情報
                    string fsen = r["SChk"].ToString();     //旧：先発、後発区分、新：変更工事情報

                    //現場情報
                    string sKojyo = r["Code"].ToString();  //工場コード
                    string sKoji = r["Koji"].ToString();    //工事№
                    string sID = r["ID"].ToString();        //ID No 
                    string sBink = r["Bink"].ToString();    //便No 2018/10/11

                    //工事件名 半角変換する
                    string BName = mstring.ZenToHan(r["BName"].ToString());

                    string DirNo = r["DirNo"].ToString();     // 直ネコ機番の追加

                    string Oya = r["Warifu"].ToString();    //明細用品番
                    string Brand = r["Seihinno"].ToString();

                    //↓印刷仕様ファイル用
                    string rWeight = "3600";
                    string rAtu = "";
                    string rHaba = "";
                    string rNaga = "";
                    string rShukn = "";
                    string rMeji = "77";

                    //入力データから生産ファイルUnit情報を作成する
                    string SChk = r["SChk"].ToString();
                    // Defaults in this block, such as weight 3600, joint 77 and susvar "12", stay
                    // in effect when no specification record matches.
                    string susvar = "12";

                    // Grouping key: the Unit string, SChk again, and the length of the Oem name.
                    // Example: Unit "U", SChk "10" and a six-character name give "U106".
                    string tankey = bunki + fsen + sName.Length.ToString();

                    //明細用データ（補完情報入力領域）
                    string sAnaIchil1 = "";
                    string sAnaIchil2 = "";
                    string sAnaIchiw1 = "";
                    string sAnaIchiw2 = "";
                    string sAnaIchiCnt = "0";
                    string sSyu = "";
                    string skrikt1 = "";
                    string skrikt2 = "";
                    string skrikt3 = "";
                    string skrikt4 = "";
                    string rimen = "0";

                    string syoyuu = ""; //製品指示区分(工事記号)
                    string pzip = "";
                    string pbasyo = "";
                    string PJigyo = "";
                    string Pshimai = "";
                    string sRimen = "0";
                    string Pkyozai = "";

                    // 加工専用レコード
                    var Rows99 = MslAllDt.AsEnumerable().Where(r0 => r0["oemwarifu"].ToString().Trim() == sName);
                    if (Rows99.Count() > 1)
                    {
                        Rows99 = MslAllDt.AsEnumerable().Where(r0 => r0["oemwarifu"].ToString().Trim() == sName && r0["syukkono"].ToString().Trim() == sKcode);
                        if (Rows99.Count() == 0)
                        {
                            Rows99 = MslAllDt.AsEnumerable().Where(r0 => r0["oemwarifu"].ToString().Trim() == sName);
                        }
                    }
                    // G21AllDt is searched only when MslAllDt has no match, by oemwarifu or
                    // warifu, again preferring sKcode and falling back to all matches.
                    if (Rows99.Count() == 0)
                    {
                        //G_Cat.Order_Idの鋼製クローラはDBから取得する。
                        Rows99 = G21AllDt.AsEnumerable().Where(r0 => r0["oemwarifu"].ToString().Trim() == sName || r0["warifu"].ToString().Trim() == sName);
                        Rows99 = G21AllDt.AsEnumerable().Where(r0 => (r0["oemwarifu"].ToString().Trim() == sName || r0["warifu"].ToString().Trim() == sName) && r0["syukkono"].ToString().Trim() == sKcode);
                        if (Rows99.Count() == 0)
                        {
                            Rows99 = G21AllDt.AsEnumerable().Where(r0 => r0["oemwarifu"].ToString().Trim() == sName || r0["warifu"].ToString().Trim() == sName);
                        }
                    }

                    // With several matches each pass overwrites the previous values, so the header
                    // takes the last record's values; the full set is used again for the details
                    // below.
                    foreach (DataRow Row in Rows99)
                    {
                        Oya = Row["warifu"].ToString();
                        Brand = Row["seihinno"].ToString();
                        rWeight = Row["lnyutonsei"].ToString();
                        rAtu = Row["atu"].ToString();
                        rHaba = Row["haba1"].ToString();
                        rNaga = Row["naga1"].ToString();
                        rShukn = Row["shukn"].ToString();
                        rMeji = Row["meji"].ToString();
                        susvar = Row["bukenno"].ToString();
                        sAnaIchil1 = Row["anaichil1"].ToString();
                        sAnaIchil2 = Row["anaichil2"].ToString();
                        sAnaIchiw1 = Row["anaichiw1"].ToString();
                        sAnaIchiw2 = Row["anaichiw2"].ToString();
                        sAnaIchiCnt = "0";
                        sSyu = "";
                        skrikt1 = Row["kriktyp1"].ToString();
                        skrikt2 = Row["kriktyp2"].ToString();
                        skrikt3 = Row["kriktyp3"].ToString();
                        skrikt4 = Row["kriktyp4"].ToString();
                        rimen = Row["rimenkako"].ToString();

                        //切欠加工ありの場合はUnitを分ける
                        string sKrik = skrikt1 + skrikt2 + skrikt3 + skrikt4;
                        // More than two non-blank characters across the four cut types marks cut
                        // work. Each such record appends "1" to tankey, so these rows form groups
                        // apart from uncut rows.
                        if (sKrik.Trim().Length > 2)
                        {
                            sRimen = "1";
                            tankey += sRimen;
                        }
                        else
                        {
                            sRimen = "0";
                        }
                    }

                    //Unitが前レコードと異なる場合にセットする
                    if (sTKUnit == "")
                    {
                        // Seeds the previous key on the first row. cnt starts at 0, so the first
                        // row always writes a header.
                        sTKUnit = tankey;
                    }
                    // A new header starts when the key or the delivery date differs from the
                    // previous row; only adjacent rows can share a header.
                    if (tankey != sTKUnit)
                    {
                        cnt = 0;
                    }
                    if (noki != chkNoki)
                    {
                        cnt = 0;
                    }

                    if (tankey.Length > 0 && (msystem.HasString(tankey, "★") || msystem.HasString(tankey, "特")))
                    {
                        cnt1 = 1;
                    }
                    else
                    {
                        cnt1 = 0;
                    }

                    // Zero or non-numeric thickness, width and length fall back to 100.
                    if (msystem.IsNumeric(rAtu) == 0) rAtu = "100";
                    if (msystem.IsNumeric(rHaba) == 0) rHaba = "100";
                    if (msystem.IsNumeric(rNaga) == 0) rNaga = "100";

                    if (cnt == 0)
                    {
                        // Type J rows with the same Koji and Bink supply delivery date, time, zip
                        // and place; when there are several, the last one wins.
                        var Rows2 = dt2.AsEnumerable().Where(r0 => r0["Koji"].ToString().Trim() == sKoji && r0["Bink"].ToString().Trim() == sBink);
                        pzip = "";
                        pbasyo = "";
                        PJigyo = "";
                        Pshimai = "";
                        foreach (DataRow dr0 in Rows2)
                        {
                            _Noki = dr0["NounyuYMD"].ToString().Trim();
                            _Ntime = dr0["G21_NounyuTime"].ToString().Trim();

                            pzip = dr0["Zip"].ToString().Trim();
                            pbasyo = dr0["Basyo"].ToString().Trim();
                        }

                        //納入場所情報2023/03/06
                        var Rows3 = EtpDt.AsEnumerable().Where(r0 => r0["code"].ToString().Trim() == sKojyo && r0["id"].ToString().Trim() == sID);
                        if (pzip == "")
                        {
                            foreach (DataRow dr0 in Rows3)
                            {
                                pzip = dr0["yubin"].ToString().Trim();
                                pbasyo = dr0["basyo"].ToString().Trim();
                                PJigyo = dr0["jigyo"].ToString().Trim();
                            }
                        }
                        else
                        {
                            foreach (DataRow dr0 in Rows3)
                            {
                                PJigyo = dr0["jigyo"].ToString().Trim();
                            }
                        }

                        // The ID is built from the row sequence number, not from the header count.
                        newID.Add(msystem.BRIRIMEX_ID(-12, cnt0 + 1));    //連番目
                        // InCount here equals the index of the ID just added.
                        sSkey = newID[InCount];

                        string oyas = Oya;
                        // Default instruction text is the plant code plus ID; the branches below
                        // may replace it or clear it.
                        syoyuu = sKojyo + sID;

                        if (BName.Trim().Equals(""))
                        {
                            // Plant 340 with ID G5 and no building name is handled as a direct
                            // delivery, with the instruction text left blank.
                            if (sKojyo.Equals("340") && sID.Equals("G5"))
                            {
                                BName = "PH  直納"; //直納のとき
                                syoyuu = ""; //製品指示区分(工事記号)を印字しない
                                Pshimai = "N 住直納";
                            }
                        }

                        // For plants 310 and 330 the instruction text is built from SChk markers
                        // and Koji. Example: SChk containing "_Y" and "_S" with Koji "K12" gives
                        // "●雪▲HS K12", and Pshimai gives "雪HS K12". When both _Y and _N appear, _N
                        // wins because it is checked later.
                        if (sKojyo.Equals("310") || sKojyo.Equals("330"))   //鋼製クローラ（名古屋はブノ等）はヘッダ項目を旧使用に戻す。2023/10/26
                        {
                            // ID GK keeps BName as read.
                            if (sID.Equals("GK"))
                            {
                            }
                            else if (sID.Equals("G5"))
                            {
                                BName = "(湖東)";
                                if (G21.Equals("1"))
                                {
                                    BName = "特注(湖東)";
                                    susvar = "10";
                                    if (Brand.Trim().Equals("")) Brand = "0001";
                                }
                            }

                            string pfsen = "";
                            string pu = "";
                            string syou = "HS " + sKoji;
                            if (msystem.HasString(SChk, "_Y"))
                            {
                                pfsen = "●雪";
                            }
                            if (msystem.HasString(SChk, "_N"))
                            {
                                pfsen = "斜";
                            }
                            if (msystem.HasString(SChk, "_S"))
                            {
                                pu = "▲";
                            }
                            syoyuu = pfsen + pu + syou;
                            Pshimai = syoyuu.Replace("▲", "").Replace("●", "");
                        }
                        // Half-width and full-width spaces are removed before the Bink number is
                        // appended, so "AB C" with Bink "2" becomes "ABC2".
                        BName = BName.Replace(" ", "").Replace("　", "") + sBink;

                        // Cut-work suffix: "P05" in the first cut type marks a diagonal cut, and
                        // anything else marks a notch.
                        if (sRimen.Equals("1"))
                        {
                            if (msystem.HasString(skrikt1, "P05"))
                            {
                                BName = BName + "斜め切断";
                            }
                            else
                            {
                                BName = BName + "切欠";
                            }
                        }

                        //BT製造所は減らす必要がる。2022/12/09
                        double Brandn = msystem.IsNumeric(Brand);
                        // Product numbers 1005 to 1008 inclusive get the high-density suffix.
                        if (Brandn >= 1005 && Brandn <= 1008)
                        {
                            BName = BName + "(高密)";
                        }

                        // Koji longer than four characters gives Pkyozai its second to fifth
                        // characters, so "A1234B" gives "1234"; a shorter Koji leaves it blank.
                        if (sKoji.Length > 4)
                        {
                            Pkyozai = sKoji.Substring(1, 4);
                        }

                        // _SWeight is a form field and is replaced only by a nonzero numeric
                        // weight; otherwise the previous header's weight carries over.
                        if (msystem.IsNumeric(rWeight) != 0) _SWeight = rWeight;    //比重
                        data.Bui_Insert(0, sSkey, _Shouhinno, Brand, rAtu, oyas, _SWeight, "0", "0", _Noki, _Ntime, "104", syoyuu, susvar, "", sBink, sKoji, "", "", Pkyozai, BName, pzip, pbasyo, "", Pshimai, PJigyo, DirNo, "");  //製品仕様テーブル,'104=鋼製クローラ

                        InCount++;
                    }

                    //明細データのセット
                    string[] skrikt = new string[11];
                    // Eleven detail values in a fixed order (four hole positions, hole count, four
                    // cut types, the rimen flag and the weight), handed to Dtl_Set as one array.
                    skrikt[0] = sAnaIchil1;
                    skrikt[1] = sAnaIchil2;
                    skrikt[2] = sAnaIchiw1;
                    skrikt[3] = sAnaIchiw2;
                    skrikt[4] = sAnaIchiCnt;
                    skrikt[5] = skrikt1;
                    skrikt[6] = skrikt2;
                    skrikt[7] = skrikt3;
                    skrikt[8] = skrikt4;
                    skrikt[9] = rimen;
                    skrikt[10] = rWeight;

                    // For G21 "1" rows that still have no part number, the Oem name is used as the
                    // part number.
                    if (G21.Equals("1"))
                    {
                        if (Oya.Trim().Equals(""))
                        {
                            Oya = sName;
                        }
                    }
                    
                    // One (seihinno, warifu) pair for each matched specification record, in the
                    // same order the header loop saw them.
                    var Rows31 = Rows99.AsEnumerable().Select(r0 => new l<string, string>(r0["seihinno"].ToString(), r0["warifu"].ToString())).ToList();
                    // When several specification records match, each one gets its own detail. Each
                    // record with a different brand gets a new header, and a header this row has
                    // just written is deleted before the first replacement. A header shared with
                    // earlier rows stays.
                    if (Rows31.Count > 1)
                    {
                        // i offsets the sequence number of replacement IDs. Brand is updated on
                        // each change, so consecutive records with the same product number share
                        // one header.
                        int i = 0;
                        foreach (l<string, string> x in Rows31)
                        {
                            string Oya1 = x.warifu.ToString();
                            if (Brand != x.sCode.ToString()) // newIDを作成し直す。
                            {
                                if (i == 0 && cnt == 0)
                                {
                                    data.Bui_Delete(sSkey);
                                    newID.RemoveAt(--InCount);
                                }
                                Brand = x.sCode.ToString();
                                // Replacement IDs are offset by the record index; BRIRIMEX_ID never
                                // reissues an ID, so they do not meet those of later rows.
                                newID.Add(msystem.BRIRIMEX_ID(-12, cnt0 + i + 1));    //連番目
                                sSkey = newID[InCount];

                                data.Bui_Insert(0, sSkey, _Shouhinno, Brand, rAtu, Oya1, _SWeight, "0", "0", _Noki, _Ntime, "104", syoyuu, susvar, "", sBink, sKoji, "", "", Pkyozai, BName, pzip, pbasyo, "", Pshimai, PJigyo, DirNo, "");  //製品仕様テーブル,'104=鋼製クローラ
                                InCount++;
                            }
                            // Every record gets a detail under the current sSkey with its own
                            // warifu, while size, weight and cut values are those of the last
                            // record.
                            data.Dtl_Set(sSkey, susu, Oya1, rAtu, rHaba, rNaga, rMeji, sName, fsen, "", rShukn, "", "", "", "", "", "", skrikt);
                            i++;
                        }
                    }
                    else
                    {
                        // With one matching record or none, the detail uses Oya, which is the
                        // record's warifu, the row's Warifu or the Oem name, as set above.
                        data.Dtl_Set(sSkey, susu, Oya, rAtu, rHaba, rNaga, rMeji, sName, fsen, "", rShukn, "", "", "", "", "", "", skrikt);
                    }

                    // Keeps this row's key and date for the next row's comparison.
                    sTKUnit = tankey;
                    chkNoki = noki;

                    // Later rows with the same key and date attach to the header just written.
                    cnt++;
                    cnt0++;
                }

                //ここで合計数や合計面積、体積を計算する。
                d110.progressBar0.Value = 2;
                // Second pass, one iteration per header in newID: Dtl_Table is called for that
                // header before GokeiM3M2 computes its totals.
                for (int i = 0; i < InCount; i++)
                {
                    d110.label1.Text = (i + 1).ToString() + "/" + InCount.ToString() + "番目の合計数量を計算中...";
                    d110.Refresh();

                    data.Dtl_Table(newID[i], "", "", null);
                    data.GokeiM3M2(1);
                }

                d110.Close();

                // InData is set and the form disposed only when both passes finish; an exception
                // skips both.
                pointer.InData = 1; //取り込み完了

                Dispose();
            }
            catch (Exception ex)
            {
                // On any exception the progress window closes and the message is shown; headers
                // and details already written are not removed here.
                d110.Close();
                MessageBox.Show(ex.Message, "エラー");
            }
        }

        #endregion

        #region コントロールイベント メソッド
        #endregion
    }
}
