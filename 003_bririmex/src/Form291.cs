/*
 * Lets the user pick one imported order row and hands its key and site details back to the calling
 * form. The caller must set _KTeimei and pointer before showing the form, because Form291_Load
 * reads both. Form291_Load fills the list from _KTeimei, and OkB_Click (also run by a
 * double-click) copies the chosen row into pointer.kbcode and data.Buken. Cancel only closes the
 * form.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace bririmex
{
    /// <summary>
    /// 取込む注文（TEIMEI）の選択
    /// </summary>
    public class Form291 : System.Windows.Forms.Form
    {
        public DataTable _KTeimei;
        public Form290 pointer;

        private ListView listView1;
        private Button OkB;
        private Button CanB;

        // 表示する TEIMEI の列：キー、製品、工事、現場名、数量、日付
        static readonly string[] Cols = { "Column001", "Column002", "Column005", "Column008", "Column013", "Column015" };

        public Form291()
        {
            InitializeComponent();
        }

        private void Form291_Load(object sender, EventArgs e)
        {
            // Cleared first, so closing without choosing leaves the caller an empty key.
            pointer.kbcode = "";
            foreach (DataRow r in _KTeimei.Rows)
            {
                var item = new ListViewItem(Cell(r, Cols[0]));
                for (int i = 1; i < Cols.Length; i++) item.SubItems.Add(Cell(r, Cols[i]));
                listView1.Items.Add(item);
            }
            if (listView1.Items.Count > 0) listView1.Items[0].Selected = true;
        }

        static string Cell(DataRow r, string col)
        {
            // A column the table lacks shows as an empty cell instead of throwing.
            return r.Table.Columns.Contains(col) ? r[col].ToString().Trim() : "";
        }

        private void OkB_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0) return;
            ListViewItem item = listView1.SelectedItems[0];
            pointer.kbcode = item.Text;
            // Sub-item 3 holds Column008 and sub-item 2 holds Column005, following the order of
            // Cols.
            data.Buken.Torikomimei = item.SubItems[3].Text;
            data.Buken.TorikomiNo = item.SubItems[2].Text;
            this.Close();
        }

        private void CanB_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows フォーム デザイナで生成されたコード
        private void InitializeComponent()
        {
            listView1 = new ListView();
            OkB = new Button();
            CanB = new Button();
            this.SuspendLayout();
            // 
            // listView1
            // 
            listView1.Columns.Add("キー", 80);
            listView1.Columns.Add("製品", 80);
            listView1.Columns.Add("工事", 80);
            listView1.Columns.Add("現場名", 200);
            listView1.Columns.Add("数量", 60);
            listView1.Columns.Add("日付", 80);
            listView1.FullRowSelect = true;
            listView1.GridLines = true;
            listView1.HideSelection = false;
            listView1.Location = new System.Drawing.Point(12, 12);
            listView1.MultiSelect = false;
            listView1.Name = "listView1";
            listView1.Size = new System.Drawing.Size(600, 260);
            listView1.TabIndex = 0;
            listView1.View = View.Details;
            listView1.DoubleClick += new System.EventHandler(this.OkB_Click);
            // 
            // OkB
            // 
            OkB.Location = new System.Drawing.Point(456, 280);
            OkB.Name = "OkB";
            OkB.Size = new System.Drawing.Size(75, 23);
            OkB.TabIndex = 1;
            OkB.Text = "取込";
            OkB.Click += new System.EventHandler(this.OkB_Click);
            // 
            // CanB
            // 
            CanB.Location = new System.Drawing.Point(537, 280);
            CanB.Name = "CanB";
            CanB.Size = new System.Drawing.Size(75, 23);
            CanB.TabIndex = 2;
            CanB.Text = "キャンセル";
            CanB.Click += new System.EventHandler(this.CanB_Click);
            // 
            // Form291
            // 
            this.AcceptButton = OkB;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = CanB;
            this.ClientSize = new System.Drawing.Size(624, 315);
            this.Controls.Add(listView1);
            this.Controls.Add(OkB);
            this.Controls.Add(CanB);
            this.Name = "Form291";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "注文の選択";
            this.Load += new System.EventHandler(this.Form291_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
