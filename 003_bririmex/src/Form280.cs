/*
 * Edits the OEM code of one detail row. EditNo records the row number and the Comp flag and shows
 * the current values. OK trims and uppercases the entry, loads that row into data.Dtl, sets
 * OemWarifu and, when Comp is 1, fills MChk from the master, then writes the row back. Cancel
 * closes without touching the data.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace bririmex
{
    /// <summary>
    /// 部材ＯＥＭ入力：選択行の OEM 割符をワークに書込む
    /// </summary>
    public class Form280 : System.Windows.Forms.Form
    {
        public Form200 pointer;

        private Label label1;
        private Label WarifuL;
        private Label label2;
        private TextBox OemT;
        private Label InfoL;
        private Button OkB;
        private Button CanB;

        private int _RowNo;
        private int _Comp;

        public Form280()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 行番号 RowNo の割符と OEM 割符。Comp=1 のときチェックを割付マスタから補う。
        /// </summary>
        public void EditNo(string Warifu, string OemWarifu, int RowNo, int Comp, int Tokushu, string OemTime)
        {
            _RowNo = RowNo;
            _Comp = Comp;
            WarifuL.Text = Warifu;
            OemT.Text = OemWarifu;
            // The OemTime codes "20" and "9" are shown as words; any other value is shown as
            // given.
            InfoL.Text = (Tokushu == 0 ? "規格外" : "規格品") + "　指定時期：" + (OemTime == "20" ? "外周足場" : OemTime == "9" ? "フリー" : OemTime);
        }

        private void OkB_Click(object sender, EventArgs e)
        {
            string oem = OemT.Text.Trim().ToUpper();
            // The row must be loaded into data.Dtl before it is edited and written back with
            // Dtl_WorkUp afterwards, or the edit does not reach the work table.
            data.Dtl_WorkLoad(_RowNo);
            data.Dtl.OemWarifu = oem;
            if (_Comp == 1 && oem != "")
            {
                // Quotes are doubled for the SQL literal. With several matches the last row's MChk
                // wins, and with none MChk keeps its loaded value.
                foreach (DataRow rw in msystem.WarifuDt(0, "'" + oem.Replace("'", "''") + "'").Rows)
                    data.Dtl.MChk = rw["bukenno"].ToString() + rw["schk2"].ToString();
            }
            data.Dtl_WorkUp(_RowNo);
            this.Close();
        }

        private void CanB_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows フォーム デザイナで生成されたコード
        private void InitializeComponent()
        {
            label1 = new Label();
            WarifuL = new Label();
            label2 = new Label();
            OemT = new TextBox();
            InfoL = new Label();
            OkB = new Button();
            CanB = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 15);
            label1.Name = "label1";
            label1.Text = "割符";
            // 
            // WarifuL
            // 
            WarifuL.AutoSize = true;
            WarifuL.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            WarifuL.Location = new System.Drawing.Point(90, 10);
            WarifuL.Name = "WarifuL";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(12, 48);
            label2.Name = "label2";
            label2.Text = "OEM割符";
            // 
            // OemT
            // 
            OemT.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            OemT.ImeMode = ImeMode.Off;
            OemT.Location = new System.Drawing.Point(90, 43);
            OemT.Name = "OemT";
            OemT.Size = new System.Drawing.Size(180, 26);
            OemT.TabIndex = 0;
            // 
            // InfoL
            // 
            InfoL.AutoSize = true;
            InfoL.Location = new System.Drawing.Point(12, 80);
            InfoL.Name = "InfoL";
            // 
            // OkB
            // 
            OkB.Location = new System.Drawing.Point(114, 104);
            OkB.Name = "OkB";
            OkB.Size = new System.Drawing.Size(75, 23);
            OkB.TabIndex = 1;
            OkB.Text = "ＯＫ";
            OkB.Click += new System.EventHandler(this.OkB_Click);
            // 
            // CanB
            // 
            CanB.Location = new System.Drawing.Point(195, 104);
            CanB.Name = "CanB";
            CanB.Size = new System.Drawing.Size(75, 23);
            CanB.TabIndex = 2;
            CanB.Text = "キャンセル";
            CanB.Click += new System.EventHandler(this.CanB_Click);
            // 
            // Form280
            // 
            this.AcceptButton = OkB;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = CanB;
            this.ClientSize = new System.Drawing.Size(284, 139);
            this.Controls.Add(label1);
            this.Controls.Add(WarifuL);
            this.Controls.Add(label2);
            this.Controls.Add(OemT);
            this.Controls.Add(InfoL);
            this.Controls.Add(OkB);
            this.Controls.Add(CanB);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form280";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "部材ＯＥＭ入力";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
