/*
 * Event handlers for a panel detail form built around dataGridView1. They toggle a length, width
 * and joint filter on the grid, check field input as focus leaves, and open a hole-drilling dialog
 * for the selected row, writing its results back through data.Dtl. Two actions, unlocking controls
 * and converting joint codes, sit behind a password derived from today's date. After data changes,
 * WorkReload and Err_Chk refresh the grid, and the grid's last row is treated as a totals row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace bririmex
{
    public partial class Form200 : Form
    {

private void button1_Click(object sender, EventArgs e)
        {
           
            string KeyCode = label_ID.Text;
            string wnh = "";
            string wns = "";
            string wnm = "";
            // iFileter works as a toggle. At 1 the filter is cleared: all three criteria stay
            // empty and the button reads ON. Otherwise the filter is turned on from the current
            // length, width and joint inputs.
            if(iFileter==1){
                button1.Text = "ＯＮ";
            iFileter = 0;
            }else{
                button1.Text = "ＯＦＦ";
                iFileter = 1;
                wns = msystem.IsNumeric(NagaTxBox.Text).ToString();
                wnh = msystem.IsNumeric(HabaTxBox.Text).ToString();
                wnm = MejiBox.Text.ToUpper();
                // A value of "0" becomes an empty string, so it is passed to WorkDtl_Load the same
                // way as a cleared criterion. For example, width "910" with length "0" passes wnh
                // "910" and wns "".
                if (wns=="0")wns = "";
                if (wnh == "0")wnh = "";
                if (wnm == "0")wnm = "";
            }
            WorkDtl_Load(wnh,wns,wnm);
            dataGridView1.Focus();
        }

        /// <summary>
        /// panel2 is shown only while radioButton4 is checked, and focus goes back to the grid.
        /// </summary>
        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton4.Checked)
            {
                panel2.Visible = true;
            }
            else
            {
                panel2.Visible = false;
            }
            dataGridView1.Focus();
        }

        /// <summary>
        /// During Leave, ActiveControl is the control receiving focus, so its Tag picks the code
        /// passed to Jyutaku_init. int.Parse throws if that Tag is not an integer string.
        /// </summary>
        private void textBox5_Leave(object sender, EventArgs e)
        {
            if (this.ActiveControl.Tag != null)
            {
                int iCode = 0;
                Control c=this.ActiveControl;
                if (c != null)
                {
                    iCode = int.Parse(this.ActiveControl.Tag.ToString());
                }
                Jyutaku_init(iCode);
            }
        }

        private void button4_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The entry is normalized to two characters: empty becomes "00" and "3" becomes "30". A
        /// second digit above 4 triggers the warning and a reset to "00"; for example "15" is
        /// reset. Only the second character is checked.
        /// </summary>
        private void comboBox20_Leave(object sender, EventArgs e)
        {
            if (comboBox20.Text == "") comboBox20.Text = "00";
            if (comboBox20.Text.Length == 1) comboBox20.Text = comboBox20.Text + "0";
            if (msystem.IsNumeric(comboBox20.Text.Substring(1, 1)) > 4)
            {
                MessageBox.Show("■おりょ！\n\nそう来ましたか！、５枚桟木はできません！！", "えらいこっちゃ",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                comboBox20.Text = "00";
            }

        }

        /// <summary>
        /// A mounting height above the building height only warns, and the entry is kept. The load
        /// is recalculated whenever KajyuKeisan is "1", whether or not the warning appeared.
        /// </summary>
        private void textBox9_Leave(object sender, EventArgs e)
        {
            double dTakasa = msystem.IsNumeric(data.Buken.Takasa);
            double TorituKeta =msystem.IsNumeric(textBox9.Text);
            if (TorituKeta > dTakasa)
            {
                MessageBox.Show("■おりょ！\n\nそう来ましたか！、建物高さと取付け高さを確認してください！！\n建物高さ：" + dTakasa.ToString(), "えらいこっちゃ",
            MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if (data.Buken.KajyuKeisan == "1") Kajyu_Set();
        }

        private void Anahole_Click(object sender, EventArgs e)
        {
            // The handler goes on only if at least one of AllClionChk or AnaHole_Chk returns true.
            if ((!msystem.AllClionChk()) && (!msystem.AnaHole_Chk())) return;
            Hanten_Chk();
            DS3D_Chk();
            //穴あけ不可パネル
            string sHin = "";
            string s1="",s2="";
            int iChk = 0;
            // The numeric value of Slabel is later passed to Dtl_HaikinWorkUp when hole data is
            // saved.
            int saved=int.Parse(msystem.IsNumeric(Slabel.Text).ToString());
            string hKozo = comboBox19.Text;

            if (SCodeT.Text.Length > 0)
            {
                // The product code is zero-padded to four digits, and s1 is its first three. For
                // example "19" becomes "0019", giving s1 "001".
                sHin = string.Format("{0:D4}", (int)msystem.IsNumeric(SCodeT.Text));
                s1 = sHin.Substring(0, 3);
                s2 = sHin.Substring(3, 1);
            }
            if (BuiT.Text.Length==0){
                MessageBox.Show("■おりょ！\n\n割符（部位）が入力されていません！！", "えらいこっちゃ",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }else if ((HintLabel3.ForeColor==Color.Red)&&(!msystem.AllClionChk())){
                MessageBox.Show("■おりょ！\n\nパネル標準外です！！", "えらいこっちゃ",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }else{
                // Drilling is allowed for s1 "001", "002" or "051", or for "000" when the part
                // code starts with "P". Code "0019" is rejected even though its s1 is "001". BuiT
                // is known to be non-empty here because of the first check.
                if ((s1 == "001")||(s1 == "002")||(s1=="051")||((s1=="000")&&(BuiT.Text.Length > 0)))
                {
                    if (sHin == "0019") iChk = 1;
                    if(s1 == "000")
                    {
                        if(BuiT.Text.Substring(0,1)!="P")
                        {
                            iChk = 1;
                        }
                    }
                }else{
                    iChk = 1;
                }
                if (iChk == 1)
                {
                    MessageBox.Show("■おりょ！\n\nDDD,DS,PA,クリオン間仕切のみ穴あけの検討が可能です！！", "えらいこっちゃ",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {

                    Select_Panel();
                    // The handler stops when nothing is selected or when the selected row is the
                    // last row, which is the totals row.
                    if (dataGridView1.SelectedRows.Count == 0) return;
                    int currRow = dataGridView1.SelectedCells[0].RowIndex;
                    int lastRow = dataGridView1.Rows.Count;
                    if (currRow == (lastRow - 1))
                    {
                        //合計行
                        return;
                    }
                    if (dataGridView1[0, currRow].Value != null)
                    {
                        // Every named column in the row must hold a value, because
                        // Value.ToString() is called on each one directly.
                        string sWarifu = dataGridView1["Warifu", currRow].Value.ToString();
                        string sJATU = dataGridView1["JATU", currRow].Value.ToString();
                        string sHaba = dataGridView1["Haba", currRow].Value.ToString();
                        string sNagasa = dataGridView1["Nagasa", currRow].Value.ToString();
                        string sMeji = dataGridView1["Meji", currRow].Value.ToString();

                        string sA_L1 = dataGridView1["A_L1", currRow].Value.ToString();
                        string sA_L2 = dataGridView1["A_L2", currRow].Value.ToString();
                        string sD_Kei1 = dataGridView1["D_Kei1", currRow].Value.ToString();
                        string sD_Kei2 = dataGridView1["D_Kei2", currRow].Value.ToString();
                        string sD_Kei3 = dataGridView1["D_Kei3", currRow].Value.ToString();
                        string sD_L1 = dataGridView1["D_L1", currRow].Value.ToString();
                        string sD_L2 = dataGridView1["D_L2", currRow].Value.ToString();
                        string sD_L3 = dataGridView1["D_L3", currRow].Value.ToString();
                        string sD_W1 = dataGridView1["D_W1", currRow].Value.ToString();
                        string sD_W2 = dataGridView1["D_W2", currRow].Value.ToString();
                        string sD_W3 = dataGridView1["D_W3", currRow].Value.ToString();
                         // Kajyu1 and Kajyu2 are form fields taken from the load boxes just before
                         // they are passed to the dialog.
                         Kajyu1 =textBox11.Text;
                         Kajyu2 = textBox12.Text;
                        Form250 pF250 = new Form250();
                        pF250.EditNo(0,data.Buken.KojoC, sHin, hKozo,Kajyu1, Kajyu2,
                            sWarifu, sJATU, sHaba, sNagasa, sMeji,
                            sA_L1, sA_L2, sD_Kei1, sD_Kei2, sD_L1, sD_L2, sD_W1, sD_W2);
                        // pointer gives the dialog a reference back to this form. ShowDialog
                        // blocks, and the dialog's result properties are read after it closes.
                        pF250.pointer = this;

                                                       
                        
                        pF250.ShowDialog();


                        //ビット径の入力が適当ならキャンセル
                        if (msystem.IsNumeric(pF250._D_Key1) != 0)
                        {
                            // A bit diameter of zero ends the handler. Once the diameter is
                            // nonzero, Haikin is copied before the question, so it is kept even if
                            // the user answers No.
                            data.Dtl.Haikin = pF250._ShiteiHaikin;
                            //注文書修正確認メッセージ
                            string oMsg = "指定配筋で注文書を修正しますか？";
                            // With no specified rebar value, the prompt asks only whether to save
                            // the hole information.
                            if (msystem.IsNumeric(pF250._ShiteiHaikin) == 0) oMsg = "穴情報を保存しますか？";
                            

                            if (MessageBox.Show(oMsg, "穴情報の確認",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                // The hole values are staged in data.Dtl for Dtl_HaikinWorkUp.
                                // They are reset to "0" after the reload so later work-ups do not
                                // pick them up.
                                data.Dtl.DrenKei1 = pF250._D_Key1;
                                data.Dtl.DrenWichi1 =  pF250._D_W1;
                                data.Dtl.DrenLichi1 = pF250._D_L1;
                                data.Dtl.DrenLichi2 =  pF250._D_L2;

                                data.Dtl_HaikinWorkUp(saved);

                                //データのソート
                                if (checkBox1.Checked)
                                {
                                    string sKnameNo = label_ID.Text;
                                    string hBui = BuiT.Text;
                                    // The table is re-sorted by name number and part only when
                                    // checkBox1 is checked.
                                    data.SortTable(sKnameNo, hBui);
                                }
                                WorkReload();
                                Err_Chk(-1);
                                // The cursor goes back to the same row index after the reload. If
                                // sorting moved rows, that index may now show a different row.
                                dataGridView1.CurrentCell = dataGridView1.Rows[currRow].Cells[0];
                                data.Dtl.DrenKei1 = "0";
                                data.Dtl.DrenWichi1 =  "0";
                                data.Dtl.DrenLichi1 = "0";
                                data.Dtl.DrenLichi2 ="0";
                            }

                        }
                    }

                }
            }

        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Bui_Reset runs before JForm_Open.
            Bui_Reset();
            JForm_Open();
        }

        private void Unlock_Click(object sender, EventArgs e)
        {
            // The password is characters 2 to 9 of the uppercase MD5 hex of today's date in the
            // yyyy/MM/dd pattern, so it changes every day.
            string YMD = msystem.get_MD5(string.Format("{0:yyyy/MM/dd}", DateTime.Now)).ToUpper().Substring(1, 8);
            string InputStr = "ロック解除のパスワードを入力してください";
            string InitStr = "";

            if (msystem.AllClionChk())
            {
                // When AllClionChk is true, the box is prefilled with the password and the prompt
                // notes this.
                InputStr = InputStr +"\n\n\n※）社内用MASALのみ、パスワード表示！";
                InitStr = YMD;
            }
            string s = Microsoft.VisualBasic.Interaction.InputBox(InputStr, "解除パスワード入力", InitStr, -1, -1);
            // A blank entry, which is what InputBox returns on Cancel, does nothing. The
            // comparison ignores case because the input is uppercased.
            if (s.Trim() != "")
            {
                if (s.ToUpper().Equals(YMD))
                {
                    // A correct password enables OSgroup and checkBox1.
                    OSgroup.Enabled = true;
                    checkBox1.Enabled = true;
                }
                else
                {
                    MessageBox.Show("パスワードが正しくありません！！", "確認",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }


        private void ｌToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(data.Dtl.Warifu + ":パスワードが正しくありません！！", "確認",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void BinkT_Leave(object sender, EventArgs e)
        {
            // The entry is stored in uppercase.
            BinkT.Text = BinkT.Text.ToUpper();
        }

        private void Edit_Click(object sender, EventArgs e)
        {
            Bui_Edit(1);

        }

        private void MejiChange(object sender, EventArgs e)
        {
            double iKCode = msystem.IsNumeric(data.Buken.KojoC);
            // The clicked menu item's Tag gives the direction d, which doMejiChange uses. The same
            // daily password as Unlock_Click is required.
            double L = msystem.IsNumeric(((ToolStripMenuItem)sender).Tag.ToString());

            string s;
            string YMD = msystem.get_MD5(string.Format("{0:yyyy/MM/dd}", DateTime.Now)).ToUpper().Substring(1, 8);
            string InputStr = "ロック解除のパスワードを入力してください";
            string InitStr = "";

            if (msystem.AllClionChk())
            {
                InputStr = InputStr + "\n\n\n※）社内用MASALのみ、パスワード表示！";
                InitStr = YMD;
            }

            s = Microsoft.VisualBasic.Interaction.InputBox(InputStr, "解除パスワード入力", InitStr, -1, -1);
            if (s.Trim() != "")
            {
                if (s.ToUpper().Equals(YMD))
                {
                    doMejiChange(iKCode, L);
                }
                else
                {
                    MessageBox.Show("パスワードが正しくありません！！", "確認",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Joint codes are rewritten in the grid cells first, and then data.MejiChg applies the
        /// same change to the data. The cast to string means each Meji cell must hold a string or
        /// null; null cells are skipped.
        /// </summary>
        private void doMejiChange(double Kcode, double d)
        {
            DataTable dt = new DataTable();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                string m =(string) row.Cells["Meji"].Value;
                if (m != null)
                {
                    // Replacements run in sequence, so order matters. With d 1, "P" becomes "H"
                    // before the second chain, so "FP" becomes "FH" and then "TH".
                    if (d == 1)
                    {
                        m = m.Replace("P", "H");
                        row.Cells["Meji"].Value = m.Replace("F", "T").Replace("G", "U").Replace("J", "C").Replace("L", "H");
                    }
                    else
                    {
                        // In the reverse direction, factory code 26 only changes "H" to "P", so
                        // "TH" becomes "TP". Other codes map T, U, C and H back to F, G, J and L,
                        // so "TH" becomes "FL".
                        if (Kcode == 26)
                        {
                            row.Cells["Meji"].Value = m.Replace("H", "P");
                        }
                        else
                        {
                            row.Cells["Meji"].Value = m.Replace("T", "F").Replace("U", "G").Replace("C", "J").Replace("H", "L");
                        }
                    }
                }
            }
                data.MejiChg(Kcode, d);
        }

        private void toolStripDropDownButton4_DropDownOpened(object sender, EventArgs e)
        {
            // When the grid holds a single row, WarifuChg is disabled while the menu is open, and
            // the close handler enables it again.
            if ((dataGridView1.Rows.Count - 1) == 0)
            {
                WarifuChg.Enabled = false;
            }

        }

        private void toolStripDropDownButton4_DropDownClosed(object sender, EventArgs e)
        {
            if (!WarifuChg.Enabled)
            {
                WarifuChg.Enabled = true;
            }

        }

        private void ImportSetItem_Click(object sender, EventArgs e)
        {
            string Exfile;
            // import.xlsx is opened from the application's database folder. Any exception from
            // ProcessStart is shown as a warning that the file may already be open.
            Exfile = msystem.Mysetup.AppDbPath + "\\import.xlsx";
            try
            {
                msystem.ProcessStart(Exfile, "");
            }
            catch (Exception)
            {
                MessageBox.Show("EXCELファイルが開けません！！\n\nファイルが開いている可能性があります。", "確認",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        private void toolStripDropDownButton3_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // The designer components container is disposed only on an explicit Dispose, not
            // during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
