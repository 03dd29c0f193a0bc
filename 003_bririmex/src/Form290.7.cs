/*
 * Turns pasted spreadsheet text, or the sheets of a workbook, into order slips held by the `data`
 * object. Each path gathers item rows and then groups them into slips: Bui_Insert opens a slip,
 * Dtl_Set adds one detail line to it, and Dtl_Table and GokeiM3M2 finish it off. Cel_LPaste reads
 * tab-separated clipboard text in two layouts into a table, which Cel_List turns into slips.
 * Tortemex_LPaste reads tab- or comma-separated text, writes and opens a Shift_JIS CSV summary,
 * and passes its table to Tortemex_List. Selrozo_List builds slips directly from DTL blocks in a
 * table, and Selrozo_List2 does so for each worksheet. The paste methods set pointer.InData to 1
 * and dispose the form once slips have been made.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using Spire.Xls;
using mtool;

namespace bririmex
{
    public partial class Form290 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Parses the clipboard into dt04 and, if the user confirms, makes slips from it. flg2
        /// picks the layout: 0 for ST_ marker lines with one item per row, and 1 for ■ section
        /// lines with one quantity column per label. Each line is split on tabs only.
        /// </summary>
        private void Cel_LPaste()
        {
            // GetText gives an empty string when the clipboard holds no text. The loop then never
            // runs, dt04 stays empty and no dialog is shown.
            string s01 = System.Windows.Forms.Clipboard.GetText();
            System.IO.StringReader rd01 = new System.IO.StringReader(s01);

            char[] chs01 = { '\t' };        // 文字列の区切りキャラクタ

            int cnt01 = 1;
            // Counts hardware lines. Reading DF-8 sets it to 100, so the next two hardware lines
            // are replaced by D0115 and A0101.
            int cnt02 = 0;
            // Holds the column labels taken from the ① header row, with 18 slots. Once s[0] is
            // filled, the header is never read again in this paste.
            string[] s = new string[] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
            string shin = "";   // 品名
            string unit = "";   // 単位
            string type = "";   // 種別
            string shm = "";    // 読込行
            // Running sum of the quantities of every 4-character hardware code read so far, DF-08
            // included. D0115 takes its quantity from this sum.
            double dcmWth = 0;
            string Wth = "100"; // 幅
            string Hgt = "100"; // 高さ
            string Log = "100"; // 長さ
            int flg = 0;
            int flg2 = 0;
            // Quantity of the current line. A row is added only when it is non-zero, and it is
            // reset at the end of each line.
            double dcm03 = 0;
            //--------------------------

            _Noki = string.Format("{0:yyyyMMdd}",DateTime.Now.AddDays(14));
            // Every row gets Ndate = _Noki, which the line above sets to today plus 14 days as
            // yyyyMMdd. Cel_List later groups these rows by Unit, one slip per Unit.
            DataTable dt04 = new DataTable();
            dt04.Columns.Add("Name", typeof(string));
            dt04.Columns.Add("Su", typeof(string));
            dt04.Columns.Add("Unit", typeof(string));
            dt04.Columns.Add("Ndate", typeof(string));
            dt04.Columns.Add("Atsu", typeof(string));
            dt04.Columns.Add("Haba", typeof(string));
            dt04.Columns.Add("Naga", typeof(string));

            //--  読み込んだシートを表示する  --
            while (rd01.Peek() > -1)
            {

                // Only Wth is reset for each line, so an 80 or 120 width never carries over. Hgt
                // and Log keep their last values until a line sets them again.
                Wth = "100";
                shm = rd01.ReadLine();
                string[] sArray = shm.Split(chs01);

                // A line without a tab does nothing here except reset dcm03 at the end of the
                // loop.
                if (sArray.Length > 1)
                {
                    if (msystem.HasString(shm, "END_K120"))
                    {
                        flg = 1;
                    }
                    if (msystem.HasString(shm, "現場名"))
                    {
                        // If the second cell is empty, both the name and the mode stay unchanged.
                        if (sArray[1] != "")
                        {
                            // The site name is taken from the second cell in both branches. Only a
                            // third cell other than "現場名", or none, switches flg2 on. Once set, it
                            // stays on for the rest of the paste.
                            if (sArray.Length > 2 && sArray[2] == "現場名")
                            {
                                data.Buken.Torikomimei = sArray[1].Replace(" ", "");
                                BName.Text = sArray[1].Replace(" ", "");
                            }
                            else
                            {
                                flg2 = 1;
                                data.Buken.Torikomimei = sArray[1].Replace(" ", "");
                                BName.Text = sArray[1].Replace(" ", "");
                            }
                        }
                    }
                    if (msystem.HasString(shm, "建築地"))
                    {
                        data.Buken.TorikomiTodoufuken = "変更";
                        data.Buken.TorikomiBasyo = sArray[1].Replace(" ", "");
                    }
                    // First layout: ST_ lines set type, keyword lines set unit, and item lines
                    // that follow under a non-empty unit become rows.
                    if (flg2 == 0)    // falseのとき
                    {
                        if (msystem.HasString(shm, "ST_"))
                        {
                            // ST_BKN and ST_KANA keep the previous type, but it still goes through
                            // the replacements. Examples: "ST_RG" becomes "RG" and then "R";
                            // "ST_HT" becomes "HT" and then "F".
                            if (sArray[0] != "ST_BKN" && sArray[0] != "ST_KANA")
                            {
                                type = sArray[0].Replace("ST_", "");
                            }
                            type = type.Replace("FH", "F");
                            type = type.Replace("FG", "F");
                            type = type.Replace("RH", "R");
                            type = type.Replace("RG", "R");
                            type = type.Replace("HT", "F");
                        }
                        // The keyword checks run in order, so the last keyword found on a line
                        // wins. Unit then stays in force on the following lines until another
                        // keyword line appears.
                        if (msystem.HasString(shm, "取付金物"))
                        {
                            unit = "金物";
                        }
                        if (msystem.HasString(shm, "一般"))
                        {
                            unit = type;
                        }
                        if (msystem.HasString(shm, "落し込"))
                        {
                            unit = type;
                        }
                        if (msystem.HasString(shm, "特寸"))
                        {
                            unit = type;
                        }
                        if (msystem.HasString(shm, "階段踊場"))
                        {
                            unit = type;
                        }
                        if (msystem.HasString(shm, "屋上点検口"))
                        {
                            unit = type;
                        }
                        if (msystem.HasString(shm, "勾配根太"))
                        {
                            unit = type;
                        }

                        // Item lines read before any keyword line leave unit empty and are
                        // ignored.
                        if (unit != "")
                        {

                            // Item rows need at least five cells, because a panel row takes its
                            // quantity from cell 4.
                            if (sArray.Length > 4)
                            {
                                // --------------------金物--------------------
                                if (unit == "金物")
                                {
                                    // クリオンライトの時 .up
                                    if (msystem.Hankaku(sArray[0].ToUpper()) == "ｸﾘｵﾝﾗｲﾄ")
                                    {
                                        // This row is emitted with fixed sizes and with the
                                        // quantity copied as text from cell 1, with no numeric
                                        // check. Its ﾌﾞﾛｯｸ unit gives it a separate slip in
                                        // Cel_List.
                                        DataRow dr02 = dt04.NewRow();
                                        dr02["Name"] = "W0703";
                                        dr02["Su"] = sArray[1];
                                        dr02["Unit"] = "ﾌﾞﾛｯｸ";
                                        dr02["Ndate"] = _Noki;
                                        dr02["Atsu"] = "50";
                                        dr02["Haba"] = "600";
                                        dr02["Naga"] = "95";
                                        dt04.Rows.Add(dr02);
                                    }
                                    // Any 4-character code counts here, not only DF codes. DF-4,
                                    // DF-6 and DF-8 are padded to two digits, and every such
                                    // quantity is added to dcmWth.
                                    if (sArray[0].Length == 4)
                                    {
                                        if (msystem.Hankaku(sArray[0].ToUpper()) == "DF-4") sArray[0] = "DF-04";
                                        if (msystem.Hankaku(sArray[0].ToUpper()) == "DF-6") sArray[0] = "DF-06";
                                        if (msystem.Hankaku(sArray[0].ToUpper()) == "DF-8")
                                        {
                                            sArray[0] = "DF-08";
                                            cnt02 = 100;
                                        }
                                        shin = msystem.Hankaku(sArray[0].ToUpper());
                                        dcm03 = msystem.IsNumeric(sArray[1]);
                                        Hgt = "0";
                                        Log = "0";
                                        dcmWth = dcmWth + dcm03;
                                    }
                                    // The line after DF-8 becomes D0115 with quantity dcmWth + 5,
                                    // overriding whatever that line set. Example: DF-04 10, DF-06
                                    // 20 and DF-08 30 give 60, so D0115 gets 65.
                                    if (cnt02 == 101)
                                    {
                                        if (dcmWth != 0)
                                        {
                                            shin = "D0115";
                                            dcm03 = dcmWth + 5;
                                            Hgt = "0";
                                            Log = "0";
                                        }
                                    }
                                    // The second line after DF-8 becomes A0101 with quantity 1.
                                    // Unit changes to ﾊﾟｳﾀﾞｰ, so later lines skip this hardware
                                    // block until a keyword line sets unit again.
                                    if (cnt02 == 102)
                                    {
                                        shin = "A0101";
                                        dcm03 = 1;
                                        Hgt = "0";
                                        Log = "0";
                                        unit = "ﾊﾟｳﾀﾞｰ";
                                    }
                                    // Every hardware line with five or more cells advances the
                                    // counter, so only the two lines right after DF-8 are
                                    // replaced.
                                    cnt02 = cnt02 + 1;
                                }
                                // ----------------------------------------
                                if (sArray[1].Length == 5)
                                {
                                    if (sArray[1].Substring(0, 1) == "N" || sArray[1].Substring(0, 1) == "R")
                                    {
                                        if (sArray[1].Substring(0, 1) == "R")
                                        {
                                            Wth = "80";
                                        }
                                        if (type == "K120")
                                        {
                                            Wth = "120";
                                        }
                                        shin = msystem.Hankaku(sArray[1].ToUpper());
                                        dcm03 = msystem.IsNumeric(sArray[4]);
                                        Hgt = msystem.IsNumeric(sArray[2]).ToString();
                                        Log = msystem.IsNumeric(sArray[3]).ToString();
                                    }
                                }
                            }
                        }

                        // Adds one row for any non-zero quantity on this line, hardware or panel,
                        // using the current Wth, Hgt and Log. Any row with the ﾊﾟｳﾀﾞｰ unit is
                        // forced to quantity 1.
                        if (dcm03 != 0)
                        {
                            if (unit == "ﾊﾟｳﾀﾞｰ")
                            {
                                dcm03 = 1;
                            }
                            DataRow dr = dt04.NewRow();
                            dr["Name"] = shin;
                            dr["Su"] = dcm03.ToString();
                            dr["Unit"] = unit;
                            dr["Ndate"] = _Noki;
                            dr["Atsu"] = Wth;
                            dr["Haba"] = Hgt;
                            dr["Naga"] = Log;
                            dt04.Rows.Add(dr);
                        }
                    }
                    #region flg2=1の場合
                    // Second layout: ■ section lines and (100mm)/(120mm) set type, and a ① row
                    // gives column labels. Each item line holds its name in cell 0, height in cell
                    // 1, length in cell 2 and quantities under the label columns.
                    if (flg2 == 1)    // 半間・小間検索
                    {
                        if (msystem.HasString(shm, "取付金物"))
                        {
                            unit = "金物";
                        }
                        //店舗ビル用
                        if (msystem.HasString(shm, "■２階本体") || msystem.HasString(shm, "■2階本体"))
                        {
                            // Floor digits are matched in both full-width and half-width forms.
                            // These section lines set only type; unit comes from the keyword
                            // checks below.
                            type = "2F";
                        }
                        if (msystem.HasString(shm, "■２階通路") || msystem.HasString(shm, "■2階通路"))
                        {
                            type = "2F";
                        }
                        if (msystem.HasString(shm, "■３階本体") || msystem.HasString(shm, "■3階本体"))
                        {
                            type = "3F";
                        }
                        if (msystem.HasString(shm, "■３階通路") || msystem.HasString(shm, "■3階通路"))
                        {
                            type = "3F";
                        }
                        if (msystem.HasString(shm, "■Ｒ階本体") || msystem.HasString(shm, "■R階本体"))
                        {
                            type = "R";
                        }
                        if (msystem.HasString(shm, "■Ｒ階屋根") || msystem.HasString(shm, "■R階屋根"))
                        {
                            type = "R";
                        }

                        if (msystem.HasString(shm, "■屋根パネ") || msystem.HasString(shm, "■屋根ﾊﾟﾈ"))
                        {
                            type = "Y";
                        }

                        //共同住宅用
                        if (msystem.HasString(shm, "■本体通路"))
                        {
                            type = "HT";
                        }
                        // These checks come after the ■ ones, so they override them on the same
                        // line. K120 later sets the width to 120.
                        if (msystem.HasString(shm, "(100mm)"))
                        {
                            type = "K100";
                        }
                        if (msystem.HasString(shm, "(120mm)"))
                        {
                            type = "K120";
                        }

                        //特殊寸
                        if (msystem.HasString(shm, "一般")) {
                            unit = type;
                        }
                        if (msystem.HasString(shm, "落し込")) {
                            unit = type;
                        }
                        if (msystem.HasString(shm, "特寸")) {
                            unit = type;
                        }
                        if (msystem.HasString(shm, "階段踊場")) {
                            unit = type;
                        }
                        if (msystem.HasString(shm, "屋上点検口")) {
                            unit = type;
                        }
                        if (msystem.HasString(shm, "勾配根太")) {
                            unit = type;
                        }
                        //--------------------------店舗ビル用--------------------------
                        if (msystem.HasString(shm, "①") && s[0] == "")    // ①から②の場所を認識（発見したらシートをデータにして格納）（半間と小間が別のパターンの時）
                        {
                            // i2F is the index of "①", and iRF is one before the first empty cell.
                            // The scan stops at that empty cell, so a ① after it is not found.
                            // Example: cells a, b, c, ①, ②, ③, "" give i2F 3, iRF 5, and s = ①, ②,
                            // ③.
                            for (int i = 0; i < sArray.Length; i++)
                            {
                                if (sArray[i] == "①") i2F = i;
                                if (sArray[i] == "")
                                {
                                    iRF = i -1;
                                    break;
                                }
                            }
                            // With no empty cell, iRF keeps its earlier value. If that value, or
                            // the one just found, is 0, the last cell is used instead.
                            if (iRF == 0) iRF = sArray.Length - 1;
                            if (s[0] == "")    // sArray[i2F] ~ sArray[iRF]を1次元配列ｓに格納 (半間と小間が別のパターンの時)
                            {
                                // If the empty cell came before ①, nothing is copied. s[0] then
                                // stays empty, so a later ① line is tried again.
                                if (i2F <= iRF)
                                {
                                    for (int i = 0; (i <= iRF - i2F); i++)
                                    {
                                        s[i] = sArray[i2F + i];
                                    }
                                }
                            }
                        }
                        //-------------------------------------------------------------
                        // --------------------金物--------------------
                        if (unit == "金物")
                        {
                            // クリオンライトの時 .up
                            if (msystem.Hankaku(sArray[0].ToUpper()) == "ｸﾘｵﾝﾗｲﾄ")
                            {
                                DataRow dr02 = dt04.NewRow();
                                dr02["Name"] = "W0703";
                                dr02["Su"] = sArray[1];
                                dr02["Unit"] = "ﾌﾞﾛｯｸ";
                                dr02["Ndate"] = _Noki;
                                dr02["Atsu"] = "50";
                                dr02["Haba"] = "600";
                                dr02["Naga"] = "95";
                                dt04.Rows.Add(dr02);
                            }
                            // Works the same way as in the first layout. cnt02 and dcmWth are
                            // shared by both layouts within one paste.
                            if (sArray[0].Length == 4)
                            {
                                if (msystem.Hankaku(sArray[0].ToUpper()) == "DF-4") sArray[0] = "DF-04";
                                if (msystem.Hankaku(sArray[0].ToUpper()) == "DF-6") sArray[0] = "DF-06";
                                if (msystem.Hankaku(sArray[0].ToUpper()) == "DF-8")
                                {
                                    sArray[0] = "DF-08";
                                    cnt02 = 100;
                                }
                                shin = msystem.Hankaku(sArray[0].ToUpper());
                                dcm03 = msystem.IsNumeric(sArray[1]);
                                Hgt = "0";
                                Log = "0";
                                dcmWth = dcmWth + dcm03;
                            }
                            if (cnt02 == 101)
                            {
                                if (dcmWth != 0)
                                {
                                    shin = "D0115";
                                    dcm03 = dcmWth + 5;
                                    Hgt = "0";
                                    Log = "0";
                                }
                            }
                            if (cnt02 == 102)
                            {
                                shin = "A0101";
                                dcm03 = 1;
                                Hgt = "0";
                                Log = "0";
                                unit = "ﾊﾟｳﾀﾞｰ";
                            }
                            cnt02 = cnt02 + 1;
                        }
                        // ----------------------------------------
                        if (dcm03 != 0)
                        {
                            // Adds a hardware row the same way as in the first layout. In this
                            // layout, quantities set by the column loop below are not emitted
                            // here.
                            if (unit == "ﾊﾟｳﾀﾞｰ")
                            {
                                dcm03 = 1;
                            }
                            DataRow dr = dt04.NewRow();
                            dr["Name"] = shin;
                            dr["Su"] = dcm03.ToString();
                            dr["Unit"] = unit;
                            dr["Ndate"] = _Noki;
                            dr["Atsu"] = Wth;
                            dr["Haba"] = Hgt;
                            dr["Naga"] = Log;
                            dt04.Rows.Add(dr);
                        }
                        //店舗ビル用
                        // A short line (e.g. a section header) is read only as far as its cells go.
                        for (int j = 0; (j <= iRF - i2F) && i2F + j < sArray.Length && sArray.Length > 2; j++)  // i2Fから2つのアイテムを取得して2次元配列に格納(半間と小間が別のパターンの時)
                        {
                            // Reads the quantity from label column i2F + j. Example: 2 under ① and
                            // 4 under ③ give two rows with the same name and sizes, and units
                            // "①"+unit and "③"+unit. A cell that IsNumeric reads as 0 adds no row.
                            cnt01 = i2F + j;
                            dcm03 = msystem.IsNumeric(msystem.Hankaku(sArray[cnt01]));    // dcm03: 数量
                            shin = msystem.Hankaku(sArray[0].ToUpper());       // 品名
                            Hgt = msystem.IsNumeric(sArray[1]).ToString();                // 高さ
                            Log = msystem.IsNumeric(sArray[2]).ToString();                // 長さ
                            if (dcm03 != 0 && shin != "")
                            {
                                // Here the R test uses cell 0, the item name. The width set for
                                // one column stays for the rest of this line.
                                if (sArray[0].Substring(0, 1) == "R")
                                {
                                    Wth = "80";
                                }
                                if (type == "K120")
                                {
                                    Wth = "120";
                                }
                                DataRow dr = dt04.NewRow();
                                dr["Name"] = shin;
                                dr["Su"] = dcm03.ToString();
                                // The label prefix makes each column a separate Unit, so Cel_List
                                // puts each label and type pair into its own slip.
                                dr["Unit"] = s[j] + unit;
                                dr["Ndate"] = _Noki;
                                dr["Atsu"] = Wth;
                                dr["Haba"] = Hgt;
                                dr["Naga"] = Log;
                                
                                dt04.Rows.Add(dr);
                            }
                        }
                        //------
                    }
                    #endregion flg2=1の場合
                }
                // Prevents a quantity from carrying over to the next line. The column loop may
                // leave the last column's value here.
                dcm03 = 0;
            }
            // If no rows were found, or the user answers No, nothing is created and the form stays
            // open. Yes creates the slips with flg 1, so each slip takes its date from its rows.
            if (dt04.Rows.Count > 0)
            {
                if (MessageBox.Show("注文書を作成しますか？\n\nキャンセル＆取り消しは出来ません", "注文書作成の確認", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    Cel_List(dt04, 1);

                    pointer.InData = 1;
                    this.Dispose();
                }
            }
        }

        // --------------------- List作成
        private void Cel_List(DataTable dt, int flg)
        {

            // unit and unit2 hold the previous row's Unit and Ndate. cnt02 starts at 0, so the
            // first row always opens a slip.
            string unit = "";
            string unit2 = "";
            // dennoNo holds one slip per row at most.
            string[] dennoNo = new string[dt.Rows.Count];
            string arg_ID = "";
            int ii = 0;
            // Number of rows already in the current slip. Zero means the next row opens a new
            // slip.
            int cnt02 = 0;
            int number = 0;

            // Progress window: progressBar0 shows the phase (1 while listing, 2 while totalling)
            // and progressBar1 shows the row.
            Form110 f = new Form110();

            f.progressBar0.Visible = true;
            f.label1.Text = "番目を処理中...";
            f.progressBar0.Minimum = 0;
            f.progressBar0.Maximum = 2;
            f.progressBar0.Value = 1;
            f.label1.Text = "番目を処理中...";
            f.progressBar1.Minimum = 0;
            f.progressBar1.Maximum = dt.Rows.Count;
            f.progressBar1.Value = 0;
            f.Show();



            //---Rowを単位順に並び替える
            DataRow[] rows = dt.Select("", "Unit");

            // Select with an empty filter sorts all rows by Unit, so rows sharing a Unit are
            // adjacent. Example: units A, A, B give two slips, so ii is 2.
            foreach (DataRow row in rows)
            {
                f.progressBar1.Value = number;
                f.label1.Text = (number+1).ToString() + "/" + dt.Rows.Count.ToString() + "番目を処理中...";
                f.Refresh();
                string Name = row["Name"].ToString();
                string Su = row["Su"].ToString();
                string Unit = row["Unit"].ToString();
                string Ndate = row["Ndate"].ToString();
                string Atsu = row["Atsu"].ToString();
                string Haba = row["Haba"].ToString();
                string Naga = row["Naga"].ToString();
                //---

                if (unit == "") unit = Unit;
                if (Unit != unit) cnt02 = 0;
                if (Ndate != unit2) cnt02 = 0;
                if (flg == 1) _Noki = Ndate;

                if (cnt02 == 0)
                {
                    // The weight depends on the first row of the slip: names starting with R get
                    // 1000 and all others 3600. Later rows in the same slip do not change it.
                    if (Name.Substring(0, 1) == "R")
                    {
                        _SWeight = "1000";
                    }
                    else
                    {
                        _SWeight = "3600";
                    }
                    // The ID is built from the row's position (number + 1), so each slip gets a
                    // different argument.
                    dennoNo[ii] = msystem.BRIRIMEX_ID(-12, (number + 1));
                    arg_ID = dennoNo[ii];
                    // Hardware (2210), powder (2200) and block (0101, with Atsu) slips use kind 6
                    // and "12". All other units use kind 0 with code 0001, Atsu, Name, the weight
                    // and "10".
                    if (Unit == "金物")
                    {
                        data.Bui_Insert(6, arg_ID, _Shouhinno, "2210", "0", "", "", "0", "0", _Noki, _Ntime,
                                    "104", Unit, "12", "", "", "", "", "", "", "", "", "", "", "", "", "", "");

                    }
                    else if (Unit == "ﾊﾟｳﾀﾞｰ")
                    {
                        data.Bui_Insert(6, arg_ID, _Shouhinno, "2200", "0", "", "", "0", "0", _Noki, _Ntime,
                                    "104", Unit, "12", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                    }
                    else if (Unit == "ﾌﾞﾛｯｸ")
                    {
                        data.Bui_Insert(6, arg_ID, _Shouhinno, "0101", Atsu, "", "", "0", "0", _Noki, _Ntime,
                                    "104", Unit, "12", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                    }
                    else
                    {
                        data.Bui_Insert(0, arg_ID, _Shouhinno, "0001", Atsu, Name, _SWeight, "0", "0", _Noki, _Ntime,
                                    "104", Unit, "10", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                    }
                    ii++;
                }
                // A one-slot array that is left empty here and passed to Dtl_Set.
                string[] Hensu = new string[1];
                // Hardware and powder details carry the name and quantity with zero sizes. Block
                // and panel details carry Atsu, Haba, Naga and "77"; panel details leave the
                // second name empty and pass "01".
                if (Unit == "金物")
                {
                    data.Dtl_Set(arg_ID, Su, Name, "0", "0", "0", "", Name, "", "", "", "", "",
                     "", "", "", "", Hensu);
                }
                else if (Unit == "ﾊﾟｳﾀﾞｰ")
                {
                    data.Dtl_Set(arg_ID, Su, Name, "0", "0", "0", "", Name, "", "", "", "", "",
                     "", "", "", "", Hensu);
                }
                else if (Unit == "ﾌﾞﾛｯｸ")
                {
                    data.Dtl_Set(arg_ID, Su, Name, Atsu, Haba, Naga, "77", Name, "","", "", "", "",
                     "", "", "", "", Hensu);
                }
                else
                {
                    data.Dtl_Set(arg_ID, Su, Name, Atsu, Haba, Naga, "77", "", "", "01",
                        "", "", "", "", "", "", "", Hensu);

                }
                unit = Unit;
                unit2 = Ndate;
                cnt02 = cnt02 + 1;
                number = number + 1;
            }
            f.progressBar0.Value = 2;
            // ii counts the slips opened above, so totals are computed once per slip.
            for (int i = 0; i < ii; i++)
            {
                f.label1.Text = (i + 1).ToString() + "/" + ii.ToString() + "番目の合計数量を計算中...";
                f.Refresh();
                data.GokeiM3M2(2);
            }
            f.Close();
        }

        // MMMMMMMMMMMMMMMMMMMMMMMMMM MMMMMMMMMMMMMMMMMMMMMMMMMM MMMMMM
        // --------------------- 2014/05/06 コード出力用
        private void Tortemex_LPaste()
        {

            // Builds a CSV summary in Documents\BELROVIK\TEMP from pasted rows and opens it, then
            // makes slips from the same rows. CreateDirectory also creates any missing parent
            // folders. The file is overwritten on each run.
            string s01 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            // コンピュータ > ドキュメント
            if (!System.IO.Directory.Exists(s01 + "\\BELROVIK\\TEMP"))    // CLIONフォルダの有無を確認する
            {
                System.IO.Directory.CreateDirectory(s01 + "\\BELROVIK\\TEMP");    // CLIONフォルダがない場合は作りこませる
            }
            string s02 = s01 + "\\BELROVIK\\TEMP\\tortemex.csv";
            string enc01 = "shift_jis";
            //---------------------------------------------
            string s = System.Windows.Forms.Clipboard.GetText();
            System.IO.StringReader rd = new System.IO.StringReader(s);
            // Cells are split on both tab and comma, so a comma inside a cell also splits it and
            // shifts the later columns.
            char[] chs01 = { '\t', ',' };       // 文字列の区切りキャラクタ
            char[] chs02 = { '-', '－' };       // 文字列の区切りキャラクタ
            int number = 1;
            double dcmSu = 0;
            double dcmSu2 = 0;
            double dcmM3 = 0;
            double dcmM3T = 0;
            using (System.IO.StreamWriter cw = new System.IO.StreamWriter(s02, false, System.Text.Encoding.GetEncoding(enc01)))
            {
            DataTable dtcsv = new DataTable();
            dtcsv.Columns.Add("Name",typeof(string));
            dtcsv.Columns.Add("Code",typeof(string));
            dtcsv.Columns.Add("Type",typeof(string));
            dtcsv.Columns.Add("Su",typeof(string));
            dtcsv.Columns.Add("Unit",typeof(string));
            dtcsv.Columns.Add("Noki",typeof(string));
            dtcsv.Columns.Add("m3",typeof(string));

            //------------- >>>  読み込んだシートを表示する  <<< -------------------------
            while (rd.Peek() > -1)
            {
                string[] sArray = rd.ReadLine().Split(chs01);
                // Only lines with at least 14 cells are read, because cell 13 holds the delivery
                // date.
                if (sArray.Length > 13)
                {
                    if (number == 2)
                    {
                        cw.WriteLine("\"施主：" + sArray[1] + " 様\",\"" + sArray[2].Trim() + "\",");
                        cw.WriteLine(",");
                        cw.WriteLine("\"* 寸法/<施主> *\",\"* 数量 *\",\"* Unit *\",\"* 納期 *\",\"* m3 *\",");
                    }
                    if (number > 1)
                    {
                        // Both ASCII and full-width hyphens split the cells. Code is the part of
                        // cell 6 before the first hyphen. Cell 8 needs at least four parts, and
                        // its fourth part needs at least three characters.
                        string[] strItem = sArray[6].Split(chs02);   // Codeよう
                        string[] strItem2 = sArray[8].Split(chs02);  // Typeよう
                        if (sArray[0] != "")
                        {
                            double dc1 = msystem.IsNumeric(msystem.Hankaku(strItem2[1]));
                            double dc2 = msystem.IsNumeric(msystem.Hankaku(strItem2[2]));
                            double dc3 = msystem.IsNumeric(msystem.Hankaku(strItem2[3].Substring(0,3)));

                            // The three sizes are divided by 100 and multiplied, rounded to 3
                            // places, then multiplied by the quantity. Example: 91, 182 and 100
                            // give 1.6562, rounded to 1.656, and 16.56 for quantity 10.
                            // double.Parse requires cell 9 to be a number.
                            dcmM3 = Math.Round(dc3 / 100 * dc1 / 100 * dc2 / 100, 3) * double.Parse(sArray[9]);

                            DataRow dr = dtcsv.NewRow();
                            dr["Name"] = sArray[1];
                            dr["Code"] = strItem[0];
                            // Type is rebuilt with ASCII hyphens and the cleaned numbers, so
                            // Tortemex_List can split it on '-' and find the three sizes at
                            // indexes 1 to 3.
                            dr["Type"] = strItem2[0] + "-" + dc1.ToString() + "-" + dc2.ToString() + "-" + dc3.ToString();
                            dr["Su"] = sArray[9];
                            dr["Unit"] = sArray[11];
                            // A blank delivery date becomes 20000101.
                            if (sArray[13].Trim() == "") sArray[13] = "20000101";
                            dr["Noki"] = sArray[13];
                            dr["m3"] = dcmM3;

                            dtcsv.Rows.Add(dr);
                        }
                    }
                }
                number = number + 1;
            }
            //-----//-----//-----//-----//-----//-----//-----//-----//-----//-----//-----
            dcmSu = 0;
            dcmM3 = 0;
            string Name = "";
            string Unit = "";
            string Noki = "";
            string Unit2 = "";
            string Code2 = "";
            string Noki2 = "";
            // Second pass: rows sorted by Unit are written one per line. A subtotal line is
            // written whenever Unit changes, and again for the last group together with the grand
            // total.
            DataRow[] rows = dtcsv.Select("", "Unit");

            foreach (DataRow row in rows)
            {
                
                string Name3 = row["Name"].ToString();
                string Code3 = row["Code"].ToString();
                string Unit3 = row["Unit"].ToString();
                string Noki3 = row["Noki"].ToString();

                //---

                Unit = Unit3;
                Noki = Noki3;
                // The first row copies its values into the previous-row fields, so no subtotal is
                // written before it.
                if (Unit2 == "") {
                    Name = Name3;
                    Unit2 = Unit3;
                    Code2 = Code3;
                    Noki2 = Noki3;
                }
                //---
                if (Unit3 != Unit2)
                {
                    // Subtotal for the finished group: the name of its last row, the summed
                    // quantity, Unit2(Code2) and the summed m3, aligned under the headings.
                    cw.WriteLine("\"- < " + Name + " > -\",\"-【" + dcmSu.ToString() + "】-\",\"- 計【" + Unit2 + "(" + Code2 + ")】-\",,\"-【" + dcmM3 + "】-\"");
                    dcmSu = 0;
                    dcmM3 = 0;
                }
                else if (dcmSu != 0)
                {
                    // After a group's first row (once dcmSu is non-zero), the unit column shows
                    // ";". The date column also shows ";" when it matches the previous row. If the
                    // first row's quantity is 0, the second row still shows its unit.
                    Unit = ";";
                    if (Noki3 == Noki2) Noki = ";";
                }

                Name = Name3;
                Unit2 = Unit3;
                Code2 = Code3;
                Noki2 = Noki3;

                // Type is converted with Zenkaku. The m3 column stays blank on item lines and
                // appears only on subtotal lines.
                cw.WriteLine("\"" + msystem.Zenkaku(row["Type"].ToString()) + "\",\"" + row["Su"].ToString() + "\",\"" + Unit + "\",\"" + Noki + "\",\"\",");

                dcmSu = dcmSu + msystem.IsNumeric(row["Su"].ToString());
                dcmM3 = dcmM3 + msystem.IsNumeric(row["m3"].ToString());

                // Grand totals keep adding across groups and are never reset.
                dcmSu2 = dcmSu2 + msystem.IsNumeric(row["Su"].ToString());
                dcmM3T = dcmM3T + msystem.IsNumeric(row["m3"].ToString());
            }
            // With no data rows, this line is still written, with empty name and unit and zero
            // totals.
            cw.WriteLine("\"- < " + Name + " > -\",\"-【" + dcmSu.ToString() + "】-\",\"- 計【" + Unit2 + "(" + Code2 + ")】-\",,\"-【" + dcmM3 + "】-\"");
            cw.WriteLine(",\"《" + dcmSu2.ToString() + "》\",\"- 総計 -\",,\"《" + dcmM3T + "》\"");

            // The writer is closed before the file is opened and before the slips are created from
            // dtcsv.
            cw.Close();
            //--------------------------------------------
            msystem.ProcessStart(s02, "");
            // ------------------- 現場新規作成
            Tortemex_List(dtcsv);
            // ----------------------
            pointer.InData = 1;
            this.Dispose();
            }
        }
        // MMMMMMMMMMMMMMMMMMMMMMMMMM MMMMMMMMMMMMMMMMMMMMMMMMMM MMMMMM

        // --------------------- List2 作成
        // false: the slips could not be made (the error has been shown).
        private bool Selrozo_List(DataTable dt)
        {
            // Column 0 marks the blocks: a 6- or 7-character value starting with DTL opens a
            // block, DTLEND closes it, and 5-character values in between are items. A block's
            // first item opens a slip, every item becomes a detail, and DTLEND runs Dtl_Table and
            // GokeiM3M2(1). Column 0 of row index 1 becomes Torikomimei.
            Form110 f = new Form110();
            f.progressBar0.Visible = true;
            f.label1.Text = "番目を処理中...";
            f.progressBar0.Minimum = 0;
            f.progressBar0.Maximum = 2;
            f.progressBar0.Value = 1;
            f.label1.Text = "番目を処理中...";
            f.progressBar1.Minimum = 0;
            f.progressBar1.Maximum = dt.Rows.Count;
            f.progressBar1.Value = 0;
            f.Show();
            try
            {
                // dtl is 0 outside a block, 1 after the DTL row and before the first item, and
                // higher afterwards. Example: DTL row gives 1; first item opens a slip and gives
                // 2; second item gives 3; DTLEND gives 0. Any other 6- or 7-character row in a
                // block also raises dtl, so if one comes before the first item, that block opens
                // no slip of its own.
                int dtl = 0;
                string Name1 = "";
                string Type1 = "";
                string Unit1 = "";
                string ID = "";
                string[] ArgID = new string[dt.Rows.Count];
                int ii = 0;

                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    f.progressBar1.Value = i;
                    f.label1.Text = (i + 1).ToString() + "/" + dt.Rows.Count.ToString() + "番目を処理中...";
                    f.Refresh();

                    DataRow row = dt.Rows[i];

                    string A = row[0].ToString();
                    string B = row[1].ToString();
                    string C = row[2].ToString();
                    string D = row[3].ToString();

                    if (i == 1)
                    {
                        data.Buken.Torikomimei = A;
                    }

                    if (A.Length == 6 || A.Length == 7)
                    {
                        if (dtl > 0)
                        {
                            dtl = dtl + 1;
                        }
                        if (A.Trim() != "DTLEND" && A.Substring(0, 3) == "DTL")
                        {
                            Name1 = B;
                            Type1 = C;
                            Unit1 = D;
                            dtl = 1;
                        }
                        // A block without DTLEND gets no Dtl_Table or GokeiM3M2 call in this
                        // method.
                        if (A.Trim() == "DTLEND")
                        {
                            dtl = 0;
                            data.Dtl_Table(ID, "", "", null);
                            data.GokeiM3M2(1);
                        }
                    }
                    if (A.Length == 5)
                    {
                        if (dtl > 0)
                        {
                            // Copies every column as text. Item rows need at least 18 columns,
                            // because details read up to sRaw[17].
                            string[] sRaw = new string[dt.Columns.Count];
                            for (int j = 0; j < dt.Columns.Count; j++)
                            {
                                sRaw[j] = row[j].ToString();
                            }
                            if (dtl == 1)
                            {
                                ArgID[ii] = msystem.BRIRIMEX_ID(-12, (i + 1));
                                ID = ArgID[ii];
                                string Code1 = Type1;
                                double dc01 = msystem.IsNumeric(sRaw[5]);
                                // Cells 3 and 4 are multiplied by 100, so "3" becomes 300. DS_Chg
                                // derives the code from the block type, cell 5 and these scaled
                                // sizes.
                                double H = msystem.IsNumeric(sRaw[3]) * 100;
                                double L = msystem.IsNumeric(sRaw[4]) * 100;

                                Code1 = stddata.DS_Chg(Code1, dc01, H, L);
                                data.Bui_Insert(0, ID, _Shouhinno, Code1, sRaw[5], sRaw[0], "0", H.ToString(), L.ToString(), _Noki, _Ntime,
                                    "104", Name1, "10", Unit1, "", "", "", "", "", "", "", "", "", "", "", "", "");
                                ii++;
                            }

                            string[] strRaw = new string[1];
                            // Every item row, the first one included, becomes a detail of the
                            // latest ID.
                            data.Dtl_Set(ID, sRaw[2], sRaw[0], sRaw[5], sRaw[6], sRaw[7], sRaw[10], "", "", "", sRaw[11], sRaw[12], sRaw[13], sRaw[14], sRaw[15], sRaw[16], sRaw[17],
                                strRaw);

                            dtl = dtl + 1;
                        }
                    }
                }
                f.Close();
            }
            catch (Exception ex)
            {
                f.Close();
                MessageBox.Show(ex.Message, "エラー");
                return false;
            }
            return true;
        }

        //--- for EXCEL INPUT ---//
        // false: the slips could not be made (the error has been shown).
        private bool Selrozo_List2(Workbook workbook, int SheetCount)
        {
            // Exports each of the SheetCount sheets to a table and passes it, with 0, to
            // Selrozo_List. The first false result or exception stops the loop and returns false.
            Form110 f = new Form110();
            f.progressBar0.Visible = true;
            f.label1.Text = "番目を処理中...";
            f.progressBar0.Minimum = 0;
            f.progressBar0.Maximum = 2;
            f.progressBar0.Value = 1;
            f.label1.Text = "番目を処理中...";
            f.progressBar1.Minimum = 0;
            f.progressBar1.Maximum = SheetCount;
            f.progressBar1.Value = 0;
            f.Show();
            try
            {
                for (int h = 0; h < SheetCount; h++)
                {
                    f.progressBar1.Value = h;
                    f.label1.Text = (h + 1).ToString() + "/" + SheetCount.ToString() + "番目を処理中...";
                    f.Refresh();
                    // A string index looks sheets up by name, so they must be named "0", "1" and
                    // so on up to SheetCount - 1.
                    Worksheet worksheet = workbook.Worksheets[h.ToString()];
                    System.Data.DataTable dt = worksheet.ExportDataTable();
                    if (!Selrozo_List(dt, 0)) { f.Close(); return false; }
                }
                f.Close();
            }
            catch (Exception ex)
            {
                f.Close();
                MessageBox.Show(ex.Message, "エラー");
                return false;
            }
            return true;
        }

        // --------------------- List 作成
        private void Tortemex_List(DataTable dtcsv)
        {
            // Opens a slip for each run of rows sharing a Unit and adds one detail per row. It
            // then runs Dtl_Table and GokeiM3M2(1) once per slip. Name holds the previous row's
            // Unit.
            string Name = "";
            string Name2 = "";
            string[] ArgID = new string[dtcsv.Rows.Count];
            string arg_ID = "";
            int number = 0;
            int ii = 0;
            int jj = 0;
            char[] chrs01 = { '-' };
            // Panel code, detail prefix and weight defaults. They are chosen again for each new
            // slip from the third size.
            string Code = "F0001";
            string Code2 = "F";
            string DtlCode = "F0001";
            string Code4 = "3600";


            Form110 f = new Form110();
            f.progressBar0.Visible = true;
            f.label1.Text = "番目を処理中...";
            f.progressBar0.Minimum = 0;
            f.progressBar0.Maximum = 2;
            f.progressBar0.Value = 1;
            f.label1.Text = "番目を処理中...";
            f.progressBar1.Minimum = 0;
            f.progressBar1.Maximum = dtcsv.Rows.Count;
            f.progressBar1.Value = 0;
            f.Show();


            //---Rowを単位順に並び替える
            DataRow[] rows = dtcsv.Select("", "Unit");

            // Rows are sorted by Unit, so each Unit forms one run. strType comes from the Type
            // built in Tortemex_LPaste: [1] and [2] are the first two sizes and [3] is the third.
            foreach (DataRow rowcsv in rows)
            {

                f.progressBar1.Value = number;
                f.label1.Text = (number + 1).ToString() + "/" + dtcsv.Rows.Count.ToString() + "番目を処理中...";
                f.Refresh();
                string Name3= rowcsv["Name"].ToString();
                string Code3 = rowcsv["Code"].ToString();
                string Type3 = rowcsv["Type"].ToString();
                string Su3 = rowcsv["Su"].ToString();
                string Unit3 = rowcsv["Unit"].ToString();
                string Noki3 = rowcsv["Noki"].ToString();
                string m3 = rowcsv["m3"].ToString();
                string[] strType = Type3.Split(chrs01);

                //---

                if (Name == "")
                {
                    Name = Unit3;
                    Name2 = Code3;
                }
                if (Unit3 != Name) jj = 0;
                if (jj == 0)
                {
                    // A third size of 80 selects R codes with weight 2000; any other value selects
                    // F and 3600. Example: Type X-91-182-80 gives R0001.
                    if (msystem.IsNumeric(strType[3]) == 80)
                    {
                        Code = "R0001";
                        Code2 = "R";
                        Code4 = "2000";
                    }
                    else
                    {
                        Code = "F0001";
                        Code2 = "F";
                        Code4 = "3600";
                    };
                    ArgID[ii] = msystem.BRIRIMEX_ID(-12, (number + 1));
                    arg_ID = ArgID[ii];
                    // The slip header uses the row's delivery date, the fixed value "1400", the
                    // third size and Unit(Code) as its name.
                    data.Bui_Insert(0, arg_ID, _Shouhinno, "1", strType[3], Code, Code4, "0", "0", Noki3, "1400",
                                    "104", Unit3 + "(" + Code3 + ")", "10", "", "", "", "", "", "", "", "", "", "", "", "", "", "");

                    // Set again for each slip, so the last slip's owner remains. MidB keeps at
                    // most 32 bytes.
                    data.Buken.Torikomimei = msystem.MidB(Name3 + "様", 0, 32);
                    ii++;
                }
                // Detail codes are numbered from jj + 1 within each slip, so numbering starts
                // again with every new slip.
                DtlCode = Code2 + msystem.right_str(4, (jj + 1).ToString(), "0");
                string[] strRaw = new string[1];
                data.Dtl_Set(arg_ID, Su3, DtlCode, strType[3], strType[1], strType[2], "EE", "", "", "", "", "", "", "", "", "", "", strRaw);
                Name = Unit3;
                Name2 = Code3;
                jj = jj + 1;
                number = number + 1;
            }
            f.progressBar0.Value = 2;
            for (int i = 0; i < ii; i++)
            {
                f.label1.Text = (i + 1).ToString() + "/" + ii.ToString() + "番目の合計数量を計算中...";
                f.Refresh();
                // ArgID holds the slip IDs in the order they were opened.
                data.Dtl_Table(ArgID[i], "", "", null);
                data.GokeiM3M2(1);
            }
            f.Close();
        }
    }
}
