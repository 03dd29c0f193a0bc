/*
 * Builds a small, always-on-top, centered progress window without a control box, exposing its two
 * bars and label publicly so other code can update them directly.
 */
using System.Windows.Forms;

namespace bririmex
{
    /// <summary>
    /// 処理中の進捗表示（progressBar0:段階、progressBar1:件数）
    /// </summary>
    public class Form110 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Starts hidden and only appears once something sets its Visible to true.
        /// </summary>
        public ProgressBar progressBar0;
        public ProgressBar progressBar1;
        public Label label1;

        public Form110()
        {
            InitializeComponent();
        }

        #region Windows フォーム デザイナで生成されたコード
        private void InitializeComponent()
        {
            progressBar0 = new ProgressBar();
            progressBar1 = new ProgressBar();
            label1 = new Label();
            this.SuspendLayout();
            // 
            // progressBar0
            // 
            progressBar0.Location = new System.Drawing.Point(12, 12);
            progressBar0.Name = "progressBar0";
            progressBar0.Size = new System.Drawing.Size(400, 16);
            progressBar0.Visible = false;
            // 
            // progressBar1
            // 
            progressBar1.Location = new System.Drawing.Point(12, 34);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new System.Drawing.Size(400, 23);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 64);
            label1.Name = "label1";
            label1.Text = "処理中...";
            // 
            // Form110
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 88);
            this.ControlBox = false;
            this.Controls.Add(progressBar0);
            this.Controls.Add(progressBar1);
            this.Controls.Add(label1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "Form110";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "処理中";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
