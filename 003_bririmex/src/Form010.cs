using System;
using System.Windows.Forms;

namespace bririmex
{
    /// <summary>
    /// 工程画面（メイン画面）
    /// </summary>
    public class Form010 : System.Windows.Forms.Form
    {
        private MenuStrip menuStrip1;
        private ToolStripMenuItem FileMenu;
        private ToolStripMenuItem EndItem;
        private ToolStripMenuItem ToolMenu;
        private ToolStripMenuItem AnkenItem;
        private ToolStripMenuItem CalendarItem;
        private System.ComponentModel.IContainer components = null;

        public Form010()
        {
            InitializeComponent();
        }

        private void EndItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 案件一覧
        /// </summary>
        private void AnkenItem_Click(object sender, EventArgs e)
        {
            using (var f = new Form001())
            {
                f.ShowDialog(this);
            }
        }

        private void CalendarItem_Click(object sender, EventArgs e)
        {
            calendar.Cal_Show();
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            menuStrip1 = new MenuStrip();
            FileMenu = new ToolStripMenuItem();
            EndItem = new ToolStripMenuItem();
            ToolMenu = new ToolStripMenuItem();
            AnkenItem = new ToolStripMenuItem();
            CalendarItem = new ToolStripMenuItem();
            menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new ToolStripItem[] { FileMenu, ToolMenu });
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(984, 24);
            menuStrip1.TabIndex = 0;
            // 
            // FileMenu
            // 
            FileMenu.DropDownItems.AddRange(new ToolStripItem[] { EndItem });
            FileMenu.Name = "FileMenu";
            FileMenu.Text = "ファイル(&F)";
            // 
            // EndItem
            // 
            EndItem.Name = "EndItem";
            EndItem.Text = "終了(&X)";
            EndItem.Click += new System.EventHandler(this.EndItem_Click);
            // 
            // ToolMenu
            // 
            ToolMenu.DropDownItems.AddRange(new ToolStripItem[] { AnkenItem, CalendarItem });
            ToolMenu.Name = "ToolMenu";
            ToolMenu.Text = "ツール(&T)";
            // 
            // AnkenItem
            // 
            AnkenItem.Name = "AnkenItem";
            AnkenItem.Text = "案件一覧";
            AnkenItem.Click += new System.EventHandler(this.AnkenItem_Click);
            // 
            // CalendarItem
            // 
            CalendarItem.Name = "CalendarItem";
            CalendarItem.Text = "カレンダー";
            CalendarItem.Click += new System.EventHandler(this.CalendarItem_Click);
            // 
            // Form010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form010";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "工程画面";
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
