/*
 * Checks whether holes can be drilled in one panel row and returns the hole values and the
 * specified reinforcement. EditNo stores the row and fills the info label and hole boxes.
 * CalcB_Click builds a HaikinCalc from those fields and boxes to get the standard and after-hole
 * bar counts and the anchor data. It then passes the after-hole counts, divided by 10 for cm, to
 * MageCalc for the bending and shear checks. _ShiteiHaikin is set only when both checks pass, and
 * any edit to a box resets it to "0".
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace bririmex
{
    /// <summary>
    /// 穴あけ検討（配筋・アンカー・曲げ検討）
    /// Form200 の明細行と荷重から HaikinCalc と MageCalc で検討し、穴情報と指定配筋を返す。
    /// </summary>
    public class Form250 : System.Windows.Forms.Form
    {
        public Form200 pointer;

        //Form200 へ返す値（ビット径が 0 ならキャンセル、指定配筋 0 は指定なし）
        public string _D_Key1 = "0";
        /// <summary>
        /// Set only at the end of a passing CalcB_Click, with hyphens removed (e.g. "12-34" becomes
        /// "1234"); Input_TextChanged puts it back to "0".
        /// </summary>
        public string _ShiteiHaikin = "0";
        /// <summary>
        /// These return fields are written only by OkB_Click, from msystem.IsNumeric of the boxes,
        /// so they hold the number's ToString form rather than the typed text.
        /// </summary>
        public string _D_W1 = "0";
        public string _D_L1 = "0";
        public string _D_L2 = "0";

        //標準配筋表（panel-data の anahole/xml）
        private const string StdXml = "Haikin_Std.xml";
        //かぶり[cm] MageCalc はcm単位（せん断耐力の 1.5 と同じ）
        private const double Kaburi = 1.5;

        //明細行（EditNo で受け取る）
        private string _KojoC, _Hin, _Kajyu1, _Kajyu2, _Warifu, _Atsu, _Haba, _Nagasa, _Meji, _A_L1, _A_L2;

        /// <summary>
        /// 明細行の受け取り（品番は4桁、荷重は正圧・負圧、穴は ドレン①の径・W・L とドレン②のL）
        /// </summary>
        public void EditNo(int EditType, string KojoC, string Hin, string Kozo, string Kajyu1, string Kajyu2,
            string Warifu, string Atsu, string Haba, string Nagasa, string Meji, string A_L1, string A_L2,
            string D_Kei1, string D_Kei2, string D_L1, string D_L2, string D_W1, string D_W2)
        {
            // _Hin and _Warifu are read with Length and Substring in CalcB_Click, so null becomes
            // empty here; the numeric strings are only ever passed to msystem.IsNumeric.
            _KojoC = KojoC ?? "";
            _Hin = Hin ?? "";
            _Kajyu1 = Kajyu1;
            _Kajyu2 = Kajyu2;
            _Warifu = Warifu ?? "";
            _Atsu = Atsu;
            _Haba = Haba;
            _Nagasa = Nagasa;
            _Meji = Meji;
            _A_L1 = A_L1;
            _A_L2 = A_L2;
            // This text is only for display; the calculation reads the stored fields, not this
            // label.
            InfoL.Text = "品番 " + _Hin + "　割符 " + _Warifu + "　工場 " + _KojoC + "　逆張り " + Kozo + "\n"
                + "厚 " + Atsu + "　幅 " + Haba + "　長さ " + Nagasa + "　目地 " + Meji + "\n"
                + "アンカー " + A_L1 + " / " + A_L2 + "　荷重 ＋" + Kajyu1 + " / －" + Kajyu2;
            // Setting the boxes raises TextChanged, so loading a row also clears any earlier
            // result through Input_TextChanged.
            KeiT.Text = D_Kei1;
            W1T.Text = D_W1;
            L1T.Text = D_L1;
            L2T.Text = D_L2;
        }

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.Windows.Forms.Label InfoL;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox KeiT;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox W1T;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox L1T;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox L2T;
        private System.Windows.Forms.Button CalcB;
        private System.Windows.Forms.Label HaikinL;
        private System.Windows.Forms.Label MageL;
        private System.Windows.Forms.Label MsgL;
        private System.Windows.Forms.Button OkB;
        private System.Windows.Forms.Button CanB;
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Form250()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }

        /// <summary>
        /// 入力が変わったら計算結果（指定配筋）を無効にする
        /// </summary>
        private void Input_TextChanged(object sender, EventArgs e)
        {
            // Any change to the bit size, W1, L1 or L2 makes an earlier passing check void, so a
            // caller never reads a _ShiteiHaikin that was worked out for other hole values.
            _ShiteiHaikin = "0";
            HaikinL.Text = MageL.Text = MsgL.Text = "";
        }

        /// <summary>
        /// 計算：HaikinCalc で標準配筋・穴あけ後の配筋・アンカーを求め、MageCalc で曲げ・せん断を検討する。
        /// 検討ＯＫなら標準配筋を指定配筋とする。
        /// </summary>
        private void CalcB_Click(object sender, EventArgs e)
        {
            // Clears the old results first, so each early return below leaves only its own
            // message.
            Input_TextChanged(sender, e);
            MsgL.ForeColor = Color.Red;
            double kei = msystem.IsNumeric(KeiT.Text);
            double l1 = msystem.IsNumeric(L1T.Text);
            double l2 = msystem.IsNumeric(L2T.Text);
            // Only the bit size is required; L1 or L2 may be 0 or blank.
            if (kei <= 0)
            {
                MsgL.Text = "■ビット径を入力してください！！";
                return;
            }
            // The first three characters of the part number choose seihin, and a fourth character
            // gives FaCode only when the part number is exactly 4 long; e.g. "0512" gives s1
            // "051", seihin 1 and FaCode 2.
            string s1 = _Hin.Length >= 3 ? _Hin.Substring(0, 3) : "";
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                HaikinCalc h = new HaikinCalc
                {
                    Kcode = _KojoC,
                    seihin = (s1 == "001" || s1 == "051") ? 1 : (s1 == "002") ? 2 : 0,//DDD,DS / PA / 間仕切
                    FaCode = _Hin.Length == 4 ? (int)msystem.IsNumeric(_Hin.Substring(3, 1)) : 0,
                    Bui = _Warifu.Length > 0 ? _Warifu.Substring(0, 1) : "",
                    Meji = _Meji,
                    Atsu = msystem.IsNumeric(_Atsu),
                    BHaba = msystem.IsNumeric(_Haba),
                    PLength = msystem.IsNumeric(_Nagasa),
                    AncL1 = msystem.IsNumeric(_A_L1),
                    AncL2 = msystem.IsNumeric(_A_L2),
                    Wp = msystem.IsNumeric(_Kajyu1),
                    Wm = msystem.IsNumeric(_Kajyu2),
                    Ana_h = msystem.IsNumeric(W1T.Text),
                    //穴空けC寸法 d22 35,d19 31.5 d16 26.5（他は径）
                    Ana_c = kei == 22 ? 35 : kei == 19 ? 31.5 : kei == 16 ? 26.5 : kei
                };
                // Row 0 of the result is the standard layout and row 1 the layout after the hole;
                // column 0 is the A-side count, 1 the H-side count and 2 the bar φ.
                int[,] r = h.GetHaikin(StdXml);
                // Each failed lookup stops before MageCalc: null StdHaikin means the table could
                // not be read, "00-00" means no match, and an empty XmlStr means no position data.
                if (h.StdHaikin == null)
                {
                    MsgL.Text = "■配筋表（" + StdXml + "）を読み込めません！！";
                    return;
                }
                string anc = "アンカー：" + (h.Anctype == "" ? "－" : h.Anctype) + "　Ａ側最小本数 " + h.MinAHon;
                if (h.StdHaikin == "00-00")
                {
                    HaikinL.Text = anc;
                    MsgL.Text = "■該当する標準配筋がありません！！";
                    return;
                }
                HaikinL.Text = "標準配筋：" + h.StdHaikin + "（Ａ側 " + r[0, 0] + "本　Ｈ側 " + r[0, 1] + "本　φ" + r[0, 2] + "）\n";
                if (h.XmlStr == "")
                {
                    HaikinL.Text += "\n" + anc;
                    MsgL.Text = "■配筋位置データ（Denkyoku）を読み込めません！！";
                    return;
                }
                HaikinL.Text += "穴あけ後：Ａ側 " + r[1, 0] + "本　Ｈ側 " + r[1, 1] + "本　φ" + r[1, 2] + "\n" + anc;

                //曲げ検討は支点間（アンカー間）の中央に近い穴で行う（MageCalc はcm単位）
                double mid = h.AncL1 + h.Nagasa / 2;
                // Picks the hole nearer the midpoint; e.g. AncL1 100 and Nagasa 2000 give mid
                // 1100, and with L1 300 and L2 1000 the gaps are 800 and 100, so L2 is used. If L2
                // is not positive, L1 is used even when it is 0.
                double ana = (l2 > 0 && (l1 <= 0 || Math.Abs(l2 - mid) < Math.Abs(l1 - mid))) ? l2 : l1;
                // Every length is divided by 10 because MageCalc works in cm.
                MageCalc m = new MageCalc
                {
                    Wp = h.Wp, Wm = h.Wm, BHaba = h.BHaba / 10.0, Nagasa = h.Nagasa / 10.0, AncL1 = h.AncL1 / 10.0,
                    AncL2 = h.AncL2 / 10.0, Ana_n = ana / 10.0, Ana_h = h.Ana_h / 10.0, Ana_c = h.Ana_c / 10.0
                };
                //穴あけ後の本数で検討：正圧はＨ側（HonsuB）、負圧はＡ側（HonsuA）が引張、主筋φ[mm]
                double[] c = m.Mage_Value(1, h.Atsu / 10.0, m.BHaba, m.Nagasa, r[1, 0], r[1, 1], r[1, 2], Kaburi, Kaburi);
                // The allowable loads c[7] (positive) and c[8] (negative) are shown only when
                // bending fails.
                MageL.ForeColor = (m.MageResult && m.SResult) ? Color.Blue : Color.Red;
                MageL.Text = m.Message + (m.MageResult ? m.Message2 : "　許容荷重(+,-)=(" + c[7] + "," + c[8] + ")")
                    + "\n" + m.SMessage + (m.SResult ? m.SMessage2 : "");
                if (m.MageResult && m.SResult)
                {
                    _ShiteiHaikin = h.StdHaikin.Replace("-", "");
                    MsgL.ForeColor = Color.Blue;
                    MsgL.Text = "指定配筋：" + _ShiteiHaikin;
                }
                else
                {
                    MsgL.Text = "■穴あけ不可です！！（指定配筋なし）";
                }
            }
            catch (Exception ex)
            {
                // Any exception lands here with _ShiteiHaikin still "0" from the reset at the
                // start.
                MsgL.Text = "■計算できません！！" + ex.Message;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// ＯＫ：入力値を返して閉じる
        /// </summary>
        private void OkB_Click(object sender, EventArgs e)
        {
            // OK returns the current box values whether or not a check was run or passed; the
            // caller has to read _ShiteiHaikin on its own.
            _D_Key1 = msystem.IsNumeric(KeiT.Text).ToString();
            _D_W1 = msystem.IsNumeric(W1T.Text).ToString();
            _D_L1 = msystem.IsNumeric(L1T.Text).ToString();
            _D_L2 = msystem.IsNumeric(L2T.Text).ToString();
            this.Close();
        }

        /// <summary>
        /// キャンセル：ビット径 0 で閉じる
        /// </summary>
        private void CanB_Click(object sender, EventArgs e)
        {
            // Cancel resets only _D_Key1, which is what marks it as cancelled. The Esc key also
            // comes here through CancelButton.
            _D_Key1 = "0";
            this.Close();
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are disposed of, and only on an explicit Dispose.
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
            InfoL = new Label();
            label1 = new Label();
            KeiT = new TextBox();
            label2 = new Label();
            W1T = new TextBox();
            label3 = new Label();
            L1T = new TextBox();
            label4 = new Label();
            L2T = new TextBox();
            CalcB = new Button();
            HaikinL = new Label();
            MageL = new Label();
            MsgL = new Label();
            OkB = new Button();
            CanB = new Button();
            this.SuspendLayout();
            // 
            // InfoL
            // 
            InfoL.BorderStyle = BorderStyle.FixedSingle;
            InfoL.Location = new System.Drawing.Point(12, 12);
            InfoL.Name = "InfoL";
            InfoL.Size = new System.Drawing.Size(596, 68);
            InfoL.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 97);
            label1.Name = "label1";
            label1.TabIndex = 1;
            label1.Text = "ビット径";
            // 
            // KeiT
            // 
            KeiT.ImeMode = ImeMode.Off;
            KeiT.Location = new System.Drawing.Point(90, 94);
            KeiT.MaxLength = 3;
            KeiT.Name = "KeiT";
            KeiT.Size = new System.Drawing.Size(60, 23);
            KeiT.TabIndex = 2;
            KeiT.TextChanged += new System.EventHandler(this.Input_TextChanged);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(166, 97);
            label2.Name = "label2";
            label2.TabIndex = 3;
            label2.Text = "Ｗ１";
            // 
            // W1T
            // 
            W1T.ImeMode = ImeMode.Off;
            W1T.Location = new System.Drawing.Point(206, 94);
            W1T.MaxLength = 3;
            W1T.Name = "W1T";
            W1T.Size = new System.Drawing.Size(60, 23);
            W1T.TabIndex = 4;
            W1T.TextChanged += new System.EventHandler(this.Input_TextChanged);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(282, 97);
            label3.Name = "label3";
            label3.TabIndex = 5;
            label3.Text = "Ｌ１";
            // 
            // L1T
            // 
            L1T.ImeMode = ImeMode.Off;
            L1T.Location = new System.Drawing.Point(322, 94);
            L1T.MaxLength = 4;
            L1T.Name = "L1T";
            L1T.Size = new System.Drawing.Size(60, 23);
            L1T.TabIndex = 6;
            L1T.TextChanged += new System.EventHandler(this.Input_TextChanged);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(398, 97);
            label4.Name = "label4";
            label4.TabIndex = 7;
            label4.Text = "Ｌ２";
            // 
            // L2T
            // 
            L2T.ImeMode = ImeMode.Off;
            L2T.Location = new System.Drawing.Point(438, 94);
            L2T.MaxLength = 4;
            L2T.Name = "L2T";
            L2T.Size = new System.Drawing.Size(60, 23);
            L2T.TabIndex = 8;
            L2T.TextChanged += new System.EventHandler(this.Input_TextChanged);
            // 
            // CalcB
            // 
            CalcB.Location = new System.Drawing.Point(518, 90);
            CalcB.Name = "CalcB";
            CalcB.Size = new System.Drawing.Size(90, 30);
            CalcB.TabIndex = 9;
            CalcB.Text = "計算";
            CalcB.Click += new System.EventHandler(this.CalcB_Click);
            // 
            // HaikinL
            // 
            HaikinL.Location = new System.Drawing.Point(12, 134);
            HaikinL.Name = "HaikinL";
            HaikinL.Size = new System.Drawing.Size(596, 66);
            HaikinL.TabIndex = 10;
            // 
            // MageL
            // 
            MageL.Location = new System.Drawing.Point(12, 204);
            MageL.Name = "MageL";
            MageL.Size = new System.Drawing.Size(596, 44);
            MageL.TabIndex = 11;
            // 
            // MsgL
            // 
            MsgL.ForeColor = System.Drawing.Color.Red;
            MsgL.Location = new System.Drawing.Point(12, 252);
            MsgL.Name = "MsgL";
            MsgL.Size = new System.Drawing.Size(596, 22);
            MsgL.TabIndex = 12;
            // 
            // OkB
            // 
            OkB.Location = new System.Drawing.Point(408, 282);
            OkB.Name = "OkB";
            OkB.Size = new System.Drawing.Size(95, 32);
            OkB.TabIndex = 13;
            OkB.Text = "ＯＫ";
            OkB.Click += new System.EventHandler(this.OkB_Click);
            // 
            // CanB
            // 
            CanB.Location = new System.Drawing.Point(513, 282);
            CanB.Name = "CanB";
            CanB.Size = new System.Drawing.Size(95, 32);
            CanB.TabIndex = 14;
            CanB.Text = "キャンセル";
            CanB.Click += new System.EventHandler(this.CanB_Click);
            // 
            // Form250
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.CanB;
            this.ClientSize = new System.Drawing.Size(620, 326);
            this.Controls.Add(this.InfoL);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.KeiT);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.W1T);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.L1T);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.L2T);
            this.Controls.Add(this.CalcB);
            this.Controls.Add(this.HaikinL);
            this.Controls.Add(this.MageL);
            this.Controls.Add(this.MsgL);
            this.Controls.Add(this.OkB);
            this.Controls.Add(this.CanB);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form250";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "穴あけ検討";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
