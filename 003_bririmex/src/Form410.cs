/*
 * Confirmation dialog that shows a send count in CountL, which the caller fills, and sets
 * data.Buken.Send to true only when 送信 is pressed.
 */
using System;
using System.Windows.Forms;

namespace bririmex
{
    /// <summary>
    /// 送信確認：送信する部位の件数を表示し、送信で data.Buken.Send を true にする
    /// </summary>
    public class Form410 : System.Windows.Forms.Form
    {
        private Label label1;
        public Label CountL;
        private Label label2;
        private Button OkB;
        private Button CanB;

        public Form410()
        {
            InitializeComponent();
        }

        private void OkB_Click(object sender, EventArgs e)
        {
            data.Buken.Send = true;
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
            CountL = new Label();
            label2 = new Label();
            OkB = new Button();
            CanB = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 20);
            label1.Name = "label1";
            label1.Text = "送信件数";
            // 
            // CountL
            // 
            CountL.AutoSize = true;
            CountL.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            CountL.Location = new System.Drawing.Point(90, 15);
            CountL.Name = "CountL";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(12, 52);
            label2.Name = "label2";
            label2.Text = "発注データを送信します。よろしいですか？";
            // 
            // OkB
            // 
            OkB.Location = new System.Drawing.Point(114, 80);
            OkB.Name = "OkB";
            OkB.Size = new System.Drawing.Size(75, 23);
            OkB.TabIndex = 0;
            OkB.Text = "送信";
            OkB.Click += new System.EventHandler(this.OkB_Click);
            // 
            // CanB
            // 
            CanB.Location = new System.Drawing.Point(195, 80);
            CanB.Name = "CanB";
            CanB.Size = new System.Drawing.Size(75, 23);
            CanB.TabIndex = 1;
            CanB.Text = "キャンセル";
            CanB.Click += new System.EventHandler(this.CanB_Click);
            // 
            // Form410
            // 
            this.AcceptButton = OkB;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = CanB;
            this.ClientSize = new System.Drawing.Size(284, 115);
            this.Controls.Add(label1);
            this.Controls.Add(CountL);
            this.Controls.Add(label2);
            this.Controls.Add(OkB);
            this.Controls.Add(CanB);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form410";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "送信確認";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
