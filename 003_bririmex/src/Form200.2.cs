/*
 * Handles the leave, key and click events of a part-entry form. As the user leaves the product,
 * code, wall-section, thickness and load fields, it rebuilds the choices of neighbouring controls
 * and writes changed values to the shared data object through data.WorkUp. Bui_Reset copies the
 * form fields into the data.Bui arrays at index data.Bui.SelectNo, and Bui_Edit and both print
 * handlers call it before opening Form210 or calling pdf. The detail grid is filled unbound
 * through WorkReload, WorkDtl_Load and Grid_Fill, and is refilled after edits, pastes and deletes.
 * Many branches depend on itype and on the number read from data.Buken.AllSend.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace bririmex
{
    public partial class Form200 : Form
    {
        private void comboBox1_Leave(object sender, EventArgs e)
        {
            // For itype 6, comboBox20 is enabled only while the trimmed code is "41"; other itypes
            // leave it as it is.
            if (itype == 6)
            {
                if (SCodeT.Text.Trim() == "41")
                {
                    comboBox20.Enabled = true;
                }
                else
                {
                    comboBox20.Enabled = false;
                }
            }
            // 厚み設定
            AtuT.Items.Clear();
            string seihin_Mei = msystem.Zenkaku(comboBox1.Text);
            string SCode = SCodeT.Text;
            // The two tests on "71" exclude each other: code "71" relabels the OS radio buttons
            // and disables OS1B, and any other code restores the first labels.
            if (SCodeT.Text != "71")
            {
                OS1B.Enabled = true;
                OS1B.Text = "ＯＳ長辺";
                OS2B.Text = "ＯＳ短辺腰壁";
                OS3B.Text = "ＯＳ短辺まぐさ";
            }
            if (SCodeT.Text == "71")
            {
                OS1B.Enabled = false;
                OS1B.Text = "下ｲﾝﾋﾞｼﾞのみ";
                OS2B.Text = "下ｲﾝﾋﾞｼﾞ(上3D)";
                OS3B.Text = "上下ｲﾝﾋﾞｼﾞ";
                // When the stored Shouhinno of the selected part reads as 0, OS2B becomes the
                // default choice.
                if (msystem.IsNumeric(data.Bui.Shouhinno[data.Bui.SelectNo]) == 0) OS2B.Checked = true;
            }
            // For itype 0 and 4 the product name is looked up from itype and the code, and fa_type
            // is run so textBox22 and textBox23 follow the new name.
            if (itype == 0 || itype == 4)
            {
                comboBox1.Text = data.SeihinMei(itype.ToString(), SCode);
                fa_type();
            }
            if (msystem.HasString(seihin_Mei, "ＢＳ"))
            {
                // A current thickness of 75 or 80 is raised to 100 because the list built here
                // starts at 100.
                if (AtuT.Text == "75" || AtuT.Text == "80") AtuT.Text = "100";
                AtuT.Items.Add("100");
                if (data.Buken.KojoC == "20" || data.Buken.KojoC == "30") AtuT.Items.Add("120");
                else AtuT.Items.Add("125");
                if (itype == 0)
                {
                    // For itype 0 the first character of BuiT is replaced by "B". The remaining
                    // text goes through msystem.right_str with width 4 and fill "0".
                    seihin_Mei = BuiT.Text;
                    if (seihin_Mei.Length > 1)
                    {
                        seihin_Mei = seihin_Mei.Substring(1, seihin_Mei.Length - 1);
                        seihin_Mei = msystem.right_str(4, seihin_Mei, "0");
                        BuiT.Text = "B" + seihin_Mei;
                    }
                }
            }
            else
            {
                // Later blocks in this branch may clear and rebuild the list, so the last matching
                // block wins. Example: itype 0, code 5, KojoC "10" and AllSend "0" give 75, 100,
                // 125 and 150.
                if (msystem.IsNumeric(SCode) < 8)
                {
                    if (data.Buken.KojoC == "20" || data.Buken.KojoC == "30") AtuT.Items.Add("80");
                    else AtuT.Items.Add("75");
                }
                else
                {
                    // For codes of 8 and above no 75 or 80 is added. When AllSend reads below 10,
                    // a current 75 is moved to 100.
                    if (msystem.IsNumeric(data.Buken.AllSend) < 10)
                    {
                        if (AtuT.Text == "75") AtuT.Text = "100";
                    }
                }
                AtuT.Items.Add("100");
                if (data.Buken.KojoC == "20" || data.Buken.KojoC == "30") AtuT.Items.Add("120");
                else AtuT.Items.Add("125");
                
                if (itype == 0)
                {
                    if (msystem.IsNumeric(SCode) < 22 && msystem.IsNumeric(SCode) != 19) AtuT.Items.Add("150");
                }
                if (itype == 4 && !msystem.HasString(seihin_Mei, "ＤＤＤ")) AtuT.Items.Add("150");
                if (itype == 4 && msystem.HasString(seihin_Mei, "ミニ"))
                {
                    AtuT.Items.Clear();
                    AtuT.Items.Add("100");
                }
                // Code 91 narrows the list to one thickness chosen by plant and selects it.
                if (msystem.IsNumeric(SCode) == 91)
                {
                    AtuT.Items.Clear();
                    if (data.Buken.KojoC == "20" || data.Buken.KojoC == "30")
                    {
                        AtuT.Items.Add("80");
                        AtuT.Text = "80";
                    }
                    else
                    {
                        AtuT.Items.Add("75");
                        AtuT.Text = "75";
                    }
                }
                // When AllSend reads above 1, this block replaces every list built above with 75,
                // 80 and 100.
                if (msystem.IsNumeric(data.Buken.AllSend) > 1)
                {
                    AtuT.Items.Clear();
                    AtuT.Items.Add("75");
                    AtuT.Items.Add("80");
                    AtuT.Items.Add("100");
                }
            }
            if (itype == 4)
            {
                seihin_Mei = BuiT.Text;
                // Only a BuiT of two or more characters is touched. A first character other than
                // "L" or "C" is replaced by "L".
                if (seihin_Mei.Length > 1)
                {
                    if (seihin_Mei.Substring(0, 1) != "L" && seihin_Mei.Substring(0, 1) != "C")
                    {
                        seihin_Mei = seihin_Mei.Substring(1, seihin_Mei.Length - 1);
                        seihin_Mei = msystem.right_str(4, seihin_Mei, "0");
                        BuiT.Text = "L" + seihin_Mei;
                    }
                    if (msystem.IsNumeric(SCode) != 371)
                    {
                        seihin_Mei = seihin_Mei.Substring(1, seihin_Mei.Length - 1);
                        seihin_Mei = msystem.right_str(4, seihin_Mei, "0");
                        BuiT.Text = "L" + seihin_Mei;
                    }
                }
            }
            fa_type();
        }
        private void Jyutaku_init(int i)
        {
            if (msystem.IsNumeric(data.Buken.AllSend) < 2)
            {
                return;
            }
            if (itype != 0 && iedit == 1)
            {
                return;
            }
            if (BuiT.Text.Length > 1)
            {
                BuiT.Text = BuiT.Text.ToUpper();
                string moji1 = BuiT.Text.Substring(0, 1);
                // Parts starting with R or M take their load and thickness from AllSend: "11"
                // gives 1800 and 75, "17" gives 1000 and 80, and any other value gives 2000 and
                // 80.
                if (moji1.Equals("R") || moji1.Equals("M"))
                {
                    if (data.Buken.AllSend == "11")
                    {
                        SkajyuT.Text = "1800";
                        AtuT.Text = "75";
                    }
                    else if (data.Buken.AllSend == "17")
                    {
                        SkajyuT.Text = "1000";
                        AtuT.Text = "80";
                    }
                    else
                    {
                        SkajyuT.Text = "2000";
                        AtuT.Text = "80";
                    }
                }
                else
                {
                    // Other prefixes get thickness 100, and the load is raised to at least 3600
                    // unless AllSend is "14".
                    AtuT.Text = "100";
                    if (msystem.IsNumeric(SkajyuT.Text) < 3600)
                    {
                        if(data.Buken.AllSend != "14")
                        SkajyuT.Text = "3600";
                    }

                }
            }
            // The load then decides the thickness, overriding the value set above: 1800 gives 75,
            // 2000 gives 80, and 3600 or more gives 100.
            if (SkajyuT.Text == "1800")
                AtuT.Text = "75";
            if (SkajyuT.Text == "2000")
                AtuT.Text = "80";
            // A load of 1800 or 2000 rewrites the BuiT prefix. For AllSend "11" the first two
            // characters become "RL"; otherwise the first becomes "R". Example: "M0012" with
            // AllSend "12" gets 2000 and becomes "R0012".
            if (SkajyuT.Text == "1800" || SkajyuT.Text == "2000")
            {
                if (data.Buken.AllSend.Equals("11"))
                {
                    BuiT.Text = "RL" + BuiT.Text.Substring(2, BuiT.Text.Length - 2);
                }
                else
                {
                    BuiT.Text = "R" + BuiT.Text.Substring(1, BuiT.Text.Length - 1);
                }
            }
            if (msystem.IsNumeric(SkajyuT.Text) >= 3600)
                AtuT.Text = "100";
            String sendo = data.Buken.AllSend;
            String jyu = SkajyuT.Text;
            String sai = BuiT.Text.ToUpper();
            // 商品のみ(入居)
            String[] Item = DataImport.Clionj(sendo, jyu, sai, "");
            var Item2 = DataImport.Clionj2(data.Buken.DairitenC);
            // ShouhinNoT is filled only while it reads below 10. The dealer result goes in first,
            // and a non-empty Clionj result replaces it.
            if (msystem.IsNumeric(ShouhinNoT.Text) < 10)
            {
                if (Item2[0] != "") ShouhinNoT.Text = Item2[0];
            }
            if (Item[0] != "")
            {
                if (msystem.IsNumeric(ShouhinNoT.Text) < 10)
                {
                    ShouhinNoT.Text = Item[0];
                }
                // AisyouT is filled only when blank, so text the user typed is kept.
                if (AisyouT.Text.Trim() == "")
                {
                    AisyouT.Text = Item[2];
                }
            }
        }
       /// <summary>
       /// Normalises the section code to upper case and a fixed layout, sets the load fields, and
       /// pushes a prefix change into the work rows.
       /// </summary>
       private void BuiT_Leave(object sender, EventArgs e)
        {
            if (BuiT.Text.Length > 0)
            {
                BuiT.Text = BuiT.Text.ToUpper();
                string moji1, sou;
                double suuji1;
                string Text = BuiT.Text;
                //  半角大文字に統一した壁区間を参照！-2
                if (Text.Length == 1)
                {
                    // One character gets "0000" appended, e.g. "f" becomes "F0000".
                    moji1 = Text.Substring(0, 1);
                    BuiT.Text = moji1 + "0000";
                }
                else if (Text.Length == 2)
                {
                    // A letter followed by a character that msystem.NumChk accepts is split, and
                    // the digit goes through right_str with width 4. Two letters get "000", e.g.
                    // "RL" becomes "RL000".
                    if (msystem.NumChk(Text.Substring(1, 1)))
                    {
                        moji1 = Text.Substring(0, 1);
                        sou = Text.Substring(1, 1);
                        suuji1 = msystem.IsNumeric(sou);
                        BuiT.Text = moji1 + msystem.right_str(4, suuji1.ToString(), "0");
                    }
                    else
                    {
                        moji1 = Text.Substring(0, 2);
                        BuiT.Text = moji1 + "000";
                    }
                }
                else
                {
                    // Longer codes are reformatted only in span mode. The first two characters are
                    // kept, and the rest is read as a number and goes through right_str with width
                    // 3.
                    if (checkBox1.Checked)
                    {
                        moji1 = Text.Substring(0, 2);
                        sou = Text.Substring(2, Text.Length - 2);
                        suuji1 = msystem.IsNumeric(sou);
                        BuiT.Text = moji1 + msystem.right_str(3, suuji1.ToString(), "0");
                    }
                }
                // Only the prefixes F, G, R, E and M allow a horizontal load to be entered.
                fa_type();
                // 水平抗力の入力
                if ((BuiT.Text.Substring(0, 1) == "F") || (BuiT.Text.Substring(0, 1) == "G") || (BuiT.Text.Substring(0, 1) == "R") ||
                    (BuiT.Text.Substring(0, 1) == "E")||(BuiT.Text.Substring(0, 1) == "M"))
                    SkajyuT.Enabled = true;
                else SkajyuT.Enabled = false;
                Jyutaku_init(iFocus);
                // Load defaults are applied only when both pressure fields read 0, so values
                // already entered are not overwritten.
                if (msystem.IsNumeric(textBox11.Text) == 0 && msystem.IsNumeric(textBox12.Text) == 0)
                {
                    Kajyu_Set();
                }
            }
            // swarifu holds the earlier section code. When the code changed outside span mode and
            // both codes have five characters, their first three characters are passed as old and
            // new. Example: "F0012" to "G0012" passes "F00" and "G00".
            if (swarifu != BuiT.Text)
            {
                if (!checkBox1.Checked)
                {
                    if (swarifu.Length == 5 && BuiT.Text.Length == 5)
                    {
                        string eb1 = swarifu.Substring(0, 3);
                        string af1 = BuiT.Text.Substring(0, 3);
                        data.Work_WarifuChg(eb1, af1);
                    }
                }
                WorkWarifut_Reset();
            }
        }
        private void WorkWarifut_Reset()
        {
            // Runs only when AllSend reads below 11. In span mode the table is sorted by ID and
            // section; otherwise a non-empty section from Work_StWarifu replaces BuiT.
            if (msystem.IsNumeric(data.Buken.AllSend) < 11)
            {
                if (checkBox1.Checked)
                {
                    string id = label_ID.Text;
                    string eb1 = BuiT.Text;
                    data.SortTable(id, eb1);
                }
                else
                {
                    string ebt1 = data.Work_StWarifu();
                    if (ebt1 != "")
                    {
                        BuiT.Text = ebt1;
                    }
                }
                WorkReload();
            }
        }
        /// <summary>
        /// 明細を一覧に写す（Mono の DataGridView は連結すると新規行へ入るたびに空行を足すため、連結しない）
        /// </summary>
        private void Grid_Fill(DataTable dt)
        {
            dataGridView1.Rows.Clear();
            foreach (DataRow r in dt.Rows)
            {
                DataGridViewRow row = new DataGridViewRow();
                // Each grid column takes the row field named by its DataPropertyName, and columns
                // without one get null. Every non-empty DataPropertyName must be a column of dt,
                // or the DataRow indexer throws.
                row.CreateCells(dataGridView1, dataGridView1.Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName == "" ? null : r[c.DataPropertyName]).ToArray());
                dataGridView1.Rows.Add(row);
            }
            // One is subtracted for the trailing new-entry row, which Bui_Edit, LCopy_Click and
            // LPaste_Click treat as the last grid row.
            label2.Text = (dataGridView1.Rows.Count - 1).ToString();  //明細件数（選択の処理は最初の行で走る）
        }
        private void WorkDtl_Load(string haba, string nagasa, string meji)
        {
            DataTable eb2 = new DataTable();
            eb2 = data.WorkDTL_table(haba, nagasa, meji);
            // Turning column generation off keeps only the columns defined on the grid, which
            // Grid_Fill relies on.
            dataGridView1.AutoGenerateColumns = false;
            Grid_Fill(eb2);
            // The totals are read at SelectNo, so callers run data.Bui_WorkLoad first, as
            // WorkUpdate and Bui_Edit do.
            Goukeisu.Text = data.Bui.KJGoukeisu[data.Bui.SelectNo];
            GoukeiM3.Text = data.Bui.KJGoukeiM3[data.Bui.SelectNo];
        }
        private void fa_type()
        {
            string seihin_Mei = msystem.Zenkaku(comboBox1.Text);
            // The tests run in order, so a name containing both "ファ" and "トソウ" enables only
            // textBox22. Other itypes leave both fields unchanged.
            if (itype == 0 || itype == 4)
            {
                if (msystem.HasString(seihin_Mei, "ファ"))
                {
                    textBox22.Enabled = true;
                    textBox23.Enabled = false;
                    textBox23.Text = "";
                }
                else if (msystem.HasString(seihin_Mei, "トソウ"))
                {
                    textBox22.Enabled = false;
                    textBox22.Text = "";
                    textBox23.Enabled = true;
                }
                else
                {
                    textBox22.Text = "";
                    textBox23.Text = "";
                    textBox22.Enabled = false;
                    textBox23.Enabled = false;
                }
            }
        }
        private void Kajyu_Set()
        {
            // Runs only when AllSend reads 1 or less, the range that Jyutaku_init skips.
            if(msystem.IsNumeric(data.Buken.AllSend) > 1)
            {
                return;
            }
            string code = SCodeT.Text;
            if (BuiT.Text.Length > 0)
            {
                // 耐震 2021 09 09
                if ((BuiT.Text.Substring(0, 1) == "F") || (BuiT.Text.Substring(0, 1) == "G") || (BuiT.Text.Substring(0, 1) == "R") ||
                    (BuiT.Text.Substring(0, 1) == "E")|| (BuiT.Text.Substring(0, 1) == "M"))
                {
                    // Code 91 offers only 3600. Otherwise R and M start with 1000, 1500 and 2000
                    // and default to 1000 unless the current text has four characters, and every
                    // prefix in this group then gets 2400 through 5000.
                    SkajyuT.Enabled = true;
                    SkajyuT.Items.Clear();
                    if (msystem.IsNumeric(code) == 91)
                    {
                        SkajyuT.Items.Clear();
                        SkajyuT.Items.Add("3600");
                        SkajyuT.Text = "3600";
                    }
                    else
                    {
                        if (BuiT.Text.Substring(0, 1) == "R" || BuiT.Text.Substring(0, 1) == "M")
                        {
                            SkajyuT.Items.Add("1000");
                            SkajyuT.Items.Add("1500");
                            SkajyuT.Items.Add("2000");
                            if (SkajyuT.Text.Length != 4)
                                SkajyuT.Text = "1000";
                        }
                        SkajyuT.Items.Add("2400");
                        SkajyuT.Items.Add("3000");
                        SkajyuT.Items.Add("3600");
                        SkajyuT.Items.Add("4000");
                        SkajyuT.Items.Add("4200");
                        SkajyuT.Items.Add("4600");
                        SkajyuT.Items.Add("5000");
                    }
                    // F, G and E reset both pressures to "0" and raise the load to at least 2400.
                    if ((BuiT.Text.Substring(0, 1) == "F") || (BuiT.Text.Substring(0, 1) == "G") || (BuiT.Text.Substring(0, 1) == "E"))
                    {
                        textBox11.Text = "0";
                        textBox12.Text = "0";
                        if (msystem.IsNumeric(SkajyuT.Text) < 2400)
                        {
                            SkajyuT.Text = "2400";
                        }
                    }
                }
                else
                {
                    // Other prefixes disable the load, with 1500 for code 19 and 0 otherwise.
                    SkajyuT.Enabled = false;
                    if (msystem.IsNumeric(code) == 19)
                    {
                        SkajyuT.Text = "1500";
                    }
                    else
                    {
                        SkajyuT.Text = "0";
                    }
                }
                // Kajyu3 holds the loaded value, so only a changed load is written to the work
                // rows.
                if (SkajyuT.Text != Kajyu3) data.WorkUp(1, SkajyuT.Text);
                if ((BuiT.Text.Substring(0, 1) == "P") || (BuiT.Text.Substring(0, 1) == "B"))
                {
                    textBox12.Text = "";
                    string bui_Uid = AtuT.Text;
                    if ((BuiT.Text.Substring(0, 1) == "B"))
                    {
                        if (textBox11.Text != "3000" && textBox11.Text != "3300")
                            textBox11.Text = "3000";
                    }
                    else
                    {
                        // For P, the positive pressure follows the thickness: 80 gives 600, 100
                        // gives 700, 120 gives 900 and 150 gives 1000. Other thicknesses keep the
                        // current value.
                        if (msystem.IsNumeric(bui_Uid) == 80) textBox11.Text = "600";
                        else if (bui_Uid == "100") textBox11.Text = "700";
                        else if (bui_Uid == "120") textBox11.Text = "900";
                        else if (bui_Uid == "150") textBox11.Text = "1000";
                    }
                }
                if (BuiT.Text.Length > 0)
                {
                    if ((BuiT.Text.Substring(0, 1) == "V") || (BuiT.Text.Substring(0, 1) == "H") || (BuiT.Text.Substring(0, 1) == "R") ||
                    (BuiT.Text.Substring(0, 1) == "M"))
                    {
                        // dkaze stays all zero unless the property asks for calculation. In that
                        // case V and H fall back to the minimums below, and R and M get 0 and
                        // 1000.
                        double[] dkaze = new double[4];
                        if (data.Buken.KajyuKeisan == "1") // 1:計算する
                        {
                            int iId1 = (int)msystem.IsNumeric(data.Buken.Sodokubun);//地域区分（0～４）
                            double iH1 = msystem.IsNumeric(data.Buken.Takasa);//建物の高さ
                            int iV1 = (int)msystem.IsNumeric(data.Buken.KijyunVo);//基準風速
                            double htcs1 = msystem.IsNumeric(textBox9.Text);//受材間隔
                            dkaze = KazeCalc.WGet(iId1, iH1, iV1, htcs1);
                        }
                        if ((BuiT.Text.Substring(0, 1) == "V") || (BuiT.Text.Substring(0, 1) == "H"))
                        {
                            // Values are rounded up to the next 100, and element 1 is negated for
                            // the negative field. Example: 1234 gives 1300, and -750 gives 7.5,
                            // rounded up to 8, so 800.
                            textBox11.Text = (Math.Ceiling(dkaze[0] / 100) * 100).ToString();
                            textBox12.Text = (Math.Ceiling(-dkaze[1] / 100) * 100).ToString();
                            if (msystem.IsNumeric(textBox11.Text) < 1000) textBox11.Text = "1000";
                            // With "ﾀｲﾙ" in the name the negative minimum is 1000, otherwise 800.
                            // A tile value of 1000 or more skips both branches.
                            if (comboBox1.Text.Contains("ﾀｲﾙ") && msystem.IsNumeric(textBox12.Text) < 1000)
                            {
                                textBox12.Text = "1000";
                            }
                            else if (msystem.IsNumeric(textBox12.Text) < 800)
                            {
                                textBox12.Text = "800";
                            }
                        }
                        else
                        {
                            textBox11.Text = "0";
                            textBox12.Text = (Math.Ceiling(-dkaze[3] / 100) * 100).ToString();
                            if (msystem.IsNumeric(textBox12.Text) < 1000) textBox12.Text = "1000";
                        }
                    }
                }
                if (BuiT.Text.Length > 0)
                {
                    // 風圧力 
                    if ((BuiT.Text.Substring(0, 1) == "C") || (BuiT.Text.Substring(0, 1) == "L"))
                    {
                        string bui_Uid = msystem.Zenkaku(comboBox1.Text);
                        // A name containing "ＢＳ" keeps 3300 and otherwise uses 3000, with no
                        // negative pressure. Other names get 2400 and a negative pressure of 1600
                        // only for "ミニ".
                        if (msystem.HasString(bui_Uid, "ＢＳ"))
                        {
                            if (textBox11.Text != "3300")
                            {
                                textBox11.Text = "3000";
                            }
                            textBox12.Text = "0";
                        }
                        else
                        {
                            textBox11.Text = "2400";
                            if (msystem.HasString(bui_Uid, "ミニ")) textBox12.Text = "1600";
                            else textBox12.Text = "0";
                        }
                    }
                    // Kajyu1 and Kajyu2 hold the loaded pressures, so only changed values are
                    // written. R and M write the positive value as kind 3, and other prefixes as
                    // kind 1.
                    if (textBox11.Text != Kajyu1)
                    {
                        if ((BuiT.Text.Substring(0, 1) == "R" || (BuiT.Text.Substring(0, 1) == "M"))) {
                            data.WorkUp(3, textBox11.Text);
                        } else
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
        }
        private void button4_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifiers, so Shift+Enter fails this test and reaches only the last
            // block. KeyCode ignores modifiers, so Delete and N fire with any modifier held.
            if (e.KeyData == Keys.Return)
            {
                e.Handled = true;
                Bui_Edit(0);
            }
            if (e.KeyCode == Keys.Delete)
            {
                LDelete_Click(sender, e);
            }
            if (e.KeyCode == Keys.N)
            {
                AddLine();
            }
            if ((e.KeyCode == Keys.Return) && (e.Shift))
            {
                Anahole_Click(sender, e);
                dataGridView1.Focus();
            }
        }
        private void Dtl_DataSet()
        {
            // Copies the current entry values into data.Dtl so Form210 starts from them. Haikin is
            // reset to "0" each time.
            data.Dtl.MSKajyuN = SkajyuT.Text;// 水平抗力
            data.Dtl.MSeikajyuN = textBox11.Text;  // 正压 
            data.Dtl.MFukajyuN = textBox12.Text; // 负压
            data.Dtl.MType01 = textBox22.Text;     // 妻面壁類
            data.Dtl.MType02 = textBox23.Text;
            data.Dtl.MJatu = AtuT.Text;
            data.Dtl.Haikin = "0";
            data.Dtl.MJuchuID = label_ID.Text;
        }
        private void Bui_Edit(int init)
        {
            int editmode = 0;
            int iEditStrat = 0;
            int edit5 = 0;
            int iCount = data.Count_Work();
            if (dataGridView1.SelectedCells.Count == 0) return;
            int iRowNo = dataGridView1.SelectedCells[0].RowIndex;
            // When the new-entry row is selected, editing starts one past the number in column 0
            // of the row above, or at 1 in an empty grid, and editmode stays 0. Any other row sets
            // editmode 1 and starts from the number in Slabel.
            int iCnt = dataGridView1.Rows.Count;
            if (iRowNo == iCnt - 1)
            {
                if (iRowNo > 0) iRowNo = Int32.Parse(dataGridView1[0, iRowNo - 1].Value.ToString());
                iEditStrat = iRowNo + 1;
            } // 非選択
            else
            {
                editmode = 1;
                iEditStrat = Int32.Parse(msystem.IsNumeric(Slabel.Text).ToString());
            } // >一覧上から何番目かが入ってます<
            if (msystem.IsNumeric(data.Buken.AllSend) == 11)
            {
                edit5 = 1;
            }
            // The form state is saved into data.Bui and data.Dtl before the dialog opens. OSgroup
            // and checkBox1 are not re-enabled in this method.
            Bui_Reset();
            Dtl_DataSet();
            OSgroup.Enabled = false;
            checkBox1.Enabled = false;
            Form210 form5 = new Form210();
            string swarifu1 = SCodeT.Text;
            string wari0 = BuiT.Text;
            string cat = textBox3.Text;
            string niorosi1 = comboBox20.Text;
            string sangi1 = comboBox19.Text;
            form5.EditNo(itype, editmode, iEditStrat, iCount, swarifu1, sangi1, wari0, cat, edit5, niorosi1);
            form5.pointer3 = this;
            if (init == 1)
            {
                form5.StartPosition = FormStartPosition.CenterScreen;
            }
            // ShowDialog blocks until Form210 closes. Then the table is re-sorted in span mode,
            // the totals are recomputed and the part is reloaded.
            form5.ShowDialog();
            if (checkBox1.Checked)
            {
                string id1 = label_ID.Text;
                string wari1 = BuiT.Text;
                data.SortTable(id1, wari1);
            }
            data.GokeiM3M2(0);
            data.Bui_WorkLoad(data.Bui.SelectNo);
            // In the add case iRowNo holds the column-0 number, e.g. 3 details plus the new row
            // give 3, so row 4 is selected.
            Select_Data(iRowNo + 1);
        }
        public void Select_Data(int No)
        {
            WorkReload();
            int iCntRow = dataGridView1.Rows.Count;
            // A row number past the end selects the last row, the new-entry row.
            if (No < iCntRow)
            {
                dataGridView1.CurrentCell = dataGridView1.Rows[No].Cells[0];
            }
            else
            {
                dataGridView1.CurrentCell = dataGridView1.Rows[iCntRow - 1].Cells[0];
            }
            dataGridView1.Focus();
        }
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The thickness change is written before Bui_Reset runs again, so the print uses the
            // saved section and rows. The array holds only the selected part.
            DS3D_Chk();
            Bui_Reset();
            if (AtuT.Text != JAtsu) WorkUpdate();
            Bui_Reset();
            WorkWarifut_Reset();
            int[] a = new int[1]; a[0] = data.Bui.SelectNo;
            pdf.Warifu(a, 0);
        }

        private void OS_Set()
        {
            int ino = data.Bui.SelectNo;
            // The first checked button wins, in the order OS1B, OS2B, OS3B, StdB. With none
            // checked the value is kept.
            if (OS1B.Checked) data.Bui.Shouhinno[ino] = "1"; else
            if (OS2B.Checked) data.Bui.Shouhinno[ino] = "2"; else
            if (OS3B.Checked) data.Bui.Shouhinno[ino] = "3"; else
            if (StdB.Checked) data.Bui.Shouhinno[ino] = "0";
        }
        private void Bui_Reset()
        {
            int iBui_Uid = data.Bui.SelectNo;
            data.Bui.MBunrui[iBui_Uid] = itype.ToString();
            data.Bui.SeihinMei[iBui_Uid] = comboBox1.Text;
            data.Bui.SeihinNo[iBui_Uid] = SCodeT.Text;
            // textBox3 must hold an integer, or Int32.Parse throws. Leading zeros are dropped,
            // e.g. "007" is stored as "7".
            data.Bui.Bukenjyokn[iBui_Uid] = Int32.Parse(textBox3.Text).ToString();
            data.Bui.MJatu[iBui_Uid] = AtuT.Text;
            data.Bui.MJuchuID[iBui_Uid] = label_ID.Text;
            data.Bui.MAisyou[iBui_Uid] = AisyouT.Text;
            if (checkBox1.Checked) data.Bui.MSort[iBui_Uid] = "1"; else data.Bui.MSort[iBui_Uid] = "0";
            data.Bui.MSWarifu[iBui_Uid] = BuiT.Text;
            data.Bui.ToriTakasa[iBui_Uid] = textBox9.Text;
            data.Bui.MSKajyuN[iBui_Uid] = SkajyuT.Text;
            data.Bui.MSeikajyuN[iBui_Uid] = textBox11.Text;
            data.Bui.MFukajyuN[iBui_Uid] = textBox12.Text;
            data.Bui.Kibonyubi[iBui_Uid] = dateTimePicker13.Value.Date.ToString("yyyyMMdd");
            data.Bui.Nounyutime[iBui_Uid] = dateTimePicker14.Value.ToString("HHmm");
            // "111" is the default. The texts compared below are all different, so at most one of
            // them replaces it.
            data.Bui.ShashuNo[iBui_Uid] = "111";
            if (comboBox2.Text == "1T平") data.Bui.ShashuNo[iBui_Uid] = "101";
            if (comboBox2.Text == "2T平") data.Bui.ShashuNo[iBui_Uid] = "102";
            if (comboBox2.Text == "3T") data.Bui.ShashuNo[iBui_Uid] = "103";
            if (comboBox2.Text == "4T ｼ ｮｰﾄ") data.Bui.ShashuNo[iBui_Uid] = "141";
            if (comboBox2.Text == "1Tﾎｺ") data.Bui.ShashuNo[iBui_Uid] = "201";
            if (comboBox2.Text == "2Tﾎｺ") data.Bui.ShashuNo[iBui_Uid] = "202";

            string zld1 = BinkT.Text.Trim().ToUpper();
            data.Bui.Binku[iBui_Uid] = zld1;

            if (comboBox2.Text == "小型平") data.Bui.ShashuNo[iBui_Uid] = "104";
            if (comboBox2.Text == "大型平") data.Bui.ShashuNo[iBui_Uid] = "111";
            if (comboBox2.Text == "ﾄﾚｰﾗｰ平") data.Bui.ShashuNo[iBui_Uid] = "120";
            if (comboBox2.Text == "小型ｸﾚｰﾝ") data.Bui.ShashuNo[iBui_Uid] = "204";
            if (comboBox2.Text == "大型ｸﾚｰﾝ") data.Bui.ShashuNo[iBui_Uid] = "211";
            if (comboBox2.Text == "ﾄﾚｰﾗｰｸﾚｰﾝ") data.Bui.ShashuNo[iBui_Uid] = "220";

            data.Bui.SojiNo[iBui_Uid] = comboBox18.Text;
            data.Bui.HantenNo[iBui_Uid] = comboBox19.Text;
            // comboBox20 is padded to two characters, e.g. blank gives "00" and "3" gives "30".
            // Its first character is stored as Nioroshi and its second as SangiNo.
            if (comboBox20.Text == "") comboBox20.Text = "00";
            if (comboBox20.Text.Length == 1) comboBox20.Text = comboBox20.Text + "0";
            data.Bui.Nioroshi[iBui_Uid] = comboBox20.Text.Substring(0, 1);
            data.Bui.SangiNo[iBui_Uid] = comboBox20.Text.Substring(1, 1);
            data.Bui.FukuorsiNo[iBui_Uid] = comboBox21.Text;
            data.Bui.MType01[iBui_Uid] = textBox22.Text;
            data.Bui.MType02[iBui_Uid] = textBox23.Text;
            // OS_Set runs first, so when AllSend reads above 1 the number from ShouhinNoT replaces
            // the OS choice.
            OS_Set();
            if (msystem.IsNumeric(data.Buken.AllSend) > 1)
            {
                data.Bui.Shouhinno[iBui_Uid] = msystem.IsNumeric(ShouhinNoT.Text).ToString();
            }
        }
        private void dateTimePicker14_Leave(object sender, EventArgs e)
        {
            string eb1 = dateTimePicker14.Value.ToString("HHmm");
            // Midnight reads as 0 and is moved to 00:05. The pattern has no date part, so
            // ParseExact uses the current date.
            if (msystem.IsNumeric(eb1) == 0) dateTimePicker14.Value = DateTime.ParseExact("0005", "HHmm", null);
        }
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Hanten_Chk();
            DS3D_Chk();
            if (AtuT.Text != JAtsu) WorkUpdate();
            Bui_Reset();
            if (itype == 0 || itype == 4)
            {
                WorkWarifut_Reset();
            }
            int[] a = new int[1]; a[0] = data.Bui.SelectNo;
            pdf.list(a, 0);
        }
        private void comboBox10_Leave(object sender, EventArgs e)
        {
            if (this.ActiveControl.Tag != null)
            {
                int asize = 0;
                Control c = this.ActiveControl;
                if (c != null)
                {
                    // ActiveControl is the control receiving focus, and its Tag is parsed as an
                    // integer and passed to Jyutaku_init.
                    asize = int.Parse(this.ActiveControl.Tag.ToString());
                }
                Jyutaku_init(asize);
                if (SkajyuT.Text != Kajyu3) data.WorkUp(1, SkajyuT.Text);
            }
        }
        private void comboBox4_Leave(object sender, EventArgs e)
        {
            if (AtuT.Text != JAtsu && msystem.IsNumeric(data.Buken.AllSend) <= 1)
            {
                if (AtuT.Text != JAtsu) WorkUpdate();
            }
            // For AllSend above 1 the load follows the thickness, using the same pairs as
            // Jyutaku_init: 75 gives 1800 and 80 gives 2000. 100 raises the load to at least 3600
            // unless AllSend is "14".
            if (msystem.IsNumeric(data.Buken.AllSend) > 1)
            {
                if (AtuT.Text == "75") SkajyuT.Text = "1800";
                if (AtuT.Text == "80") SkajyuT.Text = "2000";
                if (AtuT.Text == "100")
                {
                    if (msystem.IsNumeric(SkajyuT.Text) < 3600)
                        if(data.Buken.AllSend != "14")
                        SkajyuT.Text = "3600";
                }
            }
        }
        private void WorkUpdate()
        {
            if (msystem.IsNumeric(data.Buken.AllSend) < 11)
            {
                // Only a changed thickness is written, and only when AllSend reads below 11. The
                // totals and the grid are refreshed in every case.
                if (AtuT.Text != JAtsu) data.WorkUp(0, AtuT.Text);
            }
            data.GokeiM3M2(0);
            data.Bui_WorkLoad(data.Bui.SelectNo);
            WorkReload();
        }
        private void WorkReload()
        {
            string haba = "";
            string nagasa = "";
            string meji = "";
            if (iFileter == 1)
            {
                // With the filter on, a zero or non-numeric length or width becomes an empty
                // string, the same as with the filter off. Meji is blanked only when it is exactly
                // "0".
                nagasa = msystem.IsNumeric(NagaTxBox.Text).ToString();
                haba = msystem.IsNumeric(HabaTxBox.Text).ToString();
                meji = MejiBox.Text.Trim();
                if (nagasa == "0") nagasa = "";
                if (haba == "0") haba = "";
                if (meji == "0") meji = "";
            }
            WorkDtl_Load(haba, nagasa, meji);
        }
        private void LCopy_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0) MessageBox.Show("行を選択してください！", "エラー");
            else
            {
                int iRowNo = dataGridView1.SelectedCells[0].RowIndex;
                int iCnt = dataGridView1.Rows.Count;
                // The new-entry row cannot be copied. The count is shown as a one-based row
                // position.
                if (iRowNo == iCnt - 1)
                {
                    MessageBox.Show("新規の行はコピーできません！" + (iRowNo + 1).ToString() + "/" + iCnt.ToString());
                }
                else
                {
                    // 複数行コピー
                    int cal = 0;
                    int[] ia = new int[dataGridView1.SelectedRows.Count];
                    foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                    {
                        if (row.IsNewRow) continue;
                        // Column 0 holds the detail number, and these numbers are what
                        // data.DTL_Copy receives. The array is then cut to the rows collected.
                        ia[cal] = Int32.Parse(dataGridView1[0, row.Index].Value.ToString());
                        cal = cal + 1;
                    }
                    Array.Resize(ref ia, cal);
                    data.DTL_Copy(ia);
                    // Copy stays disabled until a paste or a delete re-enables it.
                    LCopy.Enabled = false; LPaste.Enabled = true;
                }
            }
        }
        private void LPaste_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("コピーした行をここに挿入しますか？", "貼付の確認", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                int iRowNo = dataGridView1.SelectedCells[0].RowIndex;
                int iCnt = dataGridView1.Rows.Count;
                // The target is the number in Slabel less one, e.g. "5" gives 4, so DTL_Paste
                // receives 5 and row 4 becomes current. With the new-entry row selected the target
                // is after the last detail.
                if (iRowNo != iCnt - 1)
                {
                    iRowNo = Int32.Parse(msystem.IsNumeric(Slabel.Text).ToString()) - 1;
                }
                else
                {
                    iRowNo = data.Count_Work();
                }
                data.DTL_Paste(iRowNo + 1);
                WorkUpdate();
                dataGridView1.ClearSelection();
                dataGridView1.CurrentCell = dataGridView1.Rows[iRowNo].Cells[0];
            }
            // This runs on Yes and on No alike, so declining the paste also ends copy mode.
            LCopy.Enabled = true; LPaste.Enabled = false;
        }
        private void LDelete_Click(object sender, EventArgs e)
        {
            int cal = 0;
            // Rows with an empty column 0 (the new-entry row) are skipped when the array is
            // filled, and the array is then cut to the rows filled.
            int[] ia = new int[dataGridView1.SelectedRows.Count];

            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
            {
                if (dataGridView1[0, row.Index].Value != null)
                {
                    if (dataGridView1[0, row.Index].Value.ToString() != "")
                    {
                        ia[cal] = Int32.Parse(dataGridView1[0, row.Index].Value.ToString());
                        cal = cal + 1;
                    }
                }
            }
            Array.Resize(ref ia, cal);

            // The numbers are collected before the question, and nothing changes on No.
            if (MessageBox.Show("選択した行を削除しますか？", "削除の確認", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                data.DTL_Delete(ia);
                WorkUpdate();
            }
            LCopy.Enabled = true; LPaste.Enabled = false;
        }
        private void dataGridView1_Enter(object sender, EventArgs e)
        {
            // Load defaults are applied only while both pressures read 0.
            if (msystem.IsNumeric(textBox11.Text) == 0 && msystem.IsNumeric(textBox12.Text) == 0)
            {
                if (BuiT.Text.Length > 0) Kajyu_Set();
            }
            DS3D_Chk();
            
            // SCodeT is read as a number (blank or other text counts as 0). For example, "19"
            // becomes "0019". Code 19 (tile walls) turns span-table mode off.
            string code = string.Format("{0:D4}", (int)msystem.IsNumeric(SCodeT.Text));
            string Ucode = code.Substring(0, 4);
            if (Ucode == "0019")  // ﾀｲﾙ壁面はｽﾊﾟﾝ表禁止
            {
                checkBox1.Checked = false;
            }
            // For codes 6 and 7 the prefix R becomes M, and F or G become E.
            if(BuiT.Text.Length > 0 && (Ucode == "0006" || Ucode=="0007"))
            { string moji1 = BuiT.Text.Substring(0, 1);
                if (moji1 == "R") BuiT.Text = "M" + BuiT.Text.Substring(1, BuiT.Text.Length - 1);
                if (moji1 == "F" || moji1 == "G") BuiT.Text = "E" + BuiT.Text.Substring(1, BuiT.Text.Length - 1);
            }
            // Section, load and product defaults are then refreshed before the checks and panel
            // selection.
            Jyutaku_init(0);
            Err_Chk(-1);
            Select_Panel();
        }

    }
}
