/*
 * Edits one panel detail line of the selected section through the shared work record data.Dtl, as
 * a dialog opened by Form200. The caller passes context through EditNo before the form loads. Load
 * binds the joint list, and Data_Set fills the boxes from data.Dtl and enables fields by _itype.
 * Leave handlers normalise each box as the user moves through. Entering OkB runs panelChk and
 * stores the verdict in P_Judge, which OkB_Click and AllChk_Click then read before Dtl_Save writes
 * the boxes back into data.Dtl and inserts or updates the line.
 */
using System;
using System.Data;
using System.Windows.Forms;
using bririmex;

namespace bririmex
{
    /// <summary>
    /// Form210 の概要の説明です。
    /// </summary>
    public class Form210 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owning Form200. NextB_Click, Next_Edit and AllChk_Click call Select_Data on it and read
        /// its grid row count, so it must be set before those run.
        /// </summary>
        public Form200 pointer3;

        /// <summary>
        /// Static fields, shared by every Form210 instance. OyajiB_Click clears _Warifu, _Atsu,
        /// _Haba1, _Haba2 and _Nagasa before showing Form220 and reads them after it closes, so
        /// only values set while Form220 is open get copied in. _Code, _HantenNo and _SWarifu are
        /// set by EditNo.
        /// </summary>
        public static string _Warifu;
        public static string _Atsu;
        public static string _Haba1;
        public static string _Haba2;
        public static string _Nagasa;
        public static string _Code;
        /// <summary>
        /// Converted with IsNumeric in OkB_Enter and passed to Std_Chk.
        /// </summary>
        public static string _HantenNo;
        /// <summary>
        /// Its first character, when present, becomes the fixed prefix in WarifuT_Leave; it is also
        /// a lookup key in Dalvabex_WariuDt.
        /// </summary>
        public static string _SWarifu;
        /// <summary>
        /// 0 means a new line and anything else means editing an existing one. Dtl_Save switches it
        /// to 1 after the first insert, so later saves update that line instead of inserting again.
        /// </summary>
        private int _EditType;
        /// <summary>
        /// Line index. In new mode a non-zero value means the line before it is copied as a
        /// template. In edit mode it is the index used by Dtl_WorkLoad and Dtl_WorkUp.
        /// </summary>
        private int _EditNo;
        /// <summary>
        /// Line count. It gives the caption number for a new line (_AllNo + 1) and is the upper
        /// bound when _EditNo is advanced.
        /// </summary>
        private int _AllNo;
        /// <summary>
        /// 0 and 4 take the standard path: dimension fields enabled, Std_Chk, and an image picked
        /// by joint. 6 gets Kikakuhin_Chk messages in WarifuView and skips code padding. Every
        /// other value disables the dimension fields.
        /// </summary>
        private int _itype;
        /// <summary>
        /// Pitch values from stddata, zeroed in Data_Set for types other than 0 and 4. A zero pitch
        /// makes the Enter key skip its pair of boxes.
        /// </summary>
        private double _Bo;
        private double _Yoko;
        /// <summary>
        /// Compared with "10" as a string and with 10 and 12 as numbers. It selects panel2, full
        /// code entry and the fixed joint.
        /// </summary>
        private string _Bukenjyokn;
        private double _Anc;
        /// <summary>
        /// Joint value used by Dtl_Save when MejiBox is empty. OkB_Click resets it, sets it to "77"
        /// when _Bukenjyokn is 10, and a lookup row can overwrite it.
        /// </summary>
        private string _Meji;
        /// <summary>
        /// Nagasa1T_Leave reads its second character, so it needs at least two characters.
        /// </summary>
        private string _Nioroshi;
        /// <summary>
        /// Stores the caller's context. Call it before the form loads, because Load, Shown and the
        /// Leave handlers read these fields, several of them with string methods that fail on null.
        /// </summary>
        public void EditNo(int itype, int EditType, int EditNo,int AllNo,string SeihinCode,string HantenNo,string StartWarifu,string Bukenjyokn,int Dalvabex,string Nioroshi)
        {
            _itype = itype;
            _EditType = EditType;
            _EditNo = EditNo;
            _AllNo = AllNo;
            _Code = SeihinCode;
            _HantenNo = HantenNo;
            _SWarifu = StartWarifu;
            _Bukenjyokn = Bukenjyokn;
            // 1 shows the cutout radio group in Load and enables F5, F6, F8 and F9 in KeyDown.
            _Dalvabex = Dalvabex;
            _Nioroshi = Nioroshi;
        }


        //標準PanelWork
        private bool P_Judge;
        //目地芯寸法計算 引数
        private int _X;
        private int _Y;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox Haba1T;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox Nagasa1T;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox MejiBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox SuT;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox Bo_KjnT;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox Bo_KhnT;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox Yoko_KjnT;
        private System.Windows.Forms.TextBox Yoko_KhnT;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox Anc_KjnT;
        private System.Windows.Forms.TextBox Anc_KhnT;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox ShitenT;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox Haba2T;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Stays 0 unless EditNo passes 1.
        /// </summary>
        private int _Dalvabex = 0;
        private System.Windows.Forms.Button CanB;
        private System.Windows.Forms.Button OkB;
        private System.Windows.Forms.Button NextB;
        private System.Windows.Forms.TextBox WarifuT;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label HintLabel3;
        private System.Windows.Forms.Label No;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button OyajiB;
        private System.Windows.Forms.Label OemWarif;
        private System.Windows.Forms.Label MsgL2;
        private System.Windows.Forms.Label MsgL1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rBtnNo;
        private System.Windows.Forms.RadioButton rBtnR;
        private System.Windows.Forms.RadioButton rBtnL;
        private System.Windows.Forms.RadioButton rBtnT;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox Ktype4T;
        private System.Windows.Forms.TextBox Ktype3T;
        private System.Windows.Forms.TextBox Ktype2T;
        private System.Windows.Forms.TextBox Ktype1T;
        private System.Windows.Forms.TextBox DrW3T;
        private System.Windows.Forms.TextBox DrW2T;
        private System.Windows.Forms.TextBox DrL3T;
        private System.Windows.Forms.TextBox ZWkhnT;
        private System.Windows.Forms.TextBox DrL2T;
        private System.Windows.Forms.TextBox DrW1T;
        private System.Windows.Forms.TextBox DrL1T;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox ZLkhnT;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox DrKei3T;
        private System.Windows.Forms.TextBox DrKei2T;
        private System.Windows.Forms.TextBox ZWkjnT;
        private System.Windows.Forms.TextBox DrKei1T;
        private System.Windows.Forms.TextBox ZLkjnT;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox HaikinT;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox ZumenT;
        private System.Windows.Forms.Label label41;
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// All setup that depends on context happens in Load and Shown, not here.
        /// </summary>
        public Form210()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }
        /// <summary>
        /// Handling Enter here stops the character from going on; KeyDown already does Enter
        /// navigation. Esc (27) closes without saving.
        /// </summary>
        private void Form210_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
            //Escキーが押された時は閉じる
            else if (e.KeyChar == 27)
            {
                this.Close();
            }
        }
        ///パネルデータロード
        private void Form210_Load(object sender, System.EventArgs e)
        {
            // Clears the placeholder texts set in the designer.
            MsgL2.Text = "";
            MsgL1.Text = "";
            //KeyPreviewプロパティをTrueにしてフォームがキー入力を取れるようにする
            this.KeyPreview = true;
            OemWarif.Text = "";
            //エディットモード
            this.MejiBox.DataSource = stddata.standard.MejiT;
            this.MejiBox.ValueMember = "Meji";
            this.MejiBox.DisplayMember = "Meji";
            Data_Set();
            // _Warifu is static, so it still holds any value from an earlier instance's
            // OyajiB_Click; a null is not equal to "" either, so WarifuView runs in that case too.
            if (_Warifu != "")
            {
                WarifuView();
            }
            //積水切欠き有は種類選択可能
            if (_Dalvabex == 1)
            {
                groupBox1.Visible = true;
                // Maps the stored Mtokushu code back to a radio button: 2 is L, 3 is R, 4 is T,
                // and anything else means none. This is the reverse of the mapping written in
                // Dalvabex_WariuDt.
                if (data.Dtl.Mtokushu == "2") rBtnL.Checked = true;
                else if (data.Dtl.Mtokushu == "3") rBtnR.Checked = true;
                else if (data.Dtl.Mtokushu == "4") rBtnT.Checked = true;
                else rBtnNo.Checked = true;
            }
        }
        /// <summary>
        /// 割符マスタから、次の割符を返す。+1
        /// WarifuT_Up
        /// </summary>
        private string Warifu_Up(string warifu)
        {
            // Returns the code with its last two characters increased by one. For example "ABC07"
            // gives "ABC0" plus right_str's two-character form of 8. It returns "" when the input
            // is not five characters long or its last two are not numeric; Data_Set then falls
            // back to the section default.
            string ret = "";
            string work = "";
            if (warifu.Length == 5)
            {
                if (msystem.NumChk(warifu.Substring(3, 2)))
                {
                    work = warifu.Substring(3, 2);
                    work = (msystem.IsNumeric(work) + 1).ToString();
                    work = msystem.right_str(2, work.ToString(), "0");
                    ret = warifu.Substring(0, 3) + work;
                }
            }
            return ret;
        }
        /// <summary>
        /// パネル枚数、基準、可変、芯寸法、継ぎ手幅、始点に表示するデータをセット
        /// </summary>
        private void Data_Set()
        {
            // Index of the selected section, used for every data.Bui array in this file.
            int ip = data.Bui.SelectNo;
            //目地初期値は配筋の誤記防止で0
            _Bo = stddata.standard.BPit;
            _Yoko = stddata.standard.YPit;
            _Yoko = stddata.standard.YPit;
            _Anc = stddata.standard.APit;
            string SeihinCode = msystem.right_str(4, data.Bui.SeihinNo[ip],"0");
            string wan = "";
            //LDで指定完了していて、まだ監理入力をしてないなら割符は編集出来ない
            if (data.Bui.MSort[ip] == "1")  
            {
                WarifuT.Enabled = false;
            }
            else
            {
                //積水以外は全割符指定できない様に修正
                if (_Bukenjyokn != "10" && msystem.IsNumeric(data.Buken.AllSend) > 2)
                {
                    WarifuT.Enabled = false;
                }
                else
                {
                    // Code entry stays open when the line has no completed mark, and either
                    // _Bukenjyokn is "10" or AllSend is 2 or below.
                    WarifuT.Enabled = true;
                }
            }
            //石材以外
            if (_itype != 0 && _itype != 4)
            {
                // Zero pitches make KeyDown route Enter straight to OK. With the dimension boxes
                // disabled, the OyajiB button (Form220) is the only way left to fill the code,
                // widths and length.
                _Bo = 0;
                _Yoko = 0;
                _Yoko = 0;
                _Anc = 0;
                Haba1T.Enabled = false;
                Haba2T.Enabled = false;
                Nagasa1T.Enabled = false;
                ShitenT.Enabled = false;
                MejiBox.Enabled = false;
                Bo_KjnT.Enabled = false;
                Bo_KhnT.Enabled = false;
                Yoko_KjnT.Enabled = false;
                Yoko_KhnT.Enabled = false;
                Anc_KjnT.Enabled = false;
                Anc_KhnT.Enabled = false;
                OyajiB.Visible = true;
            }
            if (this._EditType == 0 && _EditNo != 0)
            {
                data.Dtl_WorkLoad(this._EditNo - 1);
                //新規で、全て同じボタンからの場合は、割符は入れない
                SuT.Text = "1";
                wan = data.Dtl.Warifu;
                if (_itype == 0 || _itype == 4)
                {
                    if (wan.Length == 5)
                    {
                        data.Dtl.Warifu = Warifu_Up(wan);
                    }
                }
                //おやじ情報消去
                data.Dtl.OemWarifu = "";
                // Green marks values copied from the template. Each Leave handler resets its box
                // to the default color once the user visits it.
                this.SuT.ForeColor = System.Drawing.Color.Green;
                this.WarifuT.ForeColor = System.Drawing.Color.Green;
                this.Haba1T.ForeColor = System.Drawing.Color.Green;
                this.Haba2T.ForeColor = System.Drawing.Color.Green;
                this.Nagasa1T.ForeColor = System.Drawing.Color.Green;
                this.ShitenT.ForeColor = System.Drawing.Color.Green;
                this.MejiBox.ForeColor = System.Drawing.Color.Green;
                this.Bo_KjnT.ForeColor = System.Drawing.Color.Green;
                this.Bo_KhnT.ForeColor = System.Drawing.Color.Green;
                this.Yoko_KjnT.ForeColor = System.Drawing.Color.Green;
                this.Yoko_KhnT.ForeColor = System.Drawing.Color.Green;
                this.Anc_KjnT.ForeColor = System.Drawing.Color.Green;
                this.Anc_KhnT.ForeColor = System.Drawing.Color.Green;
            }
            else
            {
                // Edit mode, or a new line with _EditNo 0, loads that line unchanged, including
                // its count.
                data.Dtl_WorkLoad(this._EditNo);
                SuT.Text = data.Dtl.Su;
            }

            // A new line shows the number it will get; an edited line shows its own index.
            if (this._EditType == 0) this.No.Text = (this._AllNo + 1).ToString();
            else this.No.Text = this._EditNo.ToString();
            // An empty code falls back to the section's default code.
            if (data.Dtl.Warifu == "") WarifuT.Text = data.Bui.MSWarifu[data.Bui.SelectNo];
            else WarifuT.Text = data.Dtl.Warifu;
            Haba1T.Text = data.Dtl.Haba1;
            Haba2T.Text = data.Dtl.Haba2;
            Nagasa1T.Text = data.Dtl.Nagasa1;
            ShitenT.Text = data.Dtl.Shiten;
            MejiBox.Text = data.Dtl.Meji;
            Bo_KjnT.Text = data.Dtl.Bo_Kjn;
            Bo_KhnT.Text = data.Dtl.Bo_Khn;
            Yoko_KjnT.Text = data.Dtl.Yoko_Kjn;
            Yoko_KhnT.Text = data.Dtl.Yoko_Khn;
            Anc_KjnT.Text = data.Dtl.Anc_Kjn;
            Anc_KhnT.Text = data.Dtl.Anc_Khn;
            OemWarif.Text = data.Dtl.OemWarifu;
            HaikinT.Text = data.Dtl.Haikin;
            ZLkjnT.Text = data.Dtl.ZaboriLKjn;
            ZLkhnT.Text = data.Dtl.ZaboriLKhn;
            ZWkjnT.Text = data.Dtl.ZaboriWKjn;
            ZWkhnT.Text = data.Dtl.ZaboriWKhn;
            Ktype1T.Text = data.Dtl.KrikTyp1;
            Ktype2T.Text = data.Dtl.KrikTyp2;
            Ktype3T.Text = data.Dtl.KrikTyp3;
            Ktype4T.Text = data.Dtl.KrikTyp4;
            ZumenT.Text = data.Dtl.Zumen;
            DrKei1T.Text = data.Dtl.DrenKei1;
            DrKei2T.Text = data.Dtl.DrenKei2;
            DrKei3T.Text = data.Dtl.DrenKei3;
            DrL1T.Text = data.Dtl.DrenLichi1;
            DrL2T.Text = data.Dtl.DrenLichi2;
            DrL3T.Text = data.Dtl.DrenLichi3;
            DrW1T.Text = data.Dtl.DrenWichi1;
            DrW2T.Text = data.Dtl.DrenWichi2;
            DrW3T.Text = data.Dtl.DrenWichi3;
        }
        private void Form210_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Used only to give product 0371 its own route after the count box.
            int ip = data.Bui.SelectNo;
            string SeihinCode = msystem.right_str(4, data.Bui.SeihinNo[ip], "0");
            //リターンキーが押されたときの処理
            if (e.KeyCode == Keys.Return)
            {
                // Routes on TabIndex. In this form 1 is the code, 2 width 1, 3 length, 4 joint, 5
                // count, 6 and 7 border, 8 and 9 horizontal pitch, 10 and 11 anchor, 12 span, 13
                // width 2, 40 OK and all-check, 41 cancel.
                switch (this.ActiveControl.TabIndex)
                {
                    // From the length box, when AllSend is above 1 and _Bukenjyokn is not "10",
                    // the joint box is skipped and focus goes to the count.
                    case 3:
                        if (msystem.IsNumeric(data.Buken.AllSend) > 1)
                        {
                            //積水以外は全割符指定できない様に修正
                            if (_Bukenjyokn != "10")
                            {
                                SuT.Focus();
                                break;
                            }
                        }
                        if (!e.Control) this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
                        break;
                    // From the count box, AllSend above 1 sends focus to OK, or to the
                    // reinforcement box when _Bukenjyokn is "10". Otherwise the first non-zero
                    // pitch group gets focus. If all are zero, focus goes to OK, except product
                    // 0371, which goes to width 2.
                    case 5:
                        if (msystem.IsNumeric(data.Buken.AllSend) > 1)
                        {
                            //積水以外は全割符指定できない様に修正
                            if (_Bukenjyokn != "10")
                            {
                                OkB.Focus();
                            }
                            else
                            {
                                HaikinT.Focus();
                            }
                            break;
                        }
                        if (this._Bo == 0)
                        {
                            if (this._Yoko == 0)
                            {
                                if (this._Anc == 0 && SeihinCode != "0371") OkB.Focus();
                                else
                                {
                                    if (SeihinCode == "0371") Haba2T.Focus();
                                    else Anc_KjnT.Focus();
                                    break;
                                }
                            }
                            else
                            {
                                this.Yoko_KjnT.Focus();
                                break;
                            }
                        }
                        else this.Bo_KjnT.Focus();
                        break;
                    // From the border variable box: horizontal pitch if non-zero, else anchor if
                    // non-zero, else OK.
                    case 7:
                        if (this._Yoko == 0)
                        {
                            if (this._Anc == 0) OkB.Focus();
                            else
                            {
                                this.Anc_KjnT.Focus();
                                break;
                            }
                        }
                        else this.Yoko_KjnT.Focus();
                        break;
                    // From the horizontal variable box: anchor if non-zero, else OK.
                    case 9:
                        if (this._Anc == 0) OkB.Focus();
                        else this.Anc_KjnT.Focus();
                        break;
                    // The last box of a group, width 2 and index 28 all end at OK.
                    case 11:
                        OkB.Focus();
                        break;
                    case 13:
                        OkB.Focus();
                        break;
                    case 28:
                        OkB.Focus();
                        break;
                    // The OK and cancel buttons keep focus on Enter.
                    case 40:
                        break;
                    case 41:
                        break;
                    default:
                        // Moves to the next tab stop, or back with Shift; Ctrl+Enter does not
                        // move.
                        if (!e.Control) this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
                        break;
                }
            }
            if (e.KeyCode == Keys.F12)
            {
                // Runs the check before the confirm, as focusing and then clicking OkB would, so
                // P_Judge is fresh when OkB_Click reads it.
                OkB_Enter(sender, e);
                OkB_Click(sender, e);
            }
            //積水切欠き有ならキー操作を可能にする
            if (_Dalvabex == 1)
            {
                // Shortcut keys for the cutout radios: F5 is L, F6 is T, F8 is R, F9 is none.
                if (e.KeyCode == Keys.F5)
                {
                    rBtnL.Checked = true;
                }
                if (e.KeyCode == Keys.F6)
                {
                    rBtnT.Checked = true;
                }
                if (e.KeyCode == Keys.F8)
                {
                    rBtnR.Checked = true;
                }
                if (e.KeyCode == Keys.F9)
                {
                    rBtnNo.Checked = true;
                }
            }
        }

        /// <summary>
        /// 画像の表示 新旧対応
        /// </summary>
        private void Img_View(string Warifu,string Meji,string Ftype)
        {
            // Types 0 and 4 show an image named after the joint under images\meji; other types use
            // the code under images\warifu.
            string ImgPath = "";
            string ImgPath2 = "";

            //割符
            if (_itype == 0 ||  _itype == 4)
                ImgPath = System.Windows.Forms.Application.StartupPath + "\\images\\meji\\" + Meji + ".jpg";
            else
            {
                ImgPath = System.Windows.Forms.Application.StartupPath + "\\images\\warifu\\" + Warifu + ".jpg";
                if (Ftype != null && Ftype.Length > 0)
                {
                    if (Ftype.Substring(Ftype.Length - 1, 1) == "S" ||
                        Ftype.Substring(Ftype.Length - 1, 1) == "M")
                    {
                        Ftype = Ftype.Substring(0, Ftype.Length - 1);
                    }
                    ImgPath2 = System.Windows.Forms.Application.StartupPath + "\\images\\" + _itype.ToString() + "fashion\\" + Ftype + ".jpg";
                }
            }
            //画像が存在するかチェック

            pictureBox1.Image?.Dispose();
            if (System.IO.File.Exists(ImgPath))
            {
                pictureBox1.Image = System.Drawing.Image.FromFile(ImgPath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
            }
            else
            {
                pictureBox1.Image = null;
            }
        }
        /// <summary>
        /// 割符から、パネル巾、長さ等を返す。
        /// WarifuT_Leave
        /// </summary>
        private void WarifuT_Leave(object sender, System.EventArgs e)
        {
            // Resets the green template marking, then upper-cases the code and converts it with
            // msystem.Hankaku before it is expanded.
            WarifuT.ForeColor = System.Drawing.Color.Empty;
            WarifuT.Text = WarifuT.Text.ToUpper();
            WarifuT.Text = msystem.Hankaku(WarifuT.Text);
            string sWarifu = "";
            string Work = "";
            double iWork;
            string nWarifu = this.WarifuT.Text;
            int ip = data.Bui.SelectNo;
            string SeihinCode = msystem.right_str(4, data.Bui.SeihinNo[ip], "0");
            // The prefix comes from _SWarifu when it is set. Otherwise it is the first typed
            // character, and product 0019 always uses the typed first character.
            if (_SWarifu.Length > 0)
            {
                sWarifu = _SWarifu.Substring(0, 1);
            }
            if (sWarifu == "" && nWarifu.Length > 0)
            {
                sWarifu = nWarifu.Substring(0, 1);
                Work = nWarifu.Substring(1, nWarifu.Length - 1);
            }
            //花崗岩小端野面石は法則上違うので例外処理
            if (SeihinCode == "0019" && WarifuT.Text.Length > 0)
            {
                sWarifu = WarifuT.Text.Substring(0, 1);
            }
            if (_itype != 6)
            {
                //原則入力
                if (WarifuT.Text.Length > 0)
                {
                    // One character pads with four zeros, for example "A" becomes "A0000". Two
                    // characters with a non-digit second keep both and pad three zeros, for
                    // example "AB" becomes "AB000". A digit second character is numbered with
                    // right_str to width 4.
                    if (nWarifu.Length == 1)
                    {
                        this.WarifuT.Text = sWarifu + "0000";
                    }
                    else if (nWarifu.Length == 2)
                    {
                        if (msystem.NumChk(nWarifu.Substring(1, 1)))
                        {
                            Work = nWarifu.Substring(1, 1);
                            iWork = msystem.IsNumeric(Work);
                            this.WarifuT.Text = sWarifu + msystem.right_str(4, iWork.ToString(), "0");
                        }
                        else
                        {
                            sWarifu = sWarifu + nWarifu.Substring(1, 1);
                            this.WarifuT.Text = sWarifu + "000";
                        }
                    }
                    else
                    {
                        //積水以外用 積水では2桁のものは無い
                        if (_Bukenjyokn != "10")
                        {
                            sWarifu = sWarifu + nWarifu.Substring(1, 1);
                            Work = nWarifu.Substring(2, nWarifu.Length - 2);
                            iWork = msystem.IsNumeric(Work);
                            this.WarifuT.Text = sWarifu + msystem.right_str(3, iWork.ToString(), "0");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 次のデータを入力へボタン 動的にパネルを表示したい時に利用
        /// NextB_Click
        /// </summary>
        private void NextB_Click(object sender, System.EventArgs e)
        {
            // Selects the current row in Form200, then moves to the next line (never past _AllNo)
            // and reloads it. _EditType is not changed, so in new mode the line before is still
            // copied as the template.
            pointer3.Select_Data(_EditNo);
            if (_EditNo < _AllNo) _EditNo++;
            Data_Set();
            Img_View(WarifuT.Text, MejiBox.Text, null);
            WarifuT.Focus();
        }
        /// <summary>
        /// キャンセルボタン 
        /// CanB_Click
        /// （閉じるだけ）
        /// </summary>
        private void CanB_Click(object sender, System.EventArgs e)
        {
            // Closes without saving; the button also carries DialogResult.Cancel.
            this.Close();
        }
        /// <summary>
        /// 確定ボタン
        /// パネルデータをセットして、パネルデータにおとす。
        /// 新規入力と、エディットモードの制御も行う。
        /// OkB_Click
        /// </summary>
        private void OkB_Click(object sender, System.EventArgs e)
        {
            //変更時は出荷納期をクリアする
            data.Dtl.Shukn = "";
            //出荷納期を丸める
            //出荷納期を丸める
            if (msystem.IsNumeric(HaikinT.Text) <= 2250 || msystem.IsNumeric(HaikinT.Text) > 9970)
            {
                // Keeps only values above 2250 and up to 9970. For example, 2250 is cleared and
                // 2251 is kept.
                HaikinT.Text = "";
            }
            // Each Zabori box becomes its IsNumeric value; anything above 9990 is then cleared.
            ZLkjnT.Text = msystem.IsNumeric(ZLkjnT.Text).ToString();
            ZLkhnT.Text = msystem.IsNumeric(ZLkhnT.Text).ToString();
            ZWkjnT.Text = msystem.IsNumeric(ZWkjnT.Text).ToString();
            ZWkhnT.Text = msystem.IsNumeric(ZWkhnT.Text).ToString();
            if (msystem.IsNumeric(ZLkjnT.Text) > 9990)ZLkjnT.Text = "";
            if (msystem.IsNumeric(ZLkhnT.Text) > 9990)ZLkhnT.Text = "";
            if (msystem.IsNumeric(ZWkjnT.Text) > 9990)ZWkjnT.Text = "";
            if (msystem.IsNumeric(ZWkhnT.Text) > 9990)ZWkhnT.Text = "";
            //切欠き
            Ktype1T.Text = Ktype1T.Text.ToUpper();
            Ktype2T.Text = Ktype2T.Text.ToUpper();
            Ktype3T.Text = Ktype3T.Text.ToUpper();
            Ktype4T.Text = Ktype4T.Text.ToUpper();
            // Cutout codes must be exactly three characters after upper-casing, although the boxes
            // accept up to five.
            if (Ktype1T.Text.Length != 3) Ktype1T.Text = "";
            if (Ktype2T.Text.Length != 3) Ktype2T.Text = "";
            if (Ktype3T.Text.Length != 3) Ktype3T.Text = "";
            if (Ktype4T.Text.Length != 3) Ktype4T.Text = "";
            //ドレン
            if (msystem.IsNumeric(DrKei1T.Text) > 999) DrKei1T.Text = "";
            if (msystem.IsNumeric(DrKei2T.Text) > 999) DrKei2T.Text = "";
            if (msystem.IsNumeric(DrKei3T.Text) > 999) DrKei3T.Text = "";
            if (msystem.IsNumeric(DrL1T.Text) > 9999) DrL1T.Text = "";
            if (msystem.IsNumeric(DrL2T.Text) > 9999) DrL2T.Text = "";
            if (msystem.IsNumeric(DrL3T.Text) > 9999) DrL3T.Text = "";
            if (msystem.IsNumeric(DrW1T.Text) > 999) DrW1T.Text = "";
            if (msystem.IsNumeric(DrW2T.Text) > 999) DrW2T.Text = "";
            if (msystem.IsNumeric(DrW3T.Text) > 999) DrW3T.Text = "";
            // A zero drain diameter clears that drain's L and W, so a position is never stored
            // without a size.
            if (msystem.IsNumeric(DrKei1T.Text) == 0)
            {
                DrL1T.Text = "";
                DrW1T.Text = "";
            }
            if (msystem.IsNumeric(DrKei2T.Text) == 0)
            {
                DrL2T.Text = "";
                DrW2T.Text = "";
            }
            if (msystem.IsNumeric(DrKei3T.Text) == 0)
            {
                DrL3T.Text = "";
                DrW3T.Text = "";
            }
            // Three outcomes. An empty code while code entry is open warns and keeps the dialog. A
            // failed check with AllSend "0" asks whether to ignore it. Anything else saves and
            // closes.
            if (WarifuT.Text.Trim().Length == 0 && WarifuT.Enabled)
            {
                System.Windows.Forms.MessageBox.Show("割符は必ず指定して下さい", "割符未登録！",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                WarifuT.Focus();
            }
            else if (!this.P_Judge && data.Buken.AllSend == "0")
            {
                if (System.Windows.Forms.MessageBox.Show(this.HintLabel3.Text + "\n\nエラーを無視しますか？", "えらーがあるよ！",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    Dtl_Save();
                    this.Close();
                }
                else
                {
                    // Err_No from the last check picks the box to focus: 0 width 1, 1 length, 2
                    // joint, 3 border, 4 horizontal pitch, 5 anchor, 6 anchor or span depending on
                    // the anchor pitch.
                    if (panelChk.pdata.Err_No == 0) Haba1T.Focus();
                    if (panelChk.pdata.Err_No == 1) Nagasa1T.Focus();
                    if (panelChk.pdata.Err_No == 2) MejiBox.Focus();
                    if (panelChk.pdata.Err_No == 3) Bo_KjnT.Focus();
                    if (panelChk.pdata.Err_No == 4) Yoko_KjnT.Focus();
                    if (panelChk.pdata.Err_No == 5) Anc_KjnT.Focus();
                    if (panelChk.pdata.Err_No == 6)
                    {
                        if (this._Anc != 0) Anc_KjnT.Focus();
                        else ShitenT.Focus();
                    }

                }
            }
            else
            {
                this._Meji = "";
                //2014/12/01　@11：自然石張り石の指定時はSWARIを引く 12：それ以外はPANELを引く
                
                if (msystem.IsNumeric(_Bukenjyokn) == 10) this._Meji = "77";
                //積水留め付けの場合は出荷納期、倉付き図面を更新する
                if (msystem.IsNumeric(data.Buken.AllSend) == 11 && msystem.IsNumeric(_Bukenjyokn) == 12 && msystem.IsNumeric(Haba1T.Text) > 0)
                {
                    Dalvabex_WariuDt();
                }
                //全張りは出荷納期倉付き図部図切を更新する
                if (msystem.IsNumeric(data.Buken.AllSend) > 1)
                {
                    // panel2 values reach data.Dtl only here and in Dtl_Save's shipping date; a
                    // non-positive drawing number is stored as "0".
                    data.Dtl.ZaboriLKjn = msystem.IsNumeric(ZLkjnT.Text).ToString();
                    data.Dtl.ZaboriLKhn = msystem.IsNumeric(ZLkhnT.Text).ToString();
                    data.Dtl.ZaboriWKjn = msystem.IsNumeric(ZWkjnT.Text).ToString();
                    data.Dtl.ZaboriWKhn = msystem.IsNumeric(ZWkhnT.Text).ToString();
                    data.Dtl.Shukn = HaikinT.Text;
                    string Ktype = Ktype1T.Text + Ktype2T.Text + Ktype3T.Text + Ktype4T.Text;
                    if (msystem.IsNumeric(ZumenT.Text) > 0) data.Dtl.Zumen = ZumenT.Text;
                    else data.Dtl.Zumen = "0";
                    data.Dtl.KrikTyp1 = Ktype1T.Text;
                    data.Dtl.KrikTyp2 = Ktype2T.Text;
                    data.Dtl.KrikTyp3 = Ktype3T.Text;
                    data.Dtl.KrikTyp4 = Ktype4T.Text;
                    data.Dtl.DrenKei1 = msystem.IsNumeric(DrKei1T.Text).ToString();
                    data.Dtl.DrenKei2 = msystem.IsNumeric(DrKei2T.Text).ToString();
                    data.Dtl.DrenKei3 = msystem.IsNumeric(DrKei3T.Text).ToString();
                    data.Dtl.DrenLichi1 = msystem.IsNumeric(DrL1T.Text).ToString();
                    data.Dtl.DrenLichi2 = msystem.IsNumeric(DrL2T.Text).ToString();
                    data.Dtl.DrenLichi3 = msystem.IsNumeric(DrL3T.Text).ToString();
                    data.Dtl.DrenWichi1 = msystem.IsNumeric(DrW1T.Text).ToString();
                    data.Dtl.DrenWichi2 = msystem.IsNumeric(DrW2T.Text).ToString();
                    data.Dtl.DrenWichi3 = msystem.IsNumeric(DrW3T.Text).ToString();
                }
                Dtl_Save();
                this.Close();               
            }
        }
        /// <summary>
        /// 積水の場合は、自動で割符情報を更新する。
        /// </summary>
        private void Dalvabex_WariuDt()
        {
            // The lookup keys are the product code, the section load, the start code, thickness,
            // width 1, length and the cutout letter taken from the radios.
            string Cd = _Code;
            string SKajyu = data.Dtl.MSKajyuN;
            string SWarifu = _SWarifu;
            string Jatu = data.Dtl.MJatu;
            string kake = "";
            if (rBtnL.Checked) kake = "L";
            if (rBtnR.Checked) kake = "R";
            if (rBtnT.Checked) kake = "T";
            if (rBtnNo.Checked) kake = "";
            //割符検索
            DataTable dt = DataImport.SWarifuDt(Cd, SKajyu, SWarifu, Jatu, Haba1T.Text, Nagasa1T.Text,"0",kake);
            // Cleared first so that an empty result leaves no old reference code. Each row
            // overwrites the boxes, so the last row wins; with no rows the boxes keep their typed
            // values.
            data.Dtl.OemWarifu = "";
            foreach (DataRow rw in dt.Rows)
            {
                data.Dtl.OemWarifu = rw["oemwarifu"].ToString();
                WarifuT.Text = rw["warifu"].ToString();
                HaikinT.Text = rw["shukn"].ToString();
                _Meji = rw["meji"].ToString();
                //図面出図
                string bukenno = rw["bukenno"].ToString();
                string SChk2 = rw["schk2"].ToString();
                // Stored as a plain join of the two columns.
                data.Dtl.MChk = bukenno + SChk2;
                ZLkjnT.Text = rw["anaichil1"].ToString();
                ZLkhnT.Text = rw["anaichil2"].ToString();
                ZWkjnT.Text = rw["anaichiw1"].ToString();
                data.Dtl.Shukn = HaikinT.Text;
                Ktype1T.Text = rw["kriktyp1"].ToString();
                Ktype2T.Text = rw["kriktyp2"].ToString();
                Ktype3T.Text = rw["kriktyp3"].ToString();
                Ktype4T.Text = rw["kriktyp4"].ToString();
            }
            // Writes the cutout code that Load maps back to a radio: L is 2, R is 3, T is 4, and
            // none is 1.
            if (kake == "L") data.Dtl.Mtokushu = "2";
            if (kake == "R") data.Dtl.Mtokushu = "3";
            if (kake == "T") data.Dtl.Mtokushu = "4";
            if (kake == "") data.Dtl.Mtokushu = "1";

        }

        /// <summary>
        /// Saves the current line, then steps through the grid from data.Dtl.SelectNo to two rows
        /// before its row count. For example, SelectNo 2 with 6 rows gives three steps. Each step
        /// uses P_Judge from the previous check, loads the next line and checks it again. A line
        /// that passes is only checked; it is saved only when the user ignores an error.
        /// </summary>
        private void AllChk_Click(object sender, System.EventArgs e)
        {
            Dtl_Save();
            int ep = pointer3.dataGridView1.Rows.Count;
            int ip = int.Parse(data.Dtl.SelectNo);
            for (int counter = ip; counter < ep - 1; counter++)
            {
                // On the first pass P_Judge comes from button1's Enter event, which is wired to
                // OkB_Enter.
                if (!this.P_Judge && data.Buken.AllSend == "0")
                {
                    if (System.Windows.Forms.MessageBox.Show(this.HintLabel3.Text + "\n\nエラーを無視しますか？", "えらーがあるよ！",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        Dtl_Save();
                    }
                    else
                    {
                        if (panelChk.pdata.Err_No == 0) Haba1T.Focus();
                        if (panelChk.pdata.Err_No == 1) Nagasa1T.Focus();
                        if (panelChk.pdata.Err_No == 2) MejiBox.Focus();
                        if (panelChk.pdata.Err_No == 3) Bo_KjnT.Focus();
                        if (panelChk.pdata.Err_No == 4) Yoko_KjnT.Focus();
                        if (panelChk.pdata.Err_No == 5) Anc_KjnT.Focus();
                        if (panelChk.pdata.Err_No == 6)
                        {
                            if (this._Anc != 0) Anc_KjnT.Focus();
                            else ShitenT.Focus();
                        }
                        // Refusing to ignore an error stops the walk on the failing line, with
                        // focus on the field it names.
                        return;
                    }
                }
                Next_Edit();
                OkB_Enter(sender, e);

            }

           
        }
        /// <summary>
        /// 次のデータを入力へボタン 動的にパネルを表示したい時に利用
        /// NextB_Click
        /// </summary>
        private void Next_Edit()
        {
            // Same steps as NextB_Click, called from the all-check loop.
            pointer3.Select_Data(_EditNo);
            if (_EditNo < _AllNo) _EditNo++;
            Data_Set();
            Img_View(WarifuT.Text, MejiBox.Text, null);
            WarifuT.Focus();
        }

        /// <summary>
        /// パネルデータをセットして、パネルデータにおとす。
        /// 新規入力と、エディットモードの制御も行う。
        /// OkB_Click
        /// </summary>
        private void Dtl_Save()
        {
            // Writes every main box into data.Dtl, converting numeric fields with IsNumeric.
            // Thickness comes from the section, not from a box.
            int ip = data.Bui.SelectNo;
            data.Dtl.MJatu = data.Bui.MJatu[ip];
            data.Dtl.Su = msystem.IsNumeric(this.SuT.Text).ToString();
            data.Dtl.Warifu = this.WarifuT.Text;
            data.Dtl.Haba1 = msystem.IsNumeric(this.Haba1T.Text).ToString();
            data.Dtl.Haba2 = msystem.IsNumeric(this.Haba2T.Text).ToString();
            data.Dtl.Nagasa1 = msystem.IsNumeric(this.Nagasa1T.Text).ToString();
            data.Dtl.Shiten = msystem.IsNumeric(this.ShitenT.Text).ToString();
            data.Dtl.Meji = this.MejiBox.Text.Trim();
            // An empty joint box falls back to _Meji, which may hold the "77" default or the
            // lookup's joint.
            if (MejiBox.Text == "")data.Dtl.Meji = _Meji;
            data.Dtl.Bo_Kjn = msystem.IsNumeric(this.Bo_KjnT.Text).ToString();
            data.Dtl.Bo_Khn = msystem.IsNumeric(this.Bo_KhnT.Text).ToString();
            data.Dtl.Yoko_Kjn = msystem.IsNumeric(this.Yoko_KjnT.Text).ToString();
            data.Dtl.Yoko_Khn = msystem.IsNumeric(this.Yoko_KhnT.Text).ToString();
            data.Dtl.Anc_Kjn = msystem.IsNumeric(this.Anc_KjnT.Text).ToString();
            data.Dtl.Anc_Khn = msystem.IsNumeric(this.Anc_KhnT.Text).ToString();

            data.Dtl.Shukn = msystem.IsNumeric(this.HaikinT.Text).ToString();

            // A new line is inserted once and then edited at its number, so saving it again (all
            // check, then confirm) updates it. An edited line is updated at _EditNo.
            if (_EditType == 0)
            {
                data.Dtl_WorkInsert();
                _EditType = 1;
                _EditNo = int.Parse(data.Dtl.SelectNo);
            }
            else data.Dtl_WorkUp(this._EditNo);

        }
        /// <summary>
        /// パネルデータの入力完了時に、割符のパネル巾、長さ等を検証する。
        /// 矛盾が発見された場合は、入力を促し、矛盾を解除するまで抜けられない。
        /// P_Judge = false; //設定されていれば注意のみ
        /// Haba1T_Leave
        /// </summary>
        private void Haba1T_Leave(object sender, System.EventArgs e)
        {
            // Widths must satisfy width 1 ≥ width 2. For example, 300 with 450 offers a swap to
            // 450 and 300; refusing puts focus back on width 1.
            Haba1T.Text = msystem.IsNumeric(Haba1T.Text).ToString();
            Haba1T.ForeColor = System.Drawing.Color.Empty;
            double Haba1 = msystem.IsNumeric(Haba1T.Text);
            double Haba2 = msystem.IsNumeric(this.Haba2T.Text);
            if(Haba2 > Haba1)
            {
                if (System.Windows.Forms.MessageBox.Show("巾①＞巾②となる様に入力して下さい！\n\n巾を入れ替えますか？", "えらーがあるよ！",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    Haba1T.Text = Haba2.ToString();
                    Haba2T.Text = Haba1.ToString();
                }
                else
                {
                    Haba1T.Focus();
                }
            }
        }

        /// <summary>
        /// Only warns, without changing the value. When the second character of _Nioroshi is 1 or
        /// 3, a length of 5000 warns and 4990 does not.
        /// </summary>
        private void Nagasa1T_Leave(object sender, System.EventArgs e)
        {
            Nagasa1T.Text = msystem.IsNumeric(Nagasa1T.Text).ToString();
            Nagasa1T.ForeColor = System.Drawing.Color.Empty;
            if ((_Nioroshi.Substring(1, 1) == "1" || _Nioroshi.Substring(1, 1) == "3") && msystem.IsNumeric(Nagasa1T.Text) > 4990)
            {
                System.Windows.Forms.MessageBox.Show("１ or ３枚毎桟木の場合は、5m以上パネルの指定は出来ません", "長さエラー！",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void SuT_Leave(object sender, System.EventArgs e)
        {
            SuT.Text = msystem.IsNumeric(SuT.Text).ToString();
            SuT.ForeColor = System.Drawing.Color.Empty;
        }
        /// <summary>
        /// 確定ボタンが押された時のパネルワークのチェック処理
        /// （ある場合は問答無用でパネルをノックアウトする）
        /// モーダルで確定やキャンセルのされるまで制御が戻ってこないのでフォーカスGetは無効。
        /// OkB_Enter
        /// </summary>
        private void OkB_Enter(object sender, System.EventArgs e)
        {
            // Collects section values at the selected index and the current box values, then picks
            // a check by _itype. Besides OkB's Enter event, it is wired to button1's Enter and
            // called by F12 and AllChk_Click.
            int ip = data.Bui.SelectNo;
            string SeihinCode = msystem.right_str(4, data.Bui.SeihinNo[ip], "0");
            double HatenNo;
            HatenNo = msystem.IsNumeric(_HantenNo);
            //データを呼び出し、妥当かチェック
            string Warifu = "";
            // Only the first character of the code goes to Std_Chk as the series; the full code is
            // passed as well.
            if (this.WarifuT.Text.Length > 0) Warifu = this.WarifuT.Text.Substring(0, 1);
            double Jatu = msystem.IsNumeric(data.Bui.MJatu[ip]);
            double SeikaJyu = msystem.IsNumeric(data.Bui.MSeikajyuN[ip]);
            double FukaJyu = msystem.IsNumeric(data.Bui.MFukajyuN[ip]);
            double SKajyu = msystem.IsNumeric(data.Bui.MSKajyuN[ip]);
            string type01 = data.Bui.MType01[ip];
            string type02 = data.Bui.MType02[ip];
            double jAtsu = stddata.standard.JitsuAtsu;

            double Haba1 = msystem.IsNumeric(this.Haba1T.Text);
            double Haba2 = msystem.IsNumeric(this.Haba2T.Text);
            double Nagasa1 = msystem.IsNumeric(this.Nagasa1T.Text);
            string Meji = this.MejiBox.Text;
            double Bo_Kjn = msystem.IsNumeric(this.Bo_KjnT.Text);
            double Bo_Khn = msystem.IsNumeric(this.Bo_KhnT.Text);
            double Yoko_Kjn = msystem.IsNumeric(this.Yoko_KjnT.Text);
            double Yoko_Khn = msystem.IsNumeric(this.Yoko_KhnT.Text);
            double Anc_Kjn = msystem.IsNumeric(this.Anc_KjnT.Text);
            double Anc_Khn = msystem.IsNumeric(this.Anc_KhnT.Text);
            double Shiten = msystem.IsNumeric(this.ShitenT.Text);
            double Code = msystem.IsNumeric(data.Bui.Shouhinno[ip]);
            double sangiNo = msystem.IsNumeric(data.Bui.SangiNo[ip]);
            //標準板
            if (_itype == 0 || _itype == 4)
            {
                // Types 0 and 4 get the full dimension check; every other type checks only the
                // code and section count.
                this.P_Judge = panelChk.Std_Chk(0, SeihinCode, HatenNo, Warifu, this.WarifuT.Text, SeikaJyu, FukaJyu, jAtsu,
                Haba1, Haba2, Nagasa1, Meji, Bo_Kjn, Bo_Khn, Yoko_Kjn, Yoko_Khn, Anc_Kjn, Anc_Khn,
                Shiten, type01, type02, Code, sangiNo);
            }
            //記念品
            else
            {
                this.P_Judge = panelChk.Kikakuhin_Chk(SeihinCode, this.WarifuT.Text, sangiNo);
            }


            // HintLabel3 keeps the error text that OkB_Click and AllChk_Click then show in their
            // ignore prompt.
            if (this.P_Judge == false)
            {
                this.HintLabel3.ForeColor = System.Drawing.Color.Red;
                this.HintLabel3.Text = panelChk.pdata.Err_str;
            }
            else
            {
                this.HintLabel3.ForeColor = System.Drawing.Color.Green;
                this.HintLabel3.Text = "※）各項目を入力してください！";
            }
        }

        /// <summary>
        /// Normalises the joint the same way as the code, then refreshes the image, which for types
        /// 0 and 4 depends on the joint.
        /// </summary>
        private void MejiBox_Leave(object sender, System.EventArgs e)
        {
            MejiBox.ForeColor = System.Drawing.Color.Empty;
            MejiBox.Text = MejiBox.Text.ToUpper();
            MejiBox.Text = msystem.Hankaku(MejiBox.Text);
            Img_View(WarifuT.Text, MejiBox.Text, null);
        }

        /// <summary>
        /// This and the following Leave handlers only reset the green template marking set by
        /// Data_Set.
        /// </summary>
        private void Bo_KjnT_Leave(object sender, System.EventArgs e)
        {
            Bo_KjnT.ForeColor = System.Drawing.Color.Empty;
        }

        private void Bo_KhnT_Leave(object sender, System.EventArgs e)
        {
            Bo_KhnT.ForeColor = System.Drawing.Color.Empty;
        }

        private void Yoko_KjnT_Leave(object sender, System.EventArgs e)
        {
            Yoko_KjnT.ForeColor = System.Drawing.Color.Empty;
        }

        private void Yoko_KhnT_Leave(object sender, System.EventArgs e)
        {
            Yoko_KhnT.ForeColor = System.Drawing.Color.Empty;
        }

        private void Anc_KjnT_Leave(object sender, System.EventArgs e)
        {
            Anc_KjnT.ForeColor = System.Drawing.Color.Empty;
        }

        private void Anc_KhnT_Leave(object sender, System.EventArgs e)
        {
            Anc_KhnT.ForeColor = System.Drawing.Color.Empty;
        }

        private void ShitenT_Leave(object sender, System.EventArgs e)
        {
            ShitenT.ForeColor = System.Drawing.Color.Empty;
        }

        /// <summary>
        /// Same width rule as Haba1T_Leave, but the width 2 text is not normalised here and
        /// refusing refocuses width 2.
        /// </summary>
        private void Haba2T_Leave(object sender, System.EventArgs e)
        {
            Haba2T.ForeColor = System.Drawing.Color.Empty;
            double Haba1 = msystem.IsNumeric(Haba1T.Text);
            double Haba2 = msystem.IsNumeric(this.Haba2T.Text);
            if(Haba2 > Haba1)
            {
                if (System.Windows.Forms.MessageBox.Show("巾①＞巾②となる様に入力して下さい！\n\n巾を入れ替えますか？", "えらーがあるよ！",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    Haba1T.Text = Haba2.ToString();
                    Haba2T.Text = Haba1.ToString();
                }
                else
                {
                    Haba2T.Focus();
                }
            }
        }

        private void OyajiB_Click(object sender, System.EventArgs e)
        {
            _Warifu = "";
            _Atsu = "";
            _Haba1 = "";
            _Haba2 = "";
            _Nagasa = "";
            int ip = data.Bui.SelectNo;
            string SeihinCode = msystem.right_str(4, data.Bui.SeihinNo[ip], "0");

            // Form220 gets the type, product code and current code, plus a back reference through
            // pointer. A non-empty _Warifu afterwards replaces the code, widths and length.
            Form220 frm = new Form220();
            frm.EditNo(this._itype, SeihinCode, WarifuT.Text);
            frm.pointer = this;
            frm.ShowDialog();
            frm.Dispose();
            if (_Warifu != "")
            {
                this.WarifuT.Text = _Warifu;
                this.Haba1T.Text = _Haba1;
                this.Haba2T.Text = _Haba2;
                this.Nagasa1T.Text = _Nagasa;
                WarifuView();
            }
            SuT.Focus();
        }
        /// <summary>
        /// 記念品の検証
        /// WarifuView
        /// </summary>
        private void WarifuView()
        {
            // Refreshes the image, and for type 6 checks the raw product number with a zero count.
            // It sets P_Judge and shows the two result messages.
            this.Img_View(this.WarifuT.Text, MejiBox.Text, null);
            int ip = data.Bui.SelectNo;
            string buk = data.Bui.SeihinNo[ip];
            if (_itype == 6)
            {
                this.P_Judge = panelChk.Kikakuhin_Chk(buk, this.WarifuT.Text, 0);
                this.MsgL1.Text = panelChk.pdata.Msg_str1;
                this.MsgL2.Text = panelChk.pdata.Msg_str2;
            }
        }

        /// <summary>
        /// Keeps the image in step when a joint is picked from the list.
        /// </summary>
        private void MejiBox_SelectedValueChanged(object sender, System.EventArgs e)
        {
            Img_View(this.WarifuT.Text, MejiBox.Text, null);
        }

        private void Form210_Shown(object sender, System.EventArgs e)
        {
            // Runs after Load, so panel2's boxes are already filled either way. "10" shows panel2
            // with a taller form and a fixed-height panel1; otherwise the form shrinks and panel1
            // also anchors to the bottom.
            panel2.Visible = false;
            //積水留め付けの場合は
            if (_Bukenjyokn.Equals("10") )
            {
                panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                panel2.Visible = true;
                this.Size = new System.Drawing.Size(917, 493);
                panel1.Size = new System.Drawing.Size(883, 340);
            }
            else
            {
                panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
                panel2.Visible = false;
                this.Size = new System.Drawing.Size(917, 293);
                panel1.Size = new System.Drawing.Size(883, 140);
            }

        }

        /// <summary>
        /// Prefills Zabori W with half of width 1, rounded down, when W is zero and L is positive.
        /// For example, width 605 gives 302.
        /// </summary>
        private void ZWkjnT_Enter(object sender, EventArgs e)
        {
            if(msystem.IsNumeric(ZWkjnT.Text) == 0 && msystem.IsNumeric(ZLkjnT.Text)> 0)
            {
                ZWkjnT.Text = Math.Floor(msystem.IsNumeric(Haba1T.Text) / 2).ToString();
            }
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are disposed here; controls are disposed by the base Form.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード 
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form210));
            label1 = new Label();
            label2 = new Label();
            Haba1T = new TextBox();
            label3 = new Label();
            Nagasa1T = new TextBox();
            label4 = new Label();
            MejiBox = new ComboBox();
            label5 = new Label();
            SuT = new TextBox();
            label6 = new Label();
            Bo_KjnT = new TextBox();
            label7 = new Label();
            Bo_KhnT = new TextBox();
            label8 = new Label();
            label9 = new Label();
            label10 = new Label();
            label11 = new Label();
            Yoko_KjnT = new TextBox();
            Yoko_KhnT = new TextBox();
            label12 = new Label();
            label13 = new Label();
            label14 = new Label();
            Anc_KjnT = new TextBox();
            Anc_KhnT = new TextBox();
            label15 = new Label();
            ShitenT = new TextBox();
            label16 = new Label();
            Haba2T = new TextBox();
            panel1 = new Panel();
            OemWarif = new Label();
            OyajiB = new Button();
            No = new Label();
            WarifuT = new TextBox();
            label17 = new Label();
            groupBox1 = new GroupBox();
            rBtnNo = new RadioButton();
            rBtnT = new RadioButton();
            rBtnR = new RadioButton();
            rBtnL = new RadioButton();
            CanB = new Button();
            OkB = new Button();
            NextB = new Button();
            HintLabel3 = new Label();
            pictureBox1 = new PictureBox();
            MsgL2 = new Label();
            MsgL1 = new Label();
            button1 = new Button();
            panel2 = new Panel();
            label24 = new Label();
            label40 = new Label();
            label36 = new Label();
            label31 = new Label();
            label21 = new Label();
            label18 = new Label();
            Ktype4T = new TextBox();
            Ktype3T = new TextBox();
            Ktype2T = new TextBox();
            Ktype1T = new TextBox();
            DrW3T = new TextBox();
            DrW2T = new TextBox();
            DrL3T = new TextBox();
            ZWkhnT = new TextBox();
            DrL2T = new TextBox();
            DrW1T = new TextBox();
            DrL1T = new TextBox();
            label39 = new Label();
            ZLkhnT = new TextBox();
            label35 = new Label();
            label23 = new Label();
            label30 = new Label();
            label20 = new Label();
            DrKei3T = new TextBox();
            DrKei2T = new TextBox();
            ZWkjnT = new TextBox();
            DrKei1T = new TextBox();
            ZLkjnT = new TextBox();
            label28 = new Label();
            label27 = new Label();
            label26 = new Label();
            label25 = new Label();
            label38 = new Label();
            HaikinT = new TextBox();
            label34 = new Label();
            label37 = new Label();
            label22 = new Label();
            label33 = new Label();
            label32 = new Label();
            label29 = new Label();
            label19 = new Label();
            label41 = new Label();
            ZumenT = new TextBox();
            panel1.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label1.ForeColor = System.Drawing.Color.Red;
            label1.Location = new System.Drawing.Point(9, 17);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(51, 19);
            label1.TabIndex = 10;
            label1.Text = "割符:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label2.ForeColor = System.Drawing.Color.Red;
            label2.Location = new System.Drawing.Point(9, 78);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(47, 19);
            label2.TabIndex = 10;
            label2.Text = "巾①";
            // 
            // Haba1T
            // 
            Haba1T.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            Haba1T.ImeMode = ImeMode.Off;
            Haba1T.Location = new System.Drawing.Point(9, 100);
            Haba1T.MaxLength = 5;
            Haba1T.Name = "Haba1T";
            Haba1T.Size = new System.Drawing.Size(66, 26);
            Haba1T.TabIndex = 2;
            Haba1T.Leave += new System.EventHandler(this.Haba1T_Leave);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label3.ForeColor = System.Drawing.Color.Red;
            label3.Location = new System.Drawing.Point(81, 78);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(60, 19);
            label3.TabIndex = 10;
            label3.Text = "長さ①";
            // 
            // Nagasa1T
            // 
            Nagasa1T.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            Nagasa1T.ImeMode = ImeMode.Off;
            Nagasa1T.Location = new System.Drawing.Point(81, 100);
            Nagasa1T.MaxLength = 5;
            Nagasa1T.Name = "Nagasa1T";
            Nagasa1T.Size = new System.Drawing.Size(66, 26);
            Nagasa1T.TabIndex = 3;
            Nagasa1T.Leave += new System.EventHandler(this.Nagasa1T_Leave);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label4.ForeColor = System.Drawing.Color.Red;
            label4.Location = new System.Drawing.Point(153, 78);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(47, 19);
            label4.TabIndex = 10;
            label4.Text = "目地";
            // 
            // MejiBox
            // 
            MejiBox.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            MejiBox.FormattingEnabled = true;
            MejiBox.Location = new System.Drawing.Point(153, 99);
            MejiBox.Name = "MejiBox";
            MejiBox.Size = new System.Drawing.Size(69, 27);
            MejiBox.TabIndex = 4;
            MejiBox.SelectedValueChanged += new System.EventHandler(this.MejiBox_SelectedValueChanged);
            MejiBox.Leave += new System.EventHandler(this.MejiBox_Leave);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label5.ForeColor = System.Drawing.Color.Red;
            label5.Location = new System.Drawing.Point(228, 77);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(47, 19);
            label5.TabIndex = 10;
            label5.Text = "枚数";
            // 
            // SuT
            // 
            SuT.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            SuT.ImeMode = ImeMode.Off;
            SuT.Location = new System.Drawing.Point(228, 99);
            SuT.MaxLength = 5;
            SuT.Name = "SuT";
            SuT.Size = new System.Drawing.Size(66, 26);
            SuT.TabIndex = 5;
            SuT.Leave += new System.EventHandler(this.SuT_Leave);
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label6.ForeColor = System.Drawing.Color.Black;
            label6.Location = new System.Drawing.Point(300, 77);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(47, 19);
            label6.TabIndex = 10;
            label6.Text = "基準";
            // 
            // Bo_KjnT
            // 
            Bo_KjnT.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            Bo_KjnT.ImeMode = ImeMode.Off;
            Bo_KjnT.Location = new System.Drawing.Point(300, 99);
            Bo_KjnT.MaxLength = 5;
            Bo_KjnT.Name = "Bo_KjnT";
            Bo_KjnT.Size = new System.Drawing.Size(66, 26);
            Bo_KjnT.TabIndex = 6;
            Bo_KjnT.Leave += new System.EventHandler(this.Bo_KjnT_Leave);
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label7.ForeColor = System.Drawing.Color.Black;
            label7.Location = new System.Drawing.Point(372, 77);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(47, 19);
            label7.TabIndex = 10;
            label7.Text = "可変";
            // 
            // Bo_KhnT
            // 
            Bo_KhnT.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            Bo_KhnT.ImeMode = ImeMode.Off;
            Bo_KhnT.Location = new System.Drawing.Point(372, 99);
            Bo_KhnT.MaxLength = 5;
            Bo_KhnT.Name = "Bo_KhnT";
            Bo_KhnT.Size = new System.Drawing.Size(66, 26);
            Bo_KhnT.TabIndex = 7;
            Bo_KhnT.Leave += new System.EventHandler(this.Bo_KhnT_Leave);
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label8.ForeColor = System.Drawing.Color.Blue;
            label8.Location = new System.Drawing.Point(333, 58);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(71, 19);
            label8.TabIndex = 10;
            label8.Text = "ボーダー";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label9.ForeColor = System.Drawing.Color.Black;
            label9.Location = new System.Drawing.Point(446, 77);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(47, 19);
            label9.TabIndex = 10;
            label9.Text = "基準";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label10.ForeColor = System.Drawing.Color.Blue;
            label10.Location = new System.Drawing.Point(479, 58);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(68, 19);
            label10.TabIndex = 10;
            label10.Text = "横ピッチ";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label11.ForeColor = System.Drawing.Color.Black;
            label11.Location = new System.Drawing.Point(518, 77);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(47, 19);
            label11.TabIndex = 10;
            label11.Text = "可変";
            // 
            // Yoko_KjnT
            // 
            Yoko_KjnT.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            Yoko_KjnT.ImeMode = ImeMode.Off;
            Yoko_KjnT.Location = new System.Drawing.Point(446, 99);
            Yoko_KjnT.MaxLength = 5;
            Yoko_KjnT.Name = "Yoko_KjnT";
            Yoko_KjnT.Size = new System.Drawing.Size(66, 26);
            Yoko_KjnT.TabIndex = 8;
            Yoko_KjnT.Leave += new System.EventHandler(this.Yoko_KjnT_Leave);
            // 
            // Yoko_KhnT
            // 
            Yoko_KhnT.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            Yoko_KhnT.ImeMode = ImeMode.Off;
            Yoko_KhnT.Location = new System.Drawing.Point(518, 99);
            Yoko_KhnT.MaxLength = 5;
            Yoko_KhnT.Name = "Yoko_KhnT";
            Yoko_KhnT.Size = new System.Drawing.Size(66, 26);
            Yoko_KhnT.TabIndex = 9;
            Yoko_KhnT.Leave += new System.EventHandler(this.Yoko_KhnT_Leave);
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label12.ForeColor = System.Drawing.Color.Maroon;
            label12.Location = new System.Drawing.Point(592, 77);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(47, 19);
            label12.TabIndex = 10;
            label12.Text = "基準";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label13.ForeColor = System.Drawing.Color.Blue;
            label13.Location = new System.Drawing.Point(625, 58);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(67, 19);
            label13.TabIndex = 10;
            label13.Text = "アンカー";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label14.ForeColor = System.Drawing.Color.Maroon;
            label14.Location = new System.Drawing.Point(664, 77);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(47, 19);
            label14.TabIndex = 10;
            label14.Text = "可変";
            // 
            // Anc_KjnT
            // 
            Anc_KjnT.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            Anc_KjnT.ImeMode = ImeMode.Off;
            Anc_KjnT.Location = new System.Drawing.Point(592, 99);
            Anc_KjnT.MaxLength = 5;
            Anc_KjnT.Name = "Anc_KjnT";
            Anc_KjnT.Size = new System.Drawing.Size(66, 26);
            Anc_KjnT.TabIndex = 10;
            Anc_KjnT.Leave += new System.EventHandler(this.Anc_KjnT_Leave);
            // 
            // Anc_KhnT
            // 
            Anc_KhnT.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            Anc_KhnT.ImeMode = ImeMode.Off;
            Anc_KhnT.Location = new System.Drawing.Point(664, 99);
            Anc_KhnT.MaxLength = 5;
            Anc_KhnT.Name = "Anc_KhnT";
            Anc_KhnT.Size = new System.Drawing.Size(66, 26);
            Anc_KhnT.TabIndex = 11;
            Anc_KhnT.Leave += new System.EventHandler(this.Anc_KhnT_Leave);
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label15.ForeColor = System.Drawing.Color.Green;
            label15.Location = new System.Drawing.Point(736, 78);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(66, 19);
            label15.TabIndex = 10;
            label15.Text = "支点間";
            // 
            // ShitenT
            // 
            ShitenT.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            ShitenT.ImeMode = ImeMode.Off;
            ShitenT.Location = new System.Drawing.Point(736, 100);
            ShitenT.MaxLength = 5;
            ShitenT.Name = "ShitenT";
            ShitenT.Size = new System.Drawing.Size(66, 26);
            ShitenT.TabIndex = 12;
            ShitenT.Leave += new System.EventHandler(this.ShitenT_Leave);
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label16.ForeColor = System.Drawing.Color.Green;
            label16.Location = new System.Drawing.Point(808, 78);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(47, 19);
            label16.TabIndex = 10;
            label16.Text = "巾②";
            // 
            // Haba2T
            // 
            Haba2T.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            Haba2T.ImeMode = ImeMode.Off;
            Haba2T.Location = new System.Drawing.Point(808, 100);
            Haba2T.MaxLength = 5;
            Haba2T.Name = "Haba2T";
            Haba2T.Size = new System.Drawing.Size(66, 26);
            Haba2T.TabIndex = 13;
            Haba2T.Leave += new System.EventHandler(this.Haba2T_Leave);
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel1.BorderStyle = BorderStyle.Fixed3D;
            panel1.Controls.Add(this.OemWarif);
            panel1.Controls.Add(this.OyajiB);
            panel1.Controls.Add(this.No);
            panel1.Controls.Add(this.label8);
            panel1.Controls.Add(this.WarifuT);
            panel1.Controls.Add(this.MejiBox);
            panel1.Controls.Add(this.label17);
            panel1.Controls.Add(this.label1);
            panel1.Controls.Add(this.label2);
            panel1.Controls.Add(this.Haba2T);
            panel1.Controls.Add(this.label3);
            panel1.Controls.Add(this.ShitenT);
            panel1.Controls.Add(this.Haba1T);
            panel1.Controls.Add(this.Anc_KhnT);
            panel1.Controls.Add(this.label5);
            panel1.Controls.Add(this.Yoko_KhnT);
            panel1.Controls.Add(this.label4);
            panel1.Controls.Add(this.Bo_KhnT);
            panel1.Controls.Add(this.label6);
            panel1.Controls.Add(this.Anc_KjnT);
            panel1.Controls.Add(this.label9);
            panel1.Controls.Add(this.Yoko_KjnT);
            panel1.Controls.Add(this.label10);
            panel1.Controls.Add(this.label16);
            panel1.Controls.Add(this.label12);
            panel1.Controls.Add(this.Bo_KjnT);
            panel1.Controls.Add(this.label13);
            panel1.Controls.Add(this.label15);
            panel1.Controls.Add(this.Nagasa1T);
            panel1.Controls.Add(this.SuT);
            panel1.Controls.Add(this.label7);
            panel1.Controls.Add(this.label14);
            panel1.Controls.Add(this.label11);
            panel1.Location = new System.Drawing.Point(12, 12);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(883, 141);
            panel1.TabIndex = 1;
            // 
            // OemWarif
            // 
            OemWarif.AutoSize = true;
            OemWarif.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            OemWarif.ForeColor = System.Drawing.Color.Green;
            OemWarif.Location = new System.Drawing.Point(254, 17);
            OemWarif.Name = "OemWarif";
            OemWarif.Size = new System.Drawing.Size(39, 19);
            OemWarif.TabIndex = 15;
            OemWarif.Text = "123";
            // 
            // OyajiB
            // 
            OyajiB.Location = new System.Drawing.Point(157, 14);
            OyajiB.Name = "OyajiB";
            OyajiB.Size = new System.Drawing.Size(75, 26);
            OyajiB.TabIndex = 14;
            OyajiB.Text = "おやじ";
            OyajiB.UseVisualStyleBackColor = true;
            OyajiB.Visible = false;
            OyajiB.Click += new System.EventHandler(this.OyajiB_Click);
            // 
            // No
            // 
            No.AutoSize = true;
            No.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            No.ForeColor = System.Drawing.Color.Green;
            No.Location = new System.Drawing.Point(836, 17);
            No.Name = "No";
            No.Size = new System.Drawing.Size(39, 19);
            No.TabIndex = 10;
            No.Text = "123";
            // 
            // WarifuT
            // 
            WarifuT.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            WarifuT.ImeMode = ImeMode.Off;
            WarifuT.Location = new System.Drawing.Point(80, 14);
            WarifuT.MaxLength = 5;
            WarifuT.Name = "WarifuT";
            WarifuT.Size = new System.Drawing.Size(66, 26);
            WarifuT.TabIndex = 1;
            WarifuT.Leave += new System.EventHandler(this.WarifuT_Leave);
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label17.ForeColor = System.Drawing.Color.Green;
            label17.Location = new System.Drawing.Point(795, 17);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(35, 19);
            label17.TabIndex = 10;
            label17.Text = "No.";
            // 
            // groupBox1
            // 
            groupBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            groupBox1.Controls.Add(this.rBtnNo);
            groupBox1.Controls.Add(this.rBtnT);
            groupBox1.Controls.Add(this.rBtnR);
            groupBox1.Controls.Add(this.rBtnL);
            groupBox1.Location = new System.Drawing.Point(536, 336);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(359, 37);
            groupBox1.TabIndex = 36;
            groupBox1.TabStop = false;
            groupBox1.Text = "積水切欠";
            groupBox1.Visible = false;
            // 
            // rBtnNo
            // 
            rBtnNo.AutoSize = true;
            rBtnNo.Location = new System.Drawing.Point(277, 15);
            rBtnNo.Name = "rBtnNo";
            rBtnNo.Size = new System.Drawing.Size(65, 16);
            rBtnNo.TabIndex = 20;
            rBtnNo.TabStop = true;
            rBtnNo.Text = "無し(F9)";
            rBtnNo.UseVisualStyleBackColor = true;
            // 
            // rBtnT
            // 
            rBtnT.AutoSize = true;
            rBtnT.Location = new System.Drawing.Point(95, 15);
            rBtnT.Name = "rBtnT";
            rBtnT.Size = new System.Drawing.Size(51, 16);
            rBtnT.TabIndex = 20;
            rBtnT.TabStop = true;
            rBtnT.Text = "T(F6)";
            rBtnT.UseVisualStyleBackColor = true;
            // 
            // rBtnR
            // 
            rBtnR.AutoSize = true;
            rBtnR.Location = new System.Drawing.Point(184, 15);
            rBtnR.Name = "rBtnR";
            rBtnR.Size = new System.Drawing.Size(53, 16);
            rBtnR.TabIndex = 20;
            rBtnR.TabStop = true;
            rBtnR.Text = "Ｒ(F8)";
            rBtnR.UseVisualStyleBackColor = true;
            // 
            // rBtnL
            // 
            rBtnL.AutoSize = true;
            rBtnL.Location = new System.Drawing.Point(16, 15);
            rBtnL.Name = "rBtnL";
            rBtnL.Size = new System.Drawing.Size(52, 16);
            rBtnL.TabIndex = 20;
            rBtnL.TabStop = true;
            rBtnL.Text = "Ｌ(F5)";
            rBtnL.UseVisualStyleBackColor = true;
            // 
            // CanB
            // 
            CanB.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CanB.DialogResult = DialogResult.Cancel;
            CanB.Location = new System.Drawing.Point(792, 386);
            CanB.Name = "CanB";
            CanB.Size = new System.Drawing.Size(103, 33);
            CanB.TabIndex = 41;
            CanB.Text = "キャンセル(ESC)";
            CanB.UseVisualStyleBackColor = true;
            CanB.Click += new System.EventHandler(this.CanB_Click);
            // 
            // OkB
            // 
            OkB.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            OkB.Location = new System.Drawing.Point(678, 386);
            OkB.Name = "OkB";
            OkB.Size = new System.Drawing.Size(103, 33);
            OkB.TabIndex = 40;
            OkB.Text = "確定(F12)";
            OkB.UseVisualStyleBackColor = true;
            OkB.Click += new System.EventHandler(this.OkB_Click);
            OkB.Enter += new System.EventHandler(this.OkB_Enter);
            // 
            // NextB
            // 
            NextB.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            NextB.Location = new System.Drawing.Point(15, 386);
            NextB.Name = "NextB";
            NextB.Size = new System.Drawing.Size(81, 33);
            NextB.TabIndex = 34;
            NextB.Text = "次を入力";
            NextB.UseVisualStyleBackColor = true;
            NextB.Visible = false;
            NextB.Click += new System.EventHandler(this.NextB_Click);
            // 
            // HintLabel3
            // 
            HintLabel3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            HintLabel3.AutoSize = true;
            HintLabel3.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            HintLabel3.ForeColor = System.Drawing.Color.Green;
            HintLabel3.Location = new System.Drawing.Point(12, 336);
            HintLabel3.Name = "HintLabel3";
            HintLabel3.Size = new System.Drawing.Size(247, 15);
            HintLabel3.TabIndex = 47;
            HintLabel3.Text = "※）各項目を入力してください！";
            // 
            // pictureBox1
            // 
            pictureBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            pictureBox1.Location = new System.Drawing.Point(147, 365);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(141, 58);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 46;
            pictureBox1.TabStop = false;
            // 
            // MsgL2
            // 
            MsgL2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            MsgL2.AutoSize = true;
            MsgL2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            MsgL2.ForeColor = System.Drawing.Color.Green;
            MsgL2.Location = new System.Drawing.Point(294, 381);
            MsgL2.Name = "MsgL2";
            MsgL2.Size = new System.Drawing.Size(23, 15);
            MsgL2.TabIndex = 49;
            MsgL2.Text = "11";
            // 
            // MsgL1
            // 
            MsgL1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            MsgL1.AutoSize = true;
            MsgL1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            MsgL1.ForeColor = System.Drawing.Color.Green;
            MsgL1.Location = new System.Drawing.Point(294, 357);
            MsgL1.Name = "MsgL1";
            MsgL1.Size = new System.Drawing.Size(23, 15);
            MsgL1.TabIndex = 48;
            MsgL1.Text = "10";
            // 
            // button1
            // 
            button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button1.Location = new System.Drawing.Point(549, 386);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(103, 33);
            button1.TabIndex = 40;
            button1.Text = "全チェック";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(this.AllChk_Click);
            button1.Enter += new System.EventHandler(this.OkB_Enter);
            // 
            // panel2
            // 
            panel2.Controls.Add(this.label24);
            panel2.Controls.Add(this.label40);
            panel2.Controls.Add(this.label36);
            panel2.Controls.Add(this.label31);
            panel2.Controls.Add(this.label21);
            panel2.Controls.Add(this.label18);
            panel2.Controls.Add(this.ZumenT);
            panel2.Controls.Add(this.Ktype4T);
            panel2.Controls.Add(this.Ktype3T);
            panel2.Controls.Add(this.Ktype2T);
            panel2.Controls.Add(this.Ktype1T);
            panel2.Controls.Add(this.DrW3T);
            panel2.Controls.Add(this.DrW2T);
            panel2.Controls.Add(this.DrL3T);
            panel2.Controls.Add(this.ZWkhnT);
            panel2.Controls.Add(this.DrL2T);
            panel2.Controls.Add(this.DrW1T);
            panel2.Controls.Add(this.DrL1T);
            panel2.Controls.Add(this.label39);
            panel2.Controls.Add(this.ZLkhnT);
            panel2.Controls.Add(this.label35);
            panel2.Controls.Add(this.label23);
            panel2.Controls.Add(this.label30);
            panel2.Controls.Add(this.label20);
            panel2.Controls.Add(this.DrKei3T);
            panel2.Controls.Add(this.DrKei2T);
            panel2.Controls.Add(this.ZWkjnT);
            panel2.Controls.Add(this.DrKei1T);
            panel2.Controls.Add(this.ZLkjnT);
            panel2.Controls.Add(this.label41);
            panel2.Controls.Add(this.label28);
            panel2.Controls.Add(this.label27);
            panel2.Controls.Add(this.label26);
            panel2.Controls.Add(this.label25);
            panel2.Controls.Add(this.label38);
            panel2.Controls.Add(this.HaikinT);
            panel2.Controls.Add(this.label34);
            panel2.Controls.Add(this.label37);
            panel2.Controls.Add(this.label22);
            panel2.Controls.Add(this.label33);
            panel2.Controls.Add(this.label32);
            panel2.Controls.Add(this.label29);
            panel2.Controls.Add(this.label19);
            panel2.Location = new System.Drawing.Point(15, 159);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(873, 162);
            panel2.TabIndex = 50;
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label24.ForeColor = System.Drawing.Color.Blue;
            label24.Location = new System.Drawing.Point(253, 6);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(109, 19);
            label24.TabIndex = 32;
            label24.Text = "ザボリ②可変";
            // 
            // label40
            // 
            label40.AutoSize = true;
            label40.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label40.ForeColor = System.Drawing.Color.Blue;
            label40.Location = new System.Drawing.Point(533, 90);
            label40.Name = "label40";
            label40.Size = new System.Drawing.Size(70, 19);
            label40.TabIndex = 51;
            label40.Text = "ドレン③";
            label40.Visible = false;
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label36.ForeColor = System.Drawing.Color.Blue;
            label36.Location = new System.Drawing.Point(304, 90);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(70, 19);
            label36.TabIndex = 53;
            label36.Text = "ドレン②";
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label31.ForeColor = System.Drawing.Color.Blue;
            label31.Location = new System.Drawing.Point(78, 90);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(70, 19);
            label31.TabIndex = 54;
            label31.Text = "ドレン①";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label21.ForeColor = System.Drawing.Color.Blue;
            label21.Location = new System.Drawing.Point(100, 6);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(109, 19);
            label21.TabIndex = 52;
            label21.Text = "ザボリ①基準";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label18.ForeColor = System.Drawing.Color.Red;
            label18.Location = new System.Drawing.Point(11, 25);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(47, 19);
            label18.TabIndex = 50;
            label18.Text = "配筋";
            // 
            // Ktype4T
            // 
            Ktype4T.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            Ktype4T.ImeMode = ImeMode.Off;
            Ktype4T.Location = new System.Drawing.Point(681, 47);
            Ktype4T.MaxLength = 5;
            Ktype4T.Name = "Ktype4T";
            Ktype4T.Size = new System.Drawing.Size(66, 26);
            Ktype4T.TabIndex = 63;
            // 
            // Ktype3T
            // 
            Ktype3T.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            Ktype3T.ImeMode = ImeMode.Off;
            Ktype3T.Location = new System.Drawing.Point(609, 47);
            Ktype3T.MaxLength = 5;
            Ktype3T.Name = "Ktype3T";
            Ktype3T.Size = new System.Drawing.Size(66, 26);
            Ktype3T.TabIndex = 62;
            // 
            // Ktype2T
            // 
            Ktype2T.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            Ktype2T.ImeMode = ImeMode.Off;
            Ktype2T.Location = new System.Drawing.Point(537, 47);
            Ktype2T.MaxLength = 5;
            Ktype2T.Name = "Ktype2T";
            Ktype2T.Size = new System.Drawing.Size(66, 26);
            Ktype2T.TabIndex = 61;
            // 
            // Ktype1T
            // 
            Ktype1T.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            Ktype1T.ImeMode = ImeMode.Off;
            Ktype1T.Location = new System.Drawing.Point(463, 47);
            Ktype1T.MaxLength = 5;
            Ktype1T.Name = "Ktype1T";
            Ktype1T.Size = new System.Drawing.Size(66, 26);
            Ktype1T.TabIndex = 60;
            // 
            // DrW3T
            // 
            DrW3T.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            DrW3T.ImeMode = ImeMode.Off;
            DrW3T.Location = new System.Drawing.Point(610, 131);
            DrW3T.MaxLength = 5;
            DrW3T.Name = "DrW3T";
            DrW3T.Size = new System.Drawing.Size(66, 26);
            DrW3T.TabIndex = 73;
            DrW3T.Visible = false;
            // 
            // DrW2T
            // 
            DrW2T.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            DrW2T.ImeMode = ImeMode.Off;
            DrW2T.Location = new System.Drawing.Point(381, 131);
            DrW2T.MaxLength = 5;
            DrW2T.Name = "DrW2T";
            DrW2T.Size = new System.Drawing.Size(66, 26);
            DrW2T.TabIndex = 70;
            // 
            // DrL3T
            // 
            DrL3T.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            DrL3T.ImeMode = ImeMode.Off;
            DrL3T.Location = new System.Drawing.Point(537, 131);
            DrL3T.MaxLength = 5;
            DrL3T.Name = "DrL3T";
            DrL3T.Size = new System.Drawing.Size(66, 26);
            DrL3T.TabIndex = 72;
            DrL3T.Visible = false;
            // 
            // ZWkhnT
            // 
            ZWkhnT.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            ZWkhnT.ImeMode = ImeMode.Off;
            ZWkhnT.Location = new System.Drawing.Point(308, 47);
            ZWkhnT.MaxLength = 5;
            ZWkhnT.Name = "ZWkhnT";
            ZWkhnT.Size = new System.Drawing.Size(66, 26);
            ZWkhnT.TabIndex = 59;
            // 
            // DrL2T
            // 
            DrL2T.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            DrL2T.ImeMode = ImeMode.Off;
            DrL2T.Location = new System.Drawing.Point(308, 131);
            DrL2T.MaxLength = 5;
            DrL2T.Name = "DrL2T";
            DrL2T.Size = new System.Drawing.Size(66, 26);
            DrL2T.TabIndex = 69;
            // 
            // DrW1T
            // 
            DrW1T.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            DrW1T.ImeMode = ImeMode.Off;
            DrW1T.Location = new System.Drawing.Point(155, 131);
            DrW1T.MaxLength = 5;
            DrW1T.Name = "DrW1T";
            DrW1T.Size = new System.Drawing.Size(66, 26);
            DrW1T.TabIndex = 67;
            // 
            // DrL1T
            // 
            DrL1T.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            DrL1T.ImeMode = ImeMode.Off;
            DrL1T.Location = new System.Drawing.Point(82, 131);
            DrL1T.MaxLength = 5;
            DrL1T.Name = "DrL1T";
            DrL1T.Size = new System.Drawing.Size(66, 26);
            DrL1T.TabIndex = 66;
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label39.ForeColor = System.Drawing.Color.Black;
            label39.Location = new System.Drawing.Point(465, 109);
            label39.Name = "label39";
            label39.Size = new System.Drawing.Size(28, 19);
            label39.TabIndex = 47;
            label39.Text = "径";
            label39.Visible = false;
            // 
            // ZLkhnT
            // 
            ZLkhnT.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            ZLkhnT.ImeMode = ImeMode.Off;
            ZLkhnT.Location = new System.Drawing.Point(236, 47);
            ZLkhnT.MaxLength = 5;
            ZLkhnT.Name = "ZLkhnT";
            ZLkhnT.Size = new System.Drawing.Size(66, 26);
            ZLkhnT.TabIndex = 58;
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label35.ForeColor = System.Drawing.Color.Black;
            label35.Location = new System.Drawing.Point(236, 109);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(28, 19);
            label35.TabIndex = 46;
            label35.Text = "径";
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label23.ForeColor = System.Drawing.Color.Black;
            label23.Location = new System.Drawing.Point(156, 25);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(28, 19);
            label23.TabIndex = 48;
            label23.Text = "Ｗ";
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label30.ForeColor = System.Drawing.Color.Black;
            label30.Location = new System.Drawing.Point(10, 109);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(28, 19);
            label30.TabIndex = 44;
            label30.Text = "径";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label20.ForeColor = System.Drawing.Color.Black;
            label20.Location = new System.Drawing.Point(84, 25);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(21, 19);
            label20.TabIndex = 43;
            label20.Text = "Ｌ";
            // 
            // DrKei3T
            // 
            DrKei3T.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            DrKei3T.ImeMode = ImeMode.Off;
            DrKei3T.Location = new System.Drawing.Point(465, 131);
            DrKei3T.MaxLength = 5;
            DrKei3T.Name = "DrKei3T";
            DrKei3T.Size = new System.Drawing.Size(66, 26);
            DrKei3T.TabIndex = 71;
            DrKei3T.Visible = false;
            // 
            // DrKei2T
            // 
            DrKei2T.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            DrKei2T.ImeMode = ImeMode.Off;
            DrKei2T.Location = new System.Drawing.Point(236, 131);
            DrKei2T.MaxLength = 5;
            DrKei2T.Name = "DrKei2T";
            DrKei2T.Size = new System.Drawing.Size(66, 26);
            DrKei2T.TabIndex = 68;
            // 
            // ZWkjnT
            // 
            ZWkjnT.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            ZWkjnT.ImeMode = ImeMode.Off;
            ZWkjnT.Location = new System.Drawing.Point(156, 47);
            ZWkjnT.MaxLength = 5;
            ZWkjnT.Name = "ZWkjnT";
            ZWkjnT.Size = new System.Drawing.Size(66, 26);
            ZWkjnT.TabIndex = 57;
            // 
            // DrKei1T
            // 
            DrKei1T.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            DrKei1T.ImeMode = ImeMode.Off;
            DrKei1T.Location = new System.Drawing.Point(10, 131);
            DrKei1T.MaxLength = 5;
            DrKei1T.Name = "DrKei1T";
            DrKei1T.Size = new System.Drawing.Size(66, 26);
            DrKei1T.TabIndex = 65;
            // 
            // ZLkjnT
            // 
            ZLkjnT.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            ZLkjnT.ImeMode = ImeMode.Off;
            ZLkjnT.Location = new System.Drawing.Point(84, 47);
            ZLkjnT.MaxLength = 5;
            ZLkjnT.Name = "ZLkjnT";
            ZLkjnT.Size = new System.Drawing.Size(66, 26);
            ZLkjnT.TabIndex = 56;
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label28.ForeColor = System.Drawing.Color.Green;
            label28.Location = new System.Drawing.Point(681, 25);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(66, 19);
            label28.TabIndex = 42;
            label28.Text = "切欠④";
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label27.ForeColor = System.Drawing.Color.Green;
            label27.Location = new System.Drawing.Point(609, 25);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(66, 19);
            label27.TabIndex = 41;
            label27.Text = "切欠③";
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label26.ForeColor = System.Drawing.Color.Green;
            label26.Location = new System.Drawing.Point(537, 25);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(66, 19);
            label26.TabIndex = 40;
            label26.Text = "切欠②";
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label25.ForeColor = System.Drawing.Color.Green;
            label25.Location = new System.Drawing.Point(463, 25);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(66, 19);
            label25.TabIndex = 39;
            label25.Text = "切欠①";
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label38.ForeColor = System.Drawing.Color.Black;
            label38.Location = new System.Drawing.Point(610, 109);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(28, 19);
            label38.TabIndex = 38;
            label38.Text = "Ｗ";
            label38.Visible = false;
            // 
            // HaikinT
            // 
            HaikinT.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            HaikinT.ImeMode = ImeMode.Off;
            HaikinT.Location = new System.Drawing.Point(11, 47);
            HaikinT.MaxLength = 5;
            HaikinT.Name = "HaikinT";
            HaikinT.Size = new System.Drawing.Size(66, 26);
            HaikinT.TabIndex = 55;
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label34.ForeColor = System.Drawing.Color.Black;
            label34.Location = new System.Drawing.Point(381, 109);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(28, 19);
            label34.TabIndex = 37;
            label34.Text = "Ｗ";
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label37.ForeColor = System.Drawing.Color.Black;
            label37.Location = new System.Drawing.Point(537, 109);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(21, 19);
            label37.TabIndex = 36;
            label37.Text = "Ｌ";
            label37.Visible = false;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label22.ForeColor = System.Drawing.Color.Black;
            label22.Location = new System.Drawing.Point(308, 25);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(28, 19);
            label22.TabIndex = 35;
            label22.Text = "Ｗ";
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label33.ForeColor = System.Drawing.Color.Black;
            label33.Location = new System.Drawing.Point(308, 109);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(21, 19);
            label33.TabIndex = 34;
            label33.Text = "Ｌ";
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label32.ForeColor = System.Drawing.Color.Black;
            label32.Location = new System.Drawing.Point(155, 109);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(28, 19);
            label32.TabIndex = 33;
            label32.Text = "Ｗ";
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label29.ForeColor = System.Drawing.Color.Black;
            label29.Location = new System.Drawing.Point(82, 109);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(21, 19);
            label29.TabIndex = 45;
            label29.Text = "Ｌ";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label19.ForeColor = System.Drawing.Color.Black;
            label19.Location = new System.Drawing.Point(236, 25);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(21, 19);
            label19.TabIndex = 49;
            label19.Text = "Ｌ";
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label41.ForeColor = System.Drawing.Color.Green;
            label41.Location = new System.Drawing.Point(794, 25);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(47, 19);
            label41.TabIndex = 42;
            label41.Text = "図面";
            // 
            // ZumenT
            // 
            ZumenT.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            ZumenT.ImeMode = ImeMode.Off;
            ZumenT.Location = new System.Drawing.Point(794, 47);
            ZumenT.MaxLength = 5;
            ZumenT.Name = "ZumenT";
            ZumenT.Size = new System.Drawing.Size(66, 26);
            ZumenT.TabIndex = 64;
            // 
            // Form210
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(901, 435);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.MsgL2);
            this.Controls.Add(this.MsgL1);
            this.Controls.Add(this.HintLabel3);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.CanB);
            this.Controls.Add(this.NextB);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.OkB);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form210";
            this.Text = "データ入力";
            this.Load += new System.EventHandler(this.Form210_Load);
            this.Shown += new System.EventHandler(this.Form210_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form210_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form210_KeyPress);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
