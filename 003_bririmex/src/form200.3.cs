/*
 * Lets the user edit and check the detail rows of one selected part. Panel_Std fills
 * stddata.standard from the entered conditions. Select_Panel and PanelErr_Chk then read those
 * limits, check grid rows through panelChk and colour the rows that fail. Err_Chk(-1) refreshes
 * the standards before checking every row, so OkB_Click gets current limits for its final check.
 * Other handlers show images, open option and order dialogs, and write entered loads and thickness
 * back through data.WorkUp. The handlers share form state through slot 0 or slot data.Bui.SelectNo
 * of the data.Bui arrays, which each dialog reads and writes around its ShowDialog call.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Security.Cryptography;
using System.Data.SQLite;
using mtool;

namespace bririmex
{
    /// <summary>
    /// Form200 の概要の説明です。
    /// 工程画面で部位を選択した時に出る明細画面
    /// </summary>

    public partial class Form200 : System.Windows.Forms.Form
    {

        //
        // パネルの標準を計算・取得する
        //
        private void Panel_Std()
        {
            //パネルの標準を取得する
            string PanelXml = Application.StartupPath + "\\db\\PanelData.xml";

            //パラメータ
            string SyoCode = comboBox1.Text;

            // Only the first character of BuiT is used as the part ID. An empty BuiT leaves it "",
            // which later selects stddata.Joubi instead of stddata.panel.
            string BukenId = "";
            if (BuiT.Text.Length > 0) BukenId = BuiT.Text.Substring(0, 1); //部材ＩＤ
            // Each text box value is converted to a number with msystem.IsNumeric before it is
            // passed to the standard lookup.
            double Atu = msystem.IsNumeric(AtuT.Text);  //コーナーのみ厚さを見る

            double KajyuT = msystem.IsNumeric(textBox11.Text); //積載荷重
            double SassiT = msystem.IsNumeric(textBox12.Text); //積載荷重

            double FULL_MASK = msystem.IsNumeric(SkajyuT.Text);   //埋込最大積載

            string Opt1 = textBox22.Text; //オプションタイプ１
            string Opt2 = textBox23.Text; //オプションタイプ２

            //風圧力　0.5TP, 1.0TP, 1.5TP
            double OshiS = 0;
            // Maps the radio buttons to 1, 2 or 3, or to 0 when none is checked. PanelErr_Chk maps
            // the same buttons differently, giving 0 for OS1B and none, 2 for OS2B and 3 for OS3B.
            if (OS1B.Checked) OshiS = 1;
            else if (OS2B.Checked) OshiS = 2;
            else if (OS3B.Checked) OshiS = 3;
            else OshiS = 0;

            int TypeNo;

            // itype is the form's type number and is only used here when there is no part ID.
            TypeNo = itype;

            // The product code text in SCodeT is what both standard lookups receive as their use
            // argument.
            string youto = SCodeT.Text;   //05/07/10オプション用替わりに渡す

            //標準値をｾｯﾄする
            if (BukenId.Length > 0)
                stddata.panel(youto, BukenId, Atu, KajyuT, SassiT, FULL_MASK, Opt1, Opt2, OshiS);
            else
                stddata.Joubi(TypeNo, youto);

            // If either entered load exceeds its limit, HintLabel1 shows both limits and the other
            // hints are cleared. For example, a positive load of 3000 against a WeightPlusMax of
            // 2000 shows the warning even when the negative load is within range.
            if (KajyuT > stddata.standard.WeightPlusMax
                || SassiT > stddata.standard.WeightMinusMax)
            {
                HintLabel1.ForeColor = Color.DarkBlue;
                HintLabel1.Text = "■風圧力が、正（" + stddata.standard.WeightPlusMax.ToString()
                    + "）or 負（" + stddata.standard.WeightMinusMax.ToString()
                    + "）を超えています！";

                //06-03/
                HintLabel2.Text = "";
                HintLabel3.Text = "";
            }
            else
            {
                //06-03/
                HintLabel1.Text = "";
                HintLabel2.Text = "";
                HintLabel3.Text = "";

            }


            // A sai of 0 is treated as "no panel data". The missing-data notice appears only when
            // a part ID was given, so hardware lookups stay silent.
            if (stddata.standard.sai == 0)
            {
                if (BukenId.Length > 0)
                    HintLabel2.Text = "■パネルデータが存在しません「パネル標準外」";
            }
            else
            {
                // Builds the range hint from the standard, for example
                // "支点間最大：si、持出最大：mo、長さ：（LMin～sai）@LPit".
                HintLabel2.Text = "■支点間最大：" + stddata.standard.si.ToString()
                      + "、持出最大：" + stddata.standard.mo.ToString()
                      + "、長さ：（" + stddata.standard.LMin.ToString()
                      + "～" + stddata.standard.sai.ToString() + "）@"
                      + stddata.standard.LPit.ToString();
            }
        }

        //
        // 明細選択行変更
        //
        private void dataGridView1_SelectionChanged(object sender, System.EventArgs e)
        {

            // Runs before the selection guard below, so the hints and check still refresh when no
            // row is selected. Select_Panel catches its own exceptions.
            Select_Panel();

            if (dataGridView1.SelectedRows.Count == 0)
                return;

            // The last grid row is the empty row used for adding lines, so it is never copied into
            // the edit boxes.
            int cr = dataGridView1.SelectedCells[0].RowIndex;
            int rc = dataGridView1.Rows.Count;
            //05/08/19
            if (cr != rc - 1)
            {
                // Slabel is taken from column 0 through msystem.right_str. OemWarifu_Chg later
                // reads it back as a row number.
                if (dataGridView1[0, cr].Value != null)
                    Slabel.Text = msystem.right_str(4, dataGridView1[0, cr].Value.ToString()," ");

                // Copies length, width and joint into the edit boxes only when iFileter is 0.
                if (iFileter == 0)
                {
                    NagaTxBox.Text = dataGridView1["Nagasa", cr].Value.ToString();
                    HabaTxBox.Text = dataGridView1["Haba", cr].Value.ToString();
                    MejiBox.Text = dataGridView1["Meji", cr].Value.ToString();
                }

            }

            //08-12-14/一貫メーカー用/作業Ｄとの単価の整合性のﾁｪｯｸ
            //08-12-26/改修
            if (msystem.IsNumeric(data.Buken.AllSend) == 11)
            {
                String Chk = "";
                if (dataGridView1.Rows.Count > 1)
                {
                    Chk = dataGridView1["MChk", 0].Value.ToString();
                    if(Chk.Trim()=="")
                    {
                    CutMenuItem.Visible = false;
                    }
                    else
                    {
                    CutMenuItem.Visible = false;
                    }
                }
            }
        }

        //
        //選択部位の変更に伴って発生するイベント
        //

        private void Select_Panel()
        {

            // Select_Panel validates the selected row, shows the result in the hint labels and
            // picture boxes, and updates the part's send flag.
            bool ReResult = false;
            int cr, rc;
            string BukenId = "";
            if (BuiT.Text.Length > 0) BukenId = BuiT.Text.Substring(0, 1); //部材ＩＤ
            double Jituatsu = stddata.standard.JitsuAtsu; //検索厚
            double KajyuT = msystem.IsNumeric(textBox11.Text); //積載荷重
            double SassiT = msystem.IsNumeric(textBox12.Text); //積載荷重

            HintLabel3.Text = "";

            // Clears the checker's messages first, so labels 10 to 12 never show text left over
            // from a previously selected row.
            panelChk.pdata.Msg_str1 = ""; //07/12
            panelChk.pdata.Msg_str2 = "";
            panelChk.pdata.Msg_str3 = "";
            // Any exception in this block ends in the catch below and shows the generic bad-data
            // hint. That includes having no selected cell, since SelectedCells[0] then throws, and
            // a null cell Value.
            try
            {
                //05/08/19
                cr = dataGridView1.SelectedCells[0].RowIndex;
                rc = dataGridView1.Rows.Count;
                //最終行の場合はチェックしない
                if (cr == rc - 1)
                {
                }
                else
                {
                    // The reverse-mounting flag is handed to the checker through pdata before the
                    // row is checked.
                    panelChk.pdata.reverse = (int)msystem.IsNumeric(comboBox19.Text);
                    // Passing a real row index makes Err_Chk check only that row, without
                    // refreshing the standards first.
                    ReResult = Err_Chk(dataGridView1.SelectedCells[0].RowIndex);
                    if (!ReResult)
                    {
                        // The checker's error text is shown only when a panel standard exists (sai
                        // not 0).
                        if (stddata.standard.sai != 0)
                        {
                            HintLabel3.ForeColor = Color.Red;
                            HintLabel3.Text = panelChk.pdata.Err_str;
                        }

                        //06/04/28/エラーがある場合、見積まで渡さない
                        if (msystem.IsNumeric(data.Bui.MSend[data.Bui.SelectNo]) < 10)
                        {
                            // A failed row marks the part with "1" so it is held back from the
                            // estimate. Values of 10 or more are kept as they are.
                            data.Bui.MSend[data.Bui.SelectNo] = "1";
                        }
                    }
                    else
                    {
                        HintLabel3.ForeColor = Color.Green;
                        HintLabel3.Text = "";
                        // The all-clear message appears only after a full check has set MSend to
                        // "0" (see PanelErr_Chk).
                        if (data.Bui.MSend[data.Bui.SelectNo] == "0")
                            HintLabel3.Text = "全データのエラーチェックＯＫ！！";
                    }
                }

                // The displayed count leaves out the trailing new row. A grid with 6 rows shows
                // "5".
                label2.Text = (rc - 1).ToString();  //明細件数

                //05/08/19
                cr = dataGridView1.SelectedCells[0].RowIndex;
                rc = dataGridView1.Rows.Count;
                if (cr != rc - 1)
                {
                    
                    // Msg_str3, which the checker just set, is passed to Img_View as the fashion
                    // type that names the second image.
                    string Meji = dataGridView1["Meji", dataGridView1.SelectedCells[0].RowIndex].Value.ToString();
                    string Warifu = dataGridView1[1, dataGridView1.SelectedCells[0].RowIndex].Value.ToString();
                    string Ftype = panelChk.pdata.Msg_str3;
                    Img_View(Warifu, Meji,Ftype);
                    
                }

                label10.Text = panelChk.pdata.Msg_str1;
                label11.Text = panelChk.pdata.Msg_str2;
                label12.Text = panelChk.pdata.Msg_str3;

            }
            catch
            {
                HintLabel3.Text = "選択した部位のデータに誤りがあります！";
            }
        }

        //
        // エラーチェック
        //
        private bool Err_Chk(int No)
        {
            // Err_Chk returns whether the given row, or every row when No is -1, passes the panel
            // or hardware check.
            bool p_Result = false;

            //commentCode=0040
            string SCD = string.Format("{0:D4}", ((int)msystem.IsNumeric(SCodeT.Text)));
            SCD = SCD.Substring(0, 3);
            // A full check (-1) recomputes stddata.standard first, so every row is judged against
            // the current load and option entries.
            if (No == -1)
            {
                Panel_Std(); //標準値獲得用ルーチン
            }

            p_Result = PanelErr_Chk(No);

            return p_Result;
        }

        //
        // 明細のパネルエラーチェック
        //
        private bool PanelErr_Chk(int No)
        {
            // Remembers which part slot to mark as sendable if the full check passes.
            int arr = data.Bui.SelectNo;
            bool p_result = false;
            // Zero-pads the product code to four digits, so 19 becomes "0019". This is the string
            // compared with "0019" after the loop.
            string SCD = string.Format("{0:D4}", (int)(msystem.IsNumeric(SCodeT.Text)));

            double reverse = msystem.IsNumeric(comboBox19.Text); //逆張りの確認

            string BukenId = "";
            if (BuiT.Text.Length > 0) BukenId = BuiT.Text.Substring(0, 1); //部材ＩＤ

            string Opt1 = textBox22.Text;
            string Opt2 = textBox23.Text;

            // The thickness comes from the standard that Panel_Std last computed, not from the
            // text box.
            double Atu = stddata.standard.JitsuAtsu;  //現在の上限厚を検索
            double hi = msystem.IsNumeric(textBox11.Text);
            double hi2 = msystem.IsNumeric(textBox12.Text);


            double D01;
            double D02;
            double D03;
            //=======================================================
            //05/07/25
            double EB_L1;
            double EB_L2;
            double EY_L1;
            double EY_L2;
            double A_L1;
            double A_L2;
            double shiten;

            string Meji = "";
            string Warifu = "";

            //08/12/04
            double ryouiki;

            //08/12/09
            double IkiKaiten;

            //08/12/06
            double Zaishitsu_Option;

            // Material option follows the radio buttons: 0 for OS1B or none, 2 for OS2B and 3 for
            // OS3B.
            Zaishitsu_Option = 0;
            if (OS2B.Checked) Zaishitsu_Option = 2;
            else if (OS3B.Checked) Zaishitsu_Option = 3;

            int grc;
            int r_start;
            int r_end;

            //すべてチェックしてから処理するように、
            //ＧＲｉｄデータの変更主義
            //すべてチェックしてから処理するようにする

            grc = 0;
            // With No = -1 the loop covers rows 0 through Count-2, leaving out the trailing new
            // row. Any other value checks that single row only.
            r_start = grc;
            r_end = dataGridView1.Rows.Count - 1;
            //05/08/19
            if (!(No == -1)) //03/08/19
            {
                r_start = No;
                r_end = No + 1;
            }

            // Each pass reads one row's dimensions, runs the matching check and recolours that
            // row's cells.
            for (grc = r_start; grc < r_end; grc++)
            {
                D01 = msystem.IsNumeric(dataGridView1["Nagasa", grc].Value.ToString());

                // Warifu and BukenId change only when column 1 holds more than one character.
                // Otherwise the values from the previous row, or BuiT's first character, carry
                // over.
                if (dataGridView1[1, grc].Value.ToString().Length > 1)
                {
                    Warifu = dataGridView1[1, grc].Value.ToString();
                    BukenId = dataGridView1[1, grc].Value.ToString().Substring(0, 1);
                }

                D02 = msystem.IsNumeric(dataGridView1["Haba", grc].Value.ToString());
                D03 = msystem.IsNumeric(dataGridView1["Haba2", grc].Value.ToString());
                Meji = dataGridView1["Meji", grc].Value.ToString();

                EB_L1 = msystem.IsNumeric(dataGridView1["B_L1", grc].Value.ToString());
                EB_L2 = msystem.IsNumeric(dataGridView1["B_L2", grc].Value.ToString());
                EY_L1 = msystem.IsNumeric(dataGridView1["Y_L1", grc].Value.ToString());
                EY_L2 = msystem.IsNumeric(dataGridView1["Y_L2", grc].Value.ToString());
                A_L1 = msystem.IsNumeric(dataGridView1["A_L1", grc].Value.ToString());
                A_L2 = msystem.IsNumeric(dataGridView1["A_L2", grc].Value.ToString());
                shiten = msystem.IsNumeric(dataGridView1["Shiten", grc].Value.ToString());

                // Needs comboBox20 text of at least two characters, because Substring throws
                // otherwise. Only its second character is used.
                IkiKaiten = msystem.IsNumeric( comboBox20.Text.Substring(1,1));

                //用途区分/開口部/ラッチ吊手穴    08/12/04
                ryouiki = msystem.IsNumeric(dataGridView1["D_Kei1", grc].Value.ToString());

                // A non-empty BuiT means a panel and gets the full dimensional check. An empty
                // BuiT is checked as a catalogue hardware item by code and layout only.
                if (BuiT.Text.Length > 0) //パネル
                    p_result = panelChk.Std_Chk(0, SCD, reverse, BukenId, Warifu, hi, hi2,
                          Atu, D02, D03, D01, Meji, EB_L1, EB_L2, EY_L1,EY_L2,A_L1,A_L2,shiten,
                          Opt1, Opt2, Zaishitsu_Option, IkiKaiten);
                else //金物
                    p_result = panelChk.Kikakuhin_Chk(SCD,Warifu,IkiKaiten);

                // A failed row's column 1 turns pink. r_start is reused as a "some row failed"
                // flag by setting it to 1, because the loop has already read its start value.
                if (!p_result)
                {
                    dataGridView1[1, grc].Style.BackColor = System.Drawing.Color.Pink;
                    r_start = 1;
                }
                else
                {
                    dataGridView1[1, grc].Style.BackColor = Color.Empty;
                }

                //用途区分/開口部/ラッチ吊手穴    08/12/04
                if (ryouiki > 0)
                {
                    // Column 9 is highlighted light blue when the row's D_Kei1 value is above 0.
                    dataGridView1[9, grc].Style.BackColor = System.Drawing.Color.LightSkyBlue;
                }
                else
                {
                    dataGridView1[9, grc].Style.BackColor = Color.Empty;
                }





            }

            // For code "0019" the range hint is rebuilt with an extra note that the maximum length
            // depends on width.
            if (SCD == "0019")
            {
                HintLabel2.Text = "■支点間最大：" + stddata.standard.si.ToString()
                                      + "、持出最大：" + stddata.standard.mo.ToString()
                                      + "、長さ：（" + stddata.standard.LMin.ToString()
                                      + "～" + stddata.standard.sai.ToString() + "）@"
                                      + stddata.standard.LPit.ToString();
                HintLabel2.Text += "\u3000★天板は巾で最大長さ変動！";
            }


            //09/01 新宿から追加
            if (No == -1 && r_start==0)
            {
                HintLabel3.ForeColor = Color.Green;
                data.Bui.MSend[arr] = "0";
            }

            // Returns the result of the last row checked. For a single-row call that is that row's
            // result.
            return p_result;
        }

        //
        //  明細部材のイメージ表示
        //
        private void Img_View(string Warifu, string Meji,string Ftype)
        {
            // Img_View chooses the main and fashion images for a row and shows whichever of them
            // exist.
            string imgname = "";
            string imgname2 = "";

            //ベランダと帯はウリふぁだ
            if (itype == 0 || itype == 4)
                imgname = Application.StartupPath + "\\images\\meji\\" + Meji + ".jpg";
            else
            {
                imgname = Application.StartupPath + "\\images\\warifu\\" + Warifu + ".jpg";

                if (Ftype.Length > 0)
                {
                    // A trailing "S" or "M" is removed before the lookup. For example, a Ftype of
                    // "AB12S" with itype 2 loads images\2fashion\AB12.jpg.
                    if (Ftype.Substring(Ftype.Length - 1,1) == "S" || Ftype.Substring(Ftype.Length - 1, 1)=="M") //陸３Ｍ追加
                    {
                        Ftype = Ftype.Substring(0, Ftype.Length - 1);
                    }

                    imgname2 = Application.StartupPath + "\\images\\" + itype.ToString() + "fashion\\" + Ftype + ".jpg";
                    //08/12/10
                    if (System.IO.File.Exists(imgname2))
                    {
                        // The previous image is disposed before it is replaced, because
                        // Image.FromFile keeps its file open until disposal. If the file is
                        // missing, pictureBox2 keeps its old image.
                        pictureBox2.Image?.Dispose();
                        // Backslashes are replaced with the platform's directory separator before
                        // the file is loaded.
                        pictureBox2.Image = System.Drawing.Image.FromFile(imgname2.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    }
                }

            }


            // pictureBox1 is always cleared, and a missing image file leaves it empty.
            pictureBox1.Image?.Dispose();
            if (System.IO.File.Exists(imgname))
            {
                pictureBox1.Image = System.Drawing.Image.FromFile(imgname.Replace('\\', System.IO.Path.DirectorySeparatorChar));
            }
            else
            {
                pictureBox1.Image = null;
            }

        }



        //
        // おやじ画面
        //
        private void Oyaji_Click(object sender, System.EventArgs e)
        {
            // Opens the selection page in the Form400 dialog. Types 0 and 4 also pass the current
            // code, thickness and layout to it through slot 0 and take them back afterwards.
            string filename = System.IO.Path.Combine(Application.StartupPath, "html\\belrovik\\index.html");

            //ベランダの場合
            if (itype == 0 || itype == 4)
            {

                if (itype == 4)
                    filename = Application.StartupPath + "\\html\\corner\\index.html";

                // Slot 0 of these arrays is the exchange area that the dialog reads from and
                // writes back into.
                data.Bui.SeihinNo[0] = msystem.IsNumeric(SCodeT.Text).ToString();
                data.Bui.MJatu[0] = AtuT.Text;
                data.Bui.MSWarifu[0] = BuiT.Text;
            }


            Form400 Oyaji = new Form400();
            // Mode 0 opens the dialog with the page chosen above.
            Oyaji.Oyaji(0, itype, filename);
            Oyaji.ShowDialog();


            //帯と開口部のみ反映するので書き換える
            if (itype == 0 || itype == 4)
            {

                // Values written back by the dialog replace the entries. The code is normalised
                // through IsNumeric, and the product name is then looked up again from it.
                SCodeT.Text = msystem.IsNumeric(data.Bui.SeihinNo[0]).ToString();
                AtuT.Text = data.Bui.MJatu[0];
                BuiT.Text = data.Bui.MSWarifu[0];
                BuiT.Focus();

                //コンボのみ
                comboBox1.Text = data.SeihinMei(itype.ToString(), SCodeT.Text);
                //06-10-11
                pictureBox2.Image = null;
                // fa_type runs after the code and name are restored, so it sees the values the
                // dialog chose.
                fa_type();
            }

        }


        private void comboBox3_TextChanged(object sender, System.EventArgs e)
        {
            string IlustName = "";
            // The illustration named by comboBox3 is shown only while both option boxes are empty.
            // Otherwise the picture is cleared.
            if (comboBox3.Text != "" && textBox22.Text == "" && textBox23.Text == "")
            {
                IlustName = Application.StartupPath + "\\images\\" + comboBox3.Text + ".jpg";
                if (System.IO.File.Exists(IlustName))
                {
                    pictureBox2.Image?.Dispose();
                    pictureBox2.Image = System.Drawing.Image.FromFile(IlustName.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                }
            }
            else
            {
                pictureBox2.Image?.Dispose();
                pictureBox2.Image = null;
            }

        }

        //
        //  ベランダ／クロスフィト選択
        //
        private void textBox22_Enter(object sender, System.EventArgs e)
        {
            // textBox22_Enter chooses an option selection page from the type, the part prefix, the
            // product name, the code and the thickness, then edits both option boxes through the
            // dialog.
            string p_filename = System.IO.Path.Combine(Application.StartupPath, "html\\0fashion\\index.html");
            string currentpath = Application.StartupPath;
            string filename = "html\\0fashion\\index.html";

            string CurrentName = msystem.Zenkaku(comboBox1.Text);
            string youto = SCodeT.Text;   //05/07/10オプション用替わりに渡す

            // A value of -1 means that no branch matched, so no dialog opens.
            int filterType = -1;  //呼び出し側

            //00/07/10
            comboBox19.Text = "0";


            //ベランダ
            if (itype == 0)
            {
                p_filename = System.IO.Path.Combine(currentpath, filename);
                // For type 0, only parts starting with V, H or B get a selection page.
                if (BuiT.Text.Length > 0 && ((BuiT.Text.Substring(0, 1) == "V") || (BuiT.Text.Substring(0, 1) == "H") || BuiT.Text.Substring(0, 1) == "B"))
                {
                    //コード価格設定「ベランダ（ファッショ）」はＣＤとＦＣをさばいとります
                    if (msystem.HasString(CurrentName, "ファ"))
                    {
                        filename = "html\\0fashion\\index.html";
                        filterType = 0;

                        //03-06/07
                        if (msystem.IsNumeric(youto) < 10)
                        {
                            filename = "html\\0fashion\\st.html";
                        }
                        else
                        {
                            if (AtuT.Text == "100")
                            {
                                filename = "html\\0fashion\\100.html";
                            }
                            if (AtuT.Text == "120" || AtuT.Text == "125") //06-04/09
                            {
                                filename = "html\\0fashion\\120.html";
                            }
                            if (AtuT.Text == "150")
                            {
                                filename = "html\\0fashion\\st.html";
                            }
                        }



                    }

                    //新宿特巣
                    if (msystem.HasString(CurrentName, "トソウ"))
                    {
                        filename = "html\\aiban.html";
                        filterType = 1;

                        //金物ごとに使える部品を制限する
                        string result = "";
                        string DTYPE = "";
                        if (SCodeT.Text.Length > 0)
                        {
                            // DTYPE is the whole zero-padded code, so 15 gives "0015" and selects
                            // seguente.html.
                            result = string.Format("{0:D4}", ((int)msystem.IsNumeric(SCodeT.Text)));
                            DTYPE = result.Substring(0, 4);
                        }

                        //コーシン/シージェンテ
                        if (DTYPE == "0015" || DTYPE == "0515")
                        {
                            filename = "html\\seguente.html";
                        }

                        //シージェンテⅡ
                        if (DTYPE == "0055")
                        {
                            filename = "html\\seguente2.html";
                        }


                    }
                }
            }
            //帯
            else if (itype == 4)
            {
                //おやじの感じでFILENAMEを決めてね
                filename = "html\\4fashion\\index.html";
                // For type 4, only parts starting with L get a selection page.
                if (BuiT.Text.Length > 0 && BuiT.Text.Substring(0, 1) == "L")
                {
                    //コード価格設定「ベランダ（ファッショ）」はＣＤとＦＣをさばいとります
                    if (msystem.HasString(CurrentName, "ファ"))
                    {
                        filename = "html\\4fashion\\100st.html";
                        filterType = 0;

                        // Each pair of codes selects a page family, and a thickness of 100 or 150
                        // then switches the page within it. Any other code keeps 100st.html.
                        if (msystem.IsNumeric(youto) == 243 || msystem.IsNumeric(youto) == 244)
                        {
                            filename = "html\\4fashion\\120st.html";
                            if (AtuT.Text == "100")
                            {
                                filename = "html\\4fashion\\100st.html";
                            }
                            if (AtuT.Text == "150")
                            {
                                filename = "html\\4fashion\\150st.html";
                            }

                        }
                        else if (msystem.IsNumeric(youto) == 313 || msystem.IsNumeric(youto) == 314)
                        {
                            filename = "html\\4fashion\\120ddd.html";
                            if (AtuT.Text == "100")
                            {
                                filename = "html\\4fashion\\100ddd.html";
                            }
                            if (AtuT.Text == "150")
                            {
                                filename = "html\\4fashion\\150ddd.html";
                            }
                        }
                        else if (msystem.IsNumeric(youto) == 363 || msystem.IsNumeric(youto) == 364)
                        {
                            filename = "html\\4fashion\\120bs.html";
                            if (AtuT.Text == "100")
                            {
                                filename = "html\\4fashion\\100bs.html";
                            }
                            if (AtuT.Text == "150")
                            {
                                filename = "html\\4fashion\\150ddd.html";
                            }
                        }


                    }

                    //新宿特巣
                    if (msystem.HasString(CurrentName, "トソウ"))
                    {
                        // For type 4, the "トソウ" name always uses seguente2.html, with no
                        // code-based choice.
                        filterType = 1; //クロスフィトは特注扱い
                        filename = "html\\seguente2.html";
                    }
                }
            }

            // The relative page is joined to the startup path here, which overrides any earlier
            // value of p_filename.
            p_filename = System.IO.Path.Combine(currentpath, filename);

            //CDｰBRANDﾁｪｯｸ
            if (filterType >= 0)
            {
                // The current option types go through slot 0 to the dialog, which is opened in
                // mode 1, and come back from it.
                data.Bui.MType01[0] = textBox22.Text;
                data.Bui.MType02[0] = textBox23.Text;

                Form400 Oyaji = new Form400();
                Oyaji.Oyaji(1, itype, p_filename);
                Oyaji.ShowDialog();

                textBox22.Text = data.Bui.MType01[0];
                textBox23.Text = data.Bui.MType02[0];

                // The preview is cleared because the options may have changed.
                pictureBox2.Image = null;
            }
        }

        //
        // コード選択に伴う画像表示
        //
        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // fa_type runs first on every code change, before the send-mode and reverse-flag
            // settings.
            fa_type();

            // In send modes above 1, code 1001 sets comboBox18 to "2" and any other code sets it
            // to "0".
            if (SCodeT.Text == "1001" && msystem.IsNumeric(data.Buken.AllSend) > 1)
            {
                comboBox18.Text = "2";
            }

            if (SCodeT.Text != "1001" && msystem.IsNumeric(data.Buken.AllSend) > 1)
            {
                comboBox18.Text = "0";
            }

            // The reverse-mounting flag is set automatically only for a new entry (iedit 0) or
            // when iDTLSet is 1.
            if (iedit==0 || iDTLSet==1) ////09/06-
            {
            //逆張りフラグを自動でＯＮにする（コード化必要）
            //10-07/01
            string result = "";
            string DTYPE = "";
            string LTYPE = "";
            if (SCodeT.Text.Length > 0)
            {
                // The code is split into a three-digit group and a last digit. For example, 57
                // becomes "0057", giving DTYPE "005" and LTYPE "7", so the flag is set to "1". 53
                // gives LTYPE "3", so it stays "0".
                result = string.Format("{0:D4}", ((int)msystem.IsNumeric(SCodeT.Text)));
                DTYPE = result.Substring(0, 3);
                LTYPE = result.Substring(3, 1); //03/06/17 /5,3,4
            }

            comboBox19.Text = "0";
            if ((DTYPE == "001") || (DTYPE == "002") || (DTYPE == "005") || (DTYPE == "006") || (DTYPE == "051") || (DTYPE == "061") || DTYPE == "057")
            {
                //逆張り厳守ではない
                if ((LTYPE == "3") || (LTYPE == "4") || (LTYPE == "5") || LTYPE=="8") //03/06/17 /5,3,4
                {
                    comboBox19.Text = "0";
                }
                else
                {
                comboBox19.Text = "1";
                }
            }

            }
        }

        //
        //明細編集行のフォーカス移動
        //
        private void textBox11_Enter(object sender, System.EventArgs e)
        {
            //編集中のコントロールのｱﾄﾞﾚｽ取得
            if (this.ActiveControl.Tag != null)
            {
                // iFocus takes the active control's Tag, which must be an integer string because
                // int.Parse throws otherwise. The hints below are chosen by it.
                iFocus = int.Parse(this.ActiveControl.Tag.ToString());
            }
            // Send modes 0 and 1 show hints by part prefix. Other modes show general load hints,
            // with the text depending on whether iFocus is above 11.
            if (msystem.IsNumeric(data.Buken.AllSend) <= 1)
            {
                if (iFocus != 7)
                {
                    // Returns before any prefix test when BuiT is empty.
                    if (BuiT.Text.Length == 0) return;

                    if (BuiT.Text.Substring(0, 1) == "V" ||
                                BuiT.Text.Substring(0, 1) == "H")
                    {
                        HintLabel1.Text = "■再現期間50年、閉鎖型建物での計算結果です。設計から指定荷重がある場合は直接入力願います。";
                        HintLabel2.Text = "■屋上目隠し壁,防音壁,ＢＳ以外のベランダ壁,袖壁は、風太郎で計算し、直接入力願います。";
                        HintLabel3.Text = "■倉庫業法に関わる物件の場合、「ＳＧパネル」にて作成して下さい。";
                    }
                    if (BuiT.Text.Substring(0, 1) == "P" || BuiT.Text.Substring(0, 1) == "B")
                    {
                        HintLabel1.Text = "■間仕切、ＢＳの場合は、負荷重は”０”を指定してください。";
                        HintLabel2.Text = "";
                        HintLabel3.Text = "";
                    }
                }
                if (BuiT.Text.Length > 0)
                {
                    if (BuiT.Text.Substring(0, 1) == "F" || BuiT.Text.Substring(0, 1) == "G"
                        || BuiT.Text.Substring(0, 1) == "R")
                    {
                        if (iFocus == 7)
                            HintLabel1.Text = "■積載固定荷重は、設計に確認願います。";
                        else
                            HintLabel1.Text = "";
                        HintLabel2.Text = "";
                        HintLabel3.Text = "";
                    }
                    // Placed after the F/G/R block, so for R parts with iFocus other than 7 these
                    // roof hints replace the texts set just above.
                    if (BuiT.Text.Substring(0, 1) == "R" && iFocus != 7)
                    {
                        HintLabel1.Text = "■陸屋根（10ﾟ以下の勾配）場合、正荷重は０です。";
                        HintLabel2.Text = "■10ﾟを超える勾配の場合は、風太郎で計算し、直接入力願います。";
                        HintLabel3.Text = "■風圧力係数\u3000Ｃ部での計算結果です。他の部と分けたい場合は、風太郎で計算願います。";
                    }
                }
            }
            else
            {
                if (iFocus > 11)
                {
                    HintLabel1.Text = "積載荷重：75mm厚【1800】、100mm厚【3600, 4700, 5700, 6800, 8500】";
                    HintLabel2.Text = "";
                    HintLabel3.Text = "";
                }
                else
                {
                    HintLabel1.Text = "住宅の場合は、荷重は、0\u3000「ゼロ」にして下さい";
                    HintLabel2.Text = "";
                    HintLabel3.Text = "";
                }
            }
        }

        //
        // 部位ダブルクリックで規格品ｺｰﾄﾞ登録
        //
        private void dataGridView1_DoubleClick(object sender, System.EventArgs e)
        {
            // Bui_Edit(0) opens the editor for the double-clicked part.
            Bui_Edit(0);
        }

        //
        // 逆張りフラグの補正
        //
        private void Hanten_Chk()
        {
            // Hanten_Chk applies the same code decoding as comboBox1_SelectedIndexChanged. It only
            // ever clears the flag, for last digits 3, 4, 5 and 8, and never sets it.
            string result = "";
            string DTYPE = "";
            string LTYPE = "";
            if (SCodeT.Text.Length > 0)
            {
                result = string.Format("{0:D4}", ((int)msystem.IsNumeric(SCodeT.Text)));
                DTYPE = result.Substring(0, 3);
                LTYPE = result.Substring(3, 1); //03/06/17 
            }

            if ((DTYPE == "001") || (DTYPE == "002") || (DTYPE == "005") ||
                (DTYPE == "006") || (DTYPE == "051") || (DTYPE == "061") || DTYPE == "057")
            {
                //逆張り厳守ではない
                if ((LTYPE == "3") || (LTYPE == "4") || (LTYPE == "5") || LTYPE == "8") //03/06/17 /5,3,4
                {
                    comboBox19.Text = "0";
                }
            }
            else
            {
            }
        }


    //
    // 明細　ＯＫ
    //
    private void OkB_Click(object sender, System.EventArgs e)
        {
            // OkB_Click commits the edit: it may mark the part for re-registration, adjusts the
            // code, writes loads, runs a full check, saves, refreshes the parent form and closes.
            int arr = data.Bui.SelectNo;

            //00/08/17
            //初期値の指定ｺｰﾄﾞに補正
            string Btype = "D";
            // These defaults stand for the stored values when the entry is new. A new entry
            // therefore counts as changed unless the entries happen to match the defaults.
            string SCodeD = "V";
            string OpD01 = "Type2";
            string OpD02 = "Type2";

            // When editing, the stored part prefix and second option type are compared with what
            // is on screen.
            if (iedit != 0)
            {
                //編集前のコード確認
                if (data.Bui.MSWarifu[arr].Length > 0)
                    Btype = data.Bui.MSWarifu[arr].Substring(0, 1);
                if (data.Bui.MType02[arr].Length > 0)
                    OpD01 = data.Bui.MType02[arr];
            }

            if (BuiT.Text.Length > 0)
                SCodeD = BuiT.Text.Substring(0, 1);
            if (textBox23.Text.Length > 0)
                OpD02 = textBox23.Text;


            // A change of code, part prefix or second option reloads the parts table. If
            // stddata.NoOrder then returns false, MSoshinkai is set to "100".
            if (SCodeT.Text != data.Bui.SeihinNo[arr] ||
                SCodeD != Btype ||
                OpD02 != OpD01) //03/05/14
            {

                //ﾎﾞｰﾄﾞのｺｰﾄﾞにあう部品表のﾃｰﾌﾞﾙを取得
                OS_Set();
                //06-10-02
                //ｺｰﾄﾞが変更になれば強制的に新規登録にする！
                if (!stddata.NoOrder(itype, SCodeT.Text, BuiT.Text,
                                             textBox23.Text, data.Bui.Shouhinno[arr]))
                    data.Bui.MSoshinkai[arr] = "100";

            }

            //11/03ＤＳ、３Ｄが選択されていたら単価を変更する
            Hanten_Chk();

            // DS3D_Chk may rewrite SCodeT for type 0, after the reverse flag has been corrected.
            DS3D_Chk();

            //明細の積載３０、エンドと連動
            if (msystem.IsNumeric(data.Buken.AllSend) == 11)
            {
                //08-12-14/一貫の場合各明細の単価変更をﾁｪｯｸ 
                string aCompD = "";
                string aMChk = "";
                if (dataGridView1.Rows.Count > 1)
                {
                    aCompD = dataGridView1["JATU", 0].Value.ToString();
                    aMChk = dataGridView1["MChk", 0].Value.ToString();

                    if ((aMChk.Trim() == "") && aCompD.Trim() !=AtuT.Text )
                    {
                        if (MessageBox.Show("■え～厚違うじゃん！（条件厚さ\u3000≠ 明細厚さ）\n\n全データの厚さを変更するの？",
                        "えらいこっちゃ", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Exclamation) == DialogResult.Yes)
                        {
                            // On Yes, the first row's thickness is stored in JAtsu before
                            // WorkUpdate runs.
                            JAtsu = aCompD.Trim();

                            //06/30-ワーク更新用共通ﾙｰﾁﾝ    
                            WorkUpdate();
                        }

                    }
                }
            }

            // Below send mode 11, and only for panels, loads and thickness are written to the work
            // data and the layout is reset.
            if (msystem.IsNumeric(data.Buken.AllSend) < 11 && BuiT.Text.Length > 0)
            {
                //07/12
                All_HedSet();
                WorkWarifut_Reset();
            }

            //06-10-02/新規にしたのはここで判定する
            if (iedit == 0)
            {
                // New entries always reach NoOrder here, with the part prefix defaulting to "V"
                // when BuiT is empty.
                int ReSyohin = 0;
                ReSyohin = (int) msystem.IsNumeric(SCodeT.Text);
                //00-09-15 POPUP条件ｾｯﾄ/おかしかったので修正
                string Btype01 = "V";
                if (BuiT.Text.Length > 0)
                    Btype01 = BuiT.Text.Substring(0, 1);


                //ﾎﾞｰﾄﾞのｺｰﾄﾞにあう部品表のﾃｰﾌﾞﾙを取得
                OS_Set();
                if (!stddata.NoOrder(itype, SCodeT.Text, Btype01,
                                             textBox23.Text, data.Bui.Shouhinno[arr]))
                    data.Bui.MSoshinkai[arr] = "100";
            }

            // The full check runs last, so MSend reflects the final code and loads before the
            // save.
            Err_Chk(-1);


            //option(01/08/18)=OKでも各部材の割増ﾌﾗﾝﾋﾞの端数が発生するので、各部材で計算もしておく  05/10/17

            Bui_Reset();


            // The part is saved under this ID before the parent reloads, so the parent shows the
            // saved state.
            string B_ID = label_ID.Text;

            //水道橋事件：転送時は同時に保存も必須
            data.Bui_Save(B_ID);

            //元画面のＤＧをＲｅｆｒｅｓｈする
            pointer.Data_Load();
            //画面を閉じる
            Close();
        }

        //
        // 最終画面に積載と径のデータをセット
        //
        private void All_HedSet()
        {
            //積載
            if (msystem.IsNumeric(textBox11.Text) == 0 && msystem.IsNumeric(textBox12.Text) == 0)
            {
                // When both loads are 0 and a part ID exists, Kajyu_Set runs before the writes
                // below.
                if (BuiT.Text.Length > 0)
                    //積今日用にセット
                    Kajyu_Set();
            }

            // Parts starting with R write the load to work field 3. All other parts write it to
            // field 1.
            if (BuiT.Text.Length > 0 && BuiT.Text.Substring(0, 1) == "R")
            {
                data.WorkUp(3, textBox11.Text);
            }
            else
            {
                data.WorkUp(1, textBox11.Text);
            }

            //軒裏
            data.WorkUp(2, textBox12.Text);
            //厚さ
            data.WorkUp(0, AtuT.Text);
        }

        //
        // 3D用計算
        //
        private void DS3D_Chk()
        {
            // DS3D_Chk only acts for type 0. It replaces the code with whatever stddata.DS_Chg
            // returns for the current thickness and loads.
            double Atu = msystem.IsNumeric(AtuT.Text);  //コーナーのみ厚さを見る
            double KajyuT = msystem.IsNumeric(textBox11.Text); //積載荷重
            double SassiT = msystem.IsNumeric(textBox12.Text); //積載荷重
            if (itype == 0)
            {
                SCodeT.Text = stddata.DS_Chg(SCodeT.Text, Atu, KajyuT, SassiT);
            }
        }

        //
        //積載が変更された時に明細備考に退避
        //
        private void textBox11_Leave(object sender, System.EventArgs e)
        {
            //明細編集用の画面
            if (msystem.IsNumeric(data.Buken.AllSend) > 1)
            {
            }
            else
            {
                //軒下の書き換えの値
                if (msystem.IsNumeric(textBox11.Text) == 0 && msystem.IsNumeric(textBox12.Text) == 0)
                {
                    // As in All_HedSet, Kajyu_Set runs when both loads are 0 and a part ID exists.
                    if (BuiT.Text.Length > 0)
                        //積今日用にセット
                        Kajyu_Set();
                }

                //圧縮積載の時には陸屋根で勾配があるので全Workに入れなおすようにする
                if (textBox11.Text != Kajyu1)
                {
                    if (BuiT.Text.Length > 0 && BuiT.Text.Substring(0, 1) == "R")
                    {
                        data.WorkUp(3, textBox11.Text);
                    }
                    else
                    {
                        data.WorkUp(1, textBox11.Text);
                    }
                }

                if (textBox12.Text != Kajyu2)
                {
                    data.WorkUp(2, textBox12.Text);
                }
            }
        }

        //
        // 見積選択画面で作業台ＤＢ描画が遅いので、明細画面をするメソッドの
        // 見積画面は、Onpaint＊＊で画面すでに表示されているのでそれより最後に動かしておく
        // のツボです
        //
        private void Form200_Shown(object sender, System.EventArgs e)
        {
            //住宅コードのみ
            if (msystem.IsNumeric(data.Buken.AllSend) > 1)
            {
                // In send modes above 1 the maximum-load list is rebuilt each time the form is
                // shown.
                SkajyuT.Items.Clear();
                SkajyuT.Items.Add("1800");
                SkajyuT.Items.Add("2000");
                SkajyuT.Items.Add("3600");
                SkajyuT.Items.Add("4700");
                SkajyuT.Items.Add("5700");
                SkajyuT.Items.Add("6800");
                SkajyuT.Items.Add("8500");

                //06-01/06
                if (iedit == 0 && data.Buken.AllSend!="14")
                    SkajyuT.Text = "3600";
            }

            //05-04-26/一貫はメジのグリッドが表年ないので、スコットで画面側の編集は不可にしておく
            if (itype == 0 && msystem.IsNumeric(data.Buken.AllSend) <= 1)
            {
                // The joint box is enabled only for type 0 in send modes 0 and 1.
                MejiBox.Enabled = true;
            }

            //対鉄骨／新規の場合だけだがしらさない！
            if (data.Bui.SelectNo == 0)
                data.Bui.KojiNo[data.Bui.SelectNo] = "";
        }

        //
        // ＪＦｏｒｍを開く
        //
        private void JForm_Open()
        {

            // Saves first and writes the grid to the detail data, then opens the order-sheet
            // dialog with the current part values.
            data.Edish_Save("");

            //明細ＤＢにまとめて書き込みする
            dataGridView1.Focus(); //forget!/05-07-12
            // The row count includes the trailing new row.
            int i6 = dataGridView1.Rows.Count;
            data.Dtl.MJuchuID = label_ID.Text;
            Dtl_DataSet();  //こいつが時間かかってた原因・2009-09-25”am3:52"


            //配達日
            string hiduke;
            string dtime;

            // The delivery date is taken from one picker as "yyyyMMdd" and the time from another
            // as "HHmm".
            System.DateTime dt = dateTimePicker13.Value;
            dt = dt.Date;
            hiduke = dt.ToString("yyyyMMdd");
            dt = dateTimePicker14.Value;
            dtime = dt.ToString("HHmm");

            Form290 HForm = new Form290();
            HForm.EditNo(0, i6, BuiT.Text, ShouhinNoT.Text,
                SkajyuT.Text, SCodeT.Text, AisyouT.Text,  AtuT.Text, hiduke, dtime); //00/10/03
            HForm.pointer = this;   //元画面をﾎﾟｲﾝﾀで持つようにした
            // The form is hidden while the order-sheet dialog is open. InData == 1 afterwards
            // means an order was created, so this form reloads its parent and closes. Mono leaves
            // a form hidden during a dialog disabled (it then ignores Close), so it is enabled again.
            this.Visible = false;
            HForm.ShowDialog();
            this.Visible = true;
            this.Enabled = true;


            //ハワーはｸﾞﾘｯﾄﾞをﾚﾌﾚｯｼｭすると、選んだ物件にﾌｫｰｶｽがあたらないので、処理を追加する
            if (InData == 1)
            {
                // After Close, the rest of the method still runs, including the sort, the reload
                // and WorkReload.
                MessageBox.Show("■注文書の作成が完了しました！\n\n「ふぁいる」－「別名保存」で物件名の変更が可能です！");
                pointer.Data_Load();
                Close();
            }

            //05/08/04
            //割付順を戻す
            if (checkBox1.Checked)
            {
                //ワークを編集中の見積に戻す
                string wW_ID = label_ID.Text;
                string BuiT01 = BuiT.Text;
                data.SortTable(wW_ID, BuiT01);
            }

            //メイン画面の品番情報をリロード
            if (data.Bui.MJatu[data.Bui.SelectNo] != "")
            {
                AtuT.Text = data.Bui.MJatu[data.Bui.SelectNo];
                AisyouT.Text = data.Bui.MAisyou[data.Bui.SelectNo];
                SCodeT.Text = data.Bui.SeihinNo[data.Bui.SelectNo];
                BuiT.Text = data.Bui.MSWarifu[data.Bui.SelectNo];
                SkajyuT.Text = data.Bui.MSKajyuN[data.Bui.SelectNo];
                ShouhinNoT.Text = data.Bui.Shouhinno[data.Bui.SelectNo];
            }

            //広島用：広島の商品をレコードに追加
            data.GokeiM3M2(0);

            //オリジナル行の処理
            data.Bui_WorkLoad(data.Bui.SelectNo); //00/10/30

            WorkReload();//06/07
        }

        //
        // 作業台登録からの検索とＯＥＭ部品登録
        //
        private void Dalvabex_Click(object sender, System.EventArgs e)
        {
            // The menu item's Tag selects the action: "100" order sheet, "110" OEM layout entry,
            // "120" work master file, "130" catalogue file.
            switch (((ToolStripMenuItem)sender).Tag.ToString())
            {
                //メイン
                case "100":
                    JForm_Open();
                    break;

                //住宅用
                case "110":
                    OemWarifu_Chg();
                    break;

                //作業台マスタ
                case "120":
                    string s_filename = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\BELROVIK\\BRIRIMEX\\Master\\dalvabex.xlsx";

                    // These send modes replace the path with a bare file name, which is resolved
                    // against the current directory.
                    if (data.Buken.AllSend.Equals("11")) s_filename = "_cdalvabex.xlsx";
                    if (data.Buken.AllSend.Equals("12")) s_filename = "_qualalin.xlsx";
                    if (data.Buken.AllSend.Equals("13")) s_filename = "_melbetec.xlsx";
                    if (data.Buken.AllSend.Equals("14")) s_filename = "_selrozo.xlsx";
                    if (data.Buken.AllSend.Equals("15")) s_filename = "_tortemex.xlsx";
                    if (data.Buken.AllSend.Equals("16")) s_filename = "_talvato.xlsx";
                    if (data.Buken.AllSend.Equals("17")) s_filename = "_cel.xlsx";

                    if (msystem.KuwataChk()) s_filename = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\BELROVIK\\BRIRIMEX\\Master\\yamada.xlsx";

                    //ローカルに作業台がないのでネットワーク上で開くようにする
                    if (!File.Exists(s_filename))
                    {
                        msystem.ProcessStart("http://portal.example:8080/eMonthly/EMVC0063/EMVC0063Index", ""); //8080
                    }
                    else if (File.Exists(s_filename))
                    {
                        msystem.ProcessStart(s_filename, "");
                    }
                    break;

                //規格品用
                case "130":
                    // The catalogue file is opened only if it exists, and nothing happens
                    // otherwise.
                    string j_filename = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\BELROVIK\\BRIRIMEX\\Master\\clionj.xlsx";

                    if (File.Exists(j_filename))
                    {
                        msystem.ProcessStart(j_filename, "");
                    }
                    break;
            }
        }

        //
        // 部材ＯＥＭ入力
        //
        private void OemWarifu_Chg()
        {
            int cr, rc;
            int Comp=0;
            cr = dataGridView1.SelectedCells[0].RowIndex;
            rc = dataGridView1.Rows.Count;
            // Without a selected row, or with the trailing new row selected, the user is warned
            // and nothing changes.
            if (dataGridView1.SelectedRows.Count == 0 || cr == rc - 1)
            {
                MessageBox.Show("変更する行を選択してください！", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            else
            {
            //08-12-14/一貫の場合各明細の単価変更をﾁｪｯｸ 
            string aCompD;
            // Comp becomes 1 only in send mode 11 when the first row's MChk is blank. It is passed
            // on to Form280.
            if (msystem.IsNumeric(data.Buken.AllSend) == 11)
            {
                aCompD = "";
                if (dataGridView1.Rows.Count > 1)
                {
                    aCompD = dataGridView1["MChk", 0].Value.ToString();
                    if (aCompD.Trim() == "")
                    {
                        Comp = 1;
                    }
                }
            }


                // A grid holding only the trailing new row has nothing to edit.
                if (rc == 1)return;

                // The row number shown in Slabel is passed to Form280 as the row to change.
                int rcs = int.Parse(msystem.IsNumeric(Slabel.Text).ToString());   
                string Warifu = dataGridView1["Warifu", cr].Value.ToString();
                string OemWarifu = dataGridView1["OEMWARIFU", cr].Value.ToString();

                //選択行の規格品判定/0:規格外
                int Tokushu = (int)msystem.IsNumeric(dataGridView1["Tokushu", cr].Value.ToString());

                //選択行の指定時期/20：外周足場 9：フリー
                string OemTime = dataGridView1["JSu", cr].Value.ToString();

                Form280 OemWForm = new Form280();
                OemWForm.EditNo(Warifu, OemWarifu, rcs,Comp,Tokushu, OemTime);
                OemWForm.pointer = this;   //元画面をﾎﾟｲﾝﾀで持つようにした
                OemWForm.ShowDialog();

                // The grid is reloaded afterwards to show what the dialog changed.
                WorkDtl_Load("", "", "");
            }
        }

        //
        //  行追加：ボタン
        //
        private void NewBtn_Click(object sender, System.EventArgs e)
        {
            //行追加
            AddLine();
        }

        //
        //  行追加：メニュー
        //
        private void LAdd_Click(object sender, EventArgs e)
        {
            //行追加
            AddLine();
        }

        //
        //  行追加共通ロジック
        //
        private void AddLine()
        {
            dataGridView1.Focus();
            int norows = dataGridView1.Rows.Count;

            int j = data.Count_Work();

            //編集行
            dataGridView1.CurrentCell = dataGridView1.Rows[norows - 1].Cells[0];
            Bui_Edit(0);
        }
    }
}
