/*
 * Shows a case list loaded from the spreadsheet file named in FileT, filtered by the text in
 * FindT, and lets the user add, edit, delete or mark one row at a time. Each change goes through a
 * data method and then List_Load reloads the list, so the ListView always reflects the file rather
 * than local edits. The selected row's cells are copied into EditGrid as header/value pairs and
 * copied back by index on save. The shared msystem.Mysetup.OpenFileName is saved on load and
 * restored on close, because List_Load overwrites it with the list file path. Five checkboxes
 * mirror data.Buken.WebDAV1 to WebDAV5 and are written back by SendSetB.
 */
using System;
using System.Windows.Forms;

namespace bririmex
{
    /// <summary>
    /// 案件一覧（Excel の「Clion案件一覧」シート）
    /// </summary>
    public class Form001 : System.Windows.Forms.Form
    {
        private Label label1;
        private TextBox FileT;
        private Button RefB;
        private Button OpenB;
        private Label label2;
        private TextBox FindT;
        private Button FindB;
        private ListView listView1;
        private DataGridView EditGrid;
        private DataGridViewTextBoxColumn Koumoku;
        private DataGridViewTextBoxColumn Atai;
        private Button NewB;
        private Button SaveB;
        private Button DelB;
        private Button TensoB;
        private Label label3;
        private TextBox MitsuT;
        private Button MitsuSetB;
        private Label label4;
        private TextBox ListT;
        private Button MitsuListB;
        private GroupBox groupBox1;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private CheckBox checkBox5;
        private Button SendSetB;
        private OpenFileDialog openFileDialog1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// One comparer is kept for the form's lifetime; each column click only changes its Column
        /// and re-sorts.
        /// </summary>
        private ListViewSort.ListViewItemComparer listViewItemSorter;
        // 開いている物件ファイル（閉じるときに戻す）
        private string ProjectFile;

        public Form001()
        {
            InitializeComponent();
            listViewItemSorter = new ListViewSort.ListViewItemComparer();
        }

        private void Form001_Load(object sender, EventArgs e)
        {
            // Keep the project path before any List_Load replaces the shared setting, so
            // FormClosed can put it back.
            ProjectFile = msystem.Mysetup.OpenFileName;
            // readcount is reset before the first load; OpenB_Click resets it again before each
            // explicit open.
            data.Buken.readcount = 0;
            data.TensoXML_Read();
            // Any nonzero stored value shows as checked; SendSetB_Click writes back only 1 or 0.
            checkBox1.Checked = data.Buken.WebDAV1 != 0;
            checkBox2.Checked = data.Buken.WebDAV2 != 0;
            checkBox3.Checked = data.Buken.WebDAV3 != 0;
            checkBox4.Checked = data.Buken.WebDAV4 != 0;
            checkBox5.Checked = data.Buken.WebDAV5 != 0;
        }

        private void Form001_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Form010.AnkenItem_Click checks OpenFileName after this dialog closes, so it must
            // hold the project path again, not the list path.
            msystem.Mysetup.OpenFileName = ProjectFile;
        }

        /// <summary>
        /// 一覧の読込み（案件名で絞込み）
        /// </summary>
        private bool List_Load()
        {
            // The shared setting now holds the list file path; Form001_Load and Form001_FormClosed
            // save and restore the project path around this.
            msystem.Mysetup.OpenFileName = FileT.Text;
            // The editor is cleared because the selected item it showed is about to be replaced.
            EditGrid.Rows.Clear();
            // 並べ替えたままでは挿入順と行番号がずれる（送信済カラーリング）ので、読込み後に並べ直す
            var sorter = listView1.ListViewItemSorter;
            listView1.ListViewItemSorter = null;
            bool found = data.Buken_Load(listView1, FindT.Text);
            listView1.ListViewItemSorter = sorter;
            // If no column was ever clicked, sorter is null and the items stay in load order.
            if (sorter != null) listView1.Sort();
            // The list is already refreshed even when nothing matched; only the message and the
            // false result differ.
            if (!found)
            {
                MessageBox.Show("該当する案件がありません！", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        private void OpenB_Click(object sender, EventArgs e)
        {
            data.Buken.readcount = 0;
            // Chk_No runs only after a successful explicit open, not after a search or an edit.
            if (List_Load()) data.Chk_No();
        }

        private void FindB_Click(object sender, EventArgs e)
        {
            List_Load();
        }

        private void RefB_Click(object sender, EventArgs e)
        {
            // Choosing a file only fills FileT; nothing is read until OpenB is pressed.
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK) FileT.Text = openFileDialog1.FileName;
        }

        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            listViewItemSorter.Column = e.Column;
            listView1.ListViewItemSorter = listViewItemSorter;
            listView1.Sort();
        }

        private ListViewItem Selected()
        {
            // MultiSelect is off, so at most one item is selected; null means none.
            return listView1.SelectedItems.Count == 0 ? null : listView1.SelectedItems[0];
        }

        // 選択行のデータ行番号（１から、新規は０）
        private int LineNo(ListViewItem item)
        {
            // A row added by NewB has an empty cell here, and the callers treat 0 as a row not yet
            // written to the file.
            return (int)msystem.IsNumeric(item.SubItems[data.Buken.lineno_no].Text);
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            EditGrid.Rows.Clear();
            ListViewItem item = Selected();
            if (item == null) return;
            // EditGrid row i holds column i's header and SubItem i's text; SaveB_Click depends on
            // this index match.
            for (int i = 0; i < listView1.Columns.Count; i++)
                EditGrid.Rows.Add(listView1.Columns[i].Text, item.SubItems[i].Text);
        }

        private void NewB_Click(object sender, EventArgs e)
        {
            // With no columns yet (nothing loaded), a blank item would have no cells to edit.
            if (listView1.Columns.Count == 0) return;
            var item = new ListViewItem("");
            // One empty SubItem per column, so the item can be indexed like loaded rows; selecting
            // it fires SelectedIndexChanged and fills EditGrid with blanks.
            for (int i = 1; i < listView1.Columns.Count; i++) item.SubItems.Add("");
            listView1.Items.Add(item);
            item.Selected = true;
        }

        /// <summary>
        /// 編集した行を保存（新規は最終行の次へ）
        /// </summary>
        private void SaveB_Click(object sender, EventArgs e)
        {
            ListViewItem item = Selected();
            if (item == null) return;
            // Commits the cell still being edited so its Value is current.
            EditGrid.EndEdit();
            // Bounded by both counts; a null cell value is stored as an empty string.
            for (int i = 0; i < EditGrid.Rows.Count && i < item.SubItems.Count; i++)
                item.SubItems[i].Text = (EditGrid[1, i].Value ?? "").ToString();
            int lineno = LineNo(item);
            // A new row passes 0; an existing row is written one past its line number, e.g. line
            // number 5 is written as 6.
            data.Bui_UpInsert(lineno == 0 ? 0 : lineno + 1, item, item.SubItems[data.Buken.AnkenID_no].Text);
            // Reloading also drops any other unsaved blank rows added by NewB.
            List_Load();
        }

        private void DelB_Click(object sender, EventArgs e)
        {
            ListViewItem item = Selected();
            if (item == null) return;
            if (MessageBox.Show("【" + item.SubItems[data.Buken.Anken_no].Text + "】を削除しますか？", "削除確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // Delete takes the line number as read, while SaveB and TensoB pass it plus one.
            data.Bui_Delete(LineNo(item));
            List_Load();
        }

        private void TensoB_Click(object sender, EventArgs e)
        {
            ListViewItem item = Selected();
            // A row not yet written (line number 0) cannot be marked as transferred.
            if (item == null || LineNo(item) == 0) return;
            data.Bui_Tenso(LineNo(item) + 1, item.SubItems[data.Buken.AnkenID_no].Text);
            List_Load();
        }

        /// <summary>
        /// 見積書（条件シート）へ案件を書込み
        /// </summary>
        private void MitsuSetB_Click(object sender, EventArgs e)
        {
            ListViewItem item = Selected();
            if (item == null) return;
            // The result only selects which message is shown; the list itself is not reloaded.
            if (data.Mitsumori_Set(item, FileT.Text, MitsuT.Text))
                MessageBox.Show("見積書に書き込みました！", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("見積書が開けません！", "確認", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// 見積書の内容を見積一覧の最終行の次へ追加
        /// </summary>
        private void MitsuListB_Click(object sender, EventArgs e)
        {
            // Any exception, including a failed read of the list sheet, leaves ok false and shows
            // the same "cannot open" message.
            bool ok = false;
            try
            {
                string[] words = data.Mitsumori_Get(MitsuT.Text);
                // The target row is the sheet's current row count plus 2, e.g. 10 rows read means
                // writing at row 12.
                int i = mtool.Oyaji.Xlsx2Dt(ListT.Text, "見積一覧").Rows.Count + 2;
                ok = data.MitsumoriList_Set(words, i, ListT.Text);
            }
            catch (Exception)
            {
            }
            if (ok)
                MessageBox.Show("見積一覧に追加しました！", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("見積一覧が開けません！", "確認", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void SendSetB_Click(object sender, EventArgs e)
        {
            data.Buken.WebDAV1 = checkBox1.Checked ? 1 : 0;
            data.Buken.WebDAV2 = checkBox2.Checked ? 1 : 0;
            data.Buken.WebDAV3 = checkBox3.Checked ? 1 : 0;
            data.Buken.WebDAV4 = checkBox4.Checked ? 1 : 0;
            data.Buken.WebDAV5 = checkBox5.Checked ? 1 : 0;
            // Creates the folder under the user's Documents before TensoXML_Write; it does nothing
            // if the folder exists.
            System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\CLION\BRIRIMEX");
            data.TensoXML_Write();
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on explicit disposal.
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
            label1 = new Label();
            FileT = new TextBox();
            RefB = new Button();
            OpenB = new Button();
            label2 = new Label();
            FindT = new TextBox();
            FindB = new Button();
            listView1 = new ListView();
            EditGrid = new DataGridView();
            Koumoku = new DataGridViewTextBoxColumn();
            Atai = new DataGridViewTextBoxColumn();
            NewB = new Button();
            SaveB = new Button();
            DelB = new Button();
            TensoB = new Button();
            label3 = new Label();
            MitsuT = new TextBox();
            MitsuSetB = new Button();
            label4 = new Label();
            ListT = new TextBox();
            MitsuListB = new Button();
            groupBox1 = new GroupBox();
            checkBox1 = new CheckBox();
            checkBox2 = new CheckBox();
            checkBox3 = new CheckBox();
            checkBox4 = new CheckBox();
            checkBox5 = new CheckBox();
            SendSetB = new Button();
            openFileDialog1 = new OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)EditGrid).BeginInit();
            groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 15);
            label1.Name = "label1";
            label1.Text = "案件一覧";
            // 
            // FileT
            // 
            FileT.Location = new System.Drawing.Point(80, 12);
            FileT.Name = "FileT";
            FileT.Size = new System.Drawing.Size(420, 19);
            FileT.TabIndex = 0;
            // 
            // RefB
            // 
            RefB.Location = new System.Drawing.Point(506, 10);
            RefB.Name = "RefB";
            RefB.Size = new System.Drawing.Size(60, 23);
            RefB.TabIndex = 1;
            RefB.Text = "参照";
            RefB.Click += new System.EventHandler(this.RefB_Click);
            // 
            // OpenB
            // 
            OpenB.Location = new System.Drawing.Point(572, 10);
            OpenB.Name = "OpenB";
            OpenB.Size = new System.Drawing.Size(60, 23);
            OpenB.TabIndex = 2;
            OpenB.Text = "読込";
            OpenB.Click += new System.EventHandler(this.OpenB_Click);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(660, 15);
            label2.Name = "label2";
            label2.Text = "案件名";
            // 
            // FindT
            // 
            FindT.Location = new System.Drawing.Point(710, 12);
            FindT.Name = "FindT";
            FindT.Size = new System.Drawing.Size(180, 19);
            FindT.TabIndex = 3;
            // 
            // FindB
            // 
            FindB.Location = new System.Drawing.Point(896, 10);
            FindB.Name = "FindB";
            FindB.Size = new System.Drawing.Size(60, 23);
            FindB.TabIndex = 4;
            FindB.Text = "検索";
            FindB.Click += new System.EventHandler(this.FindB_Click);
            // 
            // listView1
            // 
            listView1.FullRowSelect = true;
            listView1.GridLines = true;
            listView1.HideSelection = false;
            listView1.Location = new System.Drawing.Point(12, 40);
            listView1.MultiSelect = false;
            listView1.Name = "listView1";
            listView1.Size = new System.Drawing.Size(944, 300);
            listView1.TabIndex = 5;
            listView1.View = View.Details;
            listView1.ColumnClick += new ColumnClickEventHandler(this.listView1_ColumnClick);
            listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // EditGrid
            // 
            EditGrid.AllowUserToAddRows = false;
            EditGrid.AllowUserToDeleteRows = false;
            EditGrid.Columns.AddRange(new DataGridViewColumn[] { Koumoku, Atai });
            EditGrid.Location = new System.Drawing.Point(12, 376);
            EditGrid.Name = "EditGrid";
            EditGrid.RowHeadersVisible = false;
            EditGrid.Size = new System.Drawing.Size(420, 250);
            EditGrid.TabIndex = 6;
            // 
            // Koumoku
            // 
            Koumoku.HeaderText = "項目";
            Koumoku.Name = "Koumoku";
            Koumoku.ReadOnly = true;
            Koumoku.Width = 120;
            // 
            // Atai
            // 
            Atai.HeaderText = "値";
            Atai.Name = "Atai";
            Atai.Width = 270;
            // 
            // NewB
            // 
            NewB.Location = new System.Drawing.Point(12, 347);
            NewB.Name = "NewB";
            NewB.Size = new System.Drawing.Size(75, 23);
            NewB.TabIndex = 7;
            NewB.Text = "新規";
            NewB.Click += new System.EventHandler(this.NewB_Click);
            // 
            // SaveB
            // 
            SaveB.Location = new System.Drawing.Point(93, 347);
            SaveB.Name = "SaveB";
            SaveB.Size = new System.Drawing.Size(75, 23);
            SaveB.TabIndex = 8;
            SaveB.Text = "保存";
            SaveB.Click += new System.EventHandler(this.SaveB_Click);
            // 
            // DelB
            // 
            DelB.Location = new System.Drawing.Point(174, 347);
            DelB.Name = "DelB";
            DelB.Size = new System.Drawing.Size(75, 23);
            DelB.TabIndex = 9;
            DelB.Text = "削除";
            DelB.Click += new System.EventHandler(this.DelB_Click);
            // 
            // TensoB
            // 
            TensoB.Location = new System.Drawing.Point(255, 347);
            TensoB.Name = "TensoB";
            TensoB.Size = new System.Drawing.Size(75, 23);
            TensoB.TabIndex = 10;
            TensoB.Text = "転送済";
            TensoB.Click += new System.EventHandler(this.TensoB_Click);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(450, 380);
            label3.Name = "label3";
            label3.Text = "見積書";
            // 
            // MitsuT
            // 
            MitsuT.Location = new System.Drawing.Point(510, 377);
            MitsuT.Name = "MitsuT";
            MitsuT.Size = new System.Drawing.Size(300, 19);
            MitsuT.TabIndex = 11;
            // 
            // MitsuSetB
            // 
            MitsuSetB.Location = new System.Drawing.Point(816, 375);
            MitsuSetB.Name = "MitsuSetB";
            MitsuSetB.Size = new System.Drawing.Size(140, 23);
            MitsuSetB.TabIndex = 12;
            MitsuSetB.Text = "見積書作成";
            MitsuSetB.Click += new System.EventHandler(this.MitsuSetB_Click);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(450, 410);
            label4.Name = "label4";
            label4.Text = "見積一覧";
            // 
            // ListT
            // 
            ListT.Location = new System.Drawing.Point(510, 407);
            ListT.Name = "ListT";
            ListT.Size = new System.Drawing.Size(300, 19);
            ListT.TabIndex = 13;
            // 
            // MitsuListB
            // 
            MitsuListB.Location = new System.Drawing.Point(816, 405);
            MitsuListB.Name = "MitsuListB";
            MitsuListB.Size = new System.Drawing.Size(140, 23);
            MitsuListB.TabIndex = 14;
            MitsuListB.Text = "見積一覧へ追加";
            MitsuListB.Click += new System.EventHandler(this.MitsuListB_Click);
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(checkBox1);
            groupBox1.Controls.Add(checkBox2);
            groupBox1.Controls.Add(checkBox3);
            groupBox1.Controls.Add(checkBox4);
            groupBox1.Controls.Add(checkBox5);
            groupBox1.Controls.Add(SendSetB);
            groupBox1.Location = new System.Drawing.Point(450, 440);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(506, 60);
            groupBox1.TabIndex = 15;
            groupBox1.TabStop = false;
            groupBox1.Text = "送信設定";
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.Location = new System.Drawing.Point(10, 25);
            checkBox1.Name = "checkBox1";
            checkBox1.Text = "送信1";
            // 
            // checkBox2
            // 
            checkBox2.AutoSize = true;
            checkBox2.Location = new System.Drawing.Point(80, 25);
            checkBox2.Name = "checkBox2";
            checkBox2.Text = "送信2";
            // 
            // checkBox3
            // 
            checkBox3.AutoSize = true;
            checkBox3.Location = new System.Drawing.Point(150, 25);
            checkBox3.Name = "checkBox3";
            checkBox3.Text = "送信3";
            // 
            // checkBox4
            // 
            checkBox4.AutoSize = true;
            checkBox4.Location = new System.Drawing.Point(220, 25);
            checkBox4.Name = "checkBox4";
            checkBox4.Text = "送信4";
            // 
            // checkBox5
            // 
            checkBox5.AutoSize = true;
            checkBox5.Location = new System.Drawing.Point(290, 25);
            checkBox5.Name = "checkBox5";
            checkBox5.Text = "送信5";
            // 
            // SendSetB
            // 
            SendSetB.Location = new System.Drawing.Point(420, 21);
            SendSetB.Name = "SendSetB";
            SendSetB.Size = new System.Drawing.Size(75, 23);
            SendSetB.Text = "保存";
            SendSetB.Click += new System.EventHandler(this.SendSetB_Click);
            // 
            // openFileDialog1
            // 
            openFileDialog1.Filter = "Excel|*.xls;*.xlsx|すべて|*.*";
            // 
            // Form001
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(968, 640);
            this.Controls.Add(label1);
            this.Controls.Add(FileT);
            this.Controls.Add(RefB);
            this.Controls.Add(OpenB);
            this.Controls.Add(label2);
            this.Controls.Add(FindT);
            this.Controls.Add(FindB);
            this.Controls.Add(listView1);
            this.Controls.Add(NewB);
            this.Controls.Add(SaveB);
            this.Controls.Add(DelB);
            this.Controls.Add(TensoB);
            this.Controls.Add(EditGrid);
            this.Controls.Add(label3);
            this.Controls.Add(MitsuT);
            this.Controls.Add(MitsuSetB);
            this.Controls.Add(label4);
            this.Controls.Add(ListT);
            this.Controls.Add(MitsuListB);
            this.Controls.Add(groupBox1);
            this.Name = "Form001";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "案件一覧";
            this.Load += new System.EventHandler(this.Form001_Load);
            this.FormClosed += new FormClosedEventHandler(this.Form001_FormClosed);
            ((System.ComponentModel.ISupportInitialize)EditGrid).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
