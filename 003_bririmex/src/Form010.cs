/*
 * Main window that opens or creates a project file, shows its property fields in BukenGrid for
 * editing and its part list in dataGridView1, and sends menu commands to the data, datajoin,
 * order, pdf and calendar helpers. Project_Open is the central path: it prepares the file, records
 * it in msystem.Mysetup and setup.xml, fills both grids, then enables the menus.
 * msystem.Mysetup.OpenFileName is shared state where an empty string means no project, and
 * Menu_Set disables the project-only commands in that case. Grid row r holds data.Bui entry r+1,
 * so the part methods convert row indexes to numbers from 1.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace bririmex
{
    /// <summary>
    /// 工程画面（メイン画面）：物件ファイル、物件情報、部位一覧
    /// </summary>
    public class Form010 : System.Windows.Forms.Form
    {
        private MenuStrip menuStrip1;
        private ToolStripMenuItem FileMenu;
        private ToolStripMenuItem NewItem;
        private ToolStripMenuItem OpenItem;
        private ToolStripMenuItem JoinItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem EndItem;
        private ToolStripMenuItem BuiMenu;
        private ToolStripMenuItem NewBuiMenu;
        private ToolStripMenuItem NewBui0;
        private ToolStripMenuItem NewBui1;
        private ToolStripMenuItem NewBui3;
        private ToolStripMenuItem NewBui4;
        private ToolStripMenuItem NewBui6;
        private ToolStripMenuItem EditItem;
        private ToolStripMenuItem DelItem;
        private ToolStripMenuItem ToolMenu;
        private ToolStripMenuItem AnkenItem;
        private ToolStripMenuItem CalendarItem;
        private ToolStripMenuItem SendMenu;
        private ToolStripMenuItem SendItem;
        private ToolStripMenuItem SendItem2;
        private ToolStripMenuItem PrintMenu;
        private ToolStripMenuItem JWarifuItem;
        private ToolStripMenuItem BukenKanriItem;
        private ToolStripMenuItem KubunItem;
        private ToolStripMenuItem KaneItem;
        private ToolStripMenuItem OrderLogItem;
        private Label FileL;
        private DataGridView BukenGrid;
        private DataGridViewTextBoxColumn Koumoku;
        private DataGridViewTextBoxColumn Atai;
        private Button BukenSaveB;
        private DataGridView dataGridView1;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private System.ComponentModel.IContainer components = null;

        // 物件情報の表示名
        static readonly string[] BukenLabel = {
            "取扱い", "工場コード", "事業所コード", "代理店コード", "代理店担当者", "取引先事業所", "物件ID", "物件No", "物件名",
            "物件名（請求）", "提出日", "種別", "都道府県", "住所", "郵便番号", "電話", "FAX", "担当者",
            "担当者カナ", "作成者", "設計事務所", "設計コード", "元請", "元請コード", "工事店", "工事店コード", "構造", "用途",
            "耐火", "建物高さ(m)", "地表面粗度区分", "基準風速", "風荷重計算(1)", "作成ソフト" };

        public Form010()
        {
            InitializeComponent();
        }

        private void Form010_Load(object sender, EventArgs e)
        {
            // The last file is reopened only if it still exists; otherwise the setting is cleared
            // so Menu_Set disables the project commands.
            if (msystem.Mysetup.OpenFileName != "" && File.Exists(msystem.Mysetup.OpenFileName))
                Project_Open(msystem.Mysetup.OpenFileName);
            else
                msystem.Mysetup.OpenFileName = "";
            Menu_Set();
        }

        private void Menu_Set()
        {
            // An empty path means no project is open.
            bool open = msystem.Mysetup.OpenFileName != "";
            JoinItem.Enabled = open;
            BuiMenu.Enabled = open;
            PrintMenu.Enabled = open;
            BukenSaveB.Enabled = open;
            SendMenu.Enabled = open;
        }

        /// <summary>
        /// 物件ファイルを開く（足りない表は作る）
        /// </summary>
        private void Project_Open(string path)
        {
            // Db_Create runs before any read, both for existing files and for new paths from
            // NewItem_Click.
            data.Db_Create(path);
            msystem.Mysetup.OpenFileName = path;
            // Persisting the path lets Form010_Load reopen it on the next start.
            msystem.Setup_Write(Application.StartupPath + "\\setup.xml");
            FileL.Text = path;
            // Property grid first, then the part list, then menu states once both are filled.
            Buken_Show();
            Data_Load();
            Menu_Set();
        }

        private void Buken_Show()
        {
            // BukenLabel is paired with data.BukenCols by index, so it needs at least as many
            // entries in the same order; BukenSaveB_Click reads rows back in that order.
            data.Project_Load();
            BukenGrid.Rows.Clear();
            for (int i = 0; i < data.BukenCols.Length; i++)
                BukenGrid.Rows.Add(BukenLabel[i], data.Buken_Value(data.BukenCols[i]));
        }

        /// <summary>
        /// 部位一覧の読込み（選択行はそのまま）
        /// </summary>
        public void Data_Load()
        {
            // The old row index is kept across the clear and restored clamped, e.g. row 7 selected
            // and 5 rows reloaded selects row 4.
            int sel = dataGridView1.CurrentRow == null ? 0 : dataGridView1.CurrentRow.Index;
            dataGridView1.Rows.Clear();
            // With no project the grid stays empty.
            if (msystem.Mysetup.OpenFileName == "") return;
            data.Bui_Load();
            // Entries start at 1, so data.Bui entry i lands on grid row i-1.
            for (int i = 1; i < data.Bui.maxnum; i++)
            {
                dataGridView1.Rows.Add(i, data.Bui.MBunrui[i], data.Bui.SeihinMei[i], data.Bui.SeihinNo[i], data.Bui.MSWarifu[i],
                    data.Bui.MJatu[i], data.Bui.MAisyou[i], data.Bui.Kibonyubi[i], data.Bui.KJGoukeisu[i], data.Bui.KJGoukeiM3[i],
                    data.Bui.MJuchuID[i]);
            }
            // Setting CurrentCell also moves the selection, which Bui_No and Bui_Sel read.
            if (dataGridView1.Rows.Count > 0)
                dataGridView1.CurrentCell = dataGridView1[0, Math.Min(sel, dataGridView1.Rows.Count - 1)];
        }

        // 選択中の部位（1～、無いとき 0）
        private int Bui_No()
        {
            // Row index + 1 gives the data.Bui entry number; 0 means no current row.
            return dataGridView1.CurrentRow == null ? 0 : dataGridView1.CurrentRow.Index + 1;
        }

        // 選択中の部位（1～、昇順）
        private int[] Bui_Sel()
        {
            // SelectedRows follows selection order, so indexes are sorted, e.g. picking rows 3
            // then 1 gives [1, 3].
            return dataGridView1.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index + 1).OrderBy(i => i).ToArray();
        }

        private void NewItem_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog(this) != DialogResult.OK) return;
            // OverwritePrompt is off, so this check keeps "new" from opening an existing file.
            if (File.Exists(saveFileDialog1.FileName))
            {
                MessageBox.Show("同じ名前のファイルがあります！", "確認", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            Project_Open(saveFileDialog1.FileName);
        }

        private void OpenItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) != DialogResult.OK) return;
            Project_Open(openFileDialog1.FileName);
        }

        /// <summary>
        /// 物件情報の保存
        /// </summary>
        private void BukenSaveB_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited; rows are read in the same order Buken_Show wrote
            // them, and null becomes "".
            BukenGrid.EndEdit();
            for (int i = 0; i < data.BukenCols.Length; i++)
                data.Buken_Value(data.BukenCols[i], (BukenGrid[1, i].Value ?? "").ToString());
            // Saved once after every field is set.
            data.Project_Save();
        }

        /// <summary>
        /// 部位の新規作成（種類はメニューの Tag）
        /// </summary>
        private void NewBui_Click(object sender, EventArgs e)
        {
            // Form200 gets this form as pointer; Data_Load is public.
            using (var f = new Form200())
            {
                f.pointer = this;
                // The menu Tag holds the type number as text ("0", "1", "3", "4" or "6"); an empty
                // ID is passed for a new part.
                f.Select_ID(int.Parse(((ToolStripMenuItem)sender).Tag.ToString()), "");
                f.ShowDialog(this);
            }
        }

        /// <summary>
        /// 選択中の部位の編集
        /// </summary>
        private void EditItem_Click(object sender, EventArgs e)
        {
            int i = Bui_No();
            if (i == 0) return;
            // SelectNo is set before the editor opens, and the stored MBunrui text is parsed as
            // the type.
            data.Bui.SelectNo = i;
            using (var f = new Form200())
            {
                f.pointer = this;
                f.Select_ID(int.Parse(data.Bui.MBunrui[i]), data.Bui.MJuchuID[i]);
                f.ShowDialog(this);
            }
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks give RowIndex -1 and are ignored.
            if (e.RowIndex >= 0) EditItem_Click(sender, e);
        }

        private void DelItem_Click(object sender, EventArgs e)
        {
            int i = Bui_No();
            if (i == 0) return;
            if (MessageBox.Show("【" + data.Bui.MSWarifu[i] + "】" + data.Bui.SeihinMei[i] + " を削除しますか？", "削除確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // Deleted by ID; Data_Load then keeps the selection near the same row by clamping.
            data.Bui_Delete(data.Bui.MJuchuID[i]);
            Data_Load();
        }

        /// <summary>
        /// 物件データの結合（重複する部位があれば確認）
        /// </summary>
        private void JoinItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) != DialogResult.OK) return;
            string add = openFileDialog1.FileName;
            // Duplicates are listed from the first two columns of Err_Table so the user can decide
            // before joining.
            int n = datajoin.CountDuplicateOrders(add);
            if (n > 0)
            {
                string ids = "";
                foreach (DataRow r in datajoin.Err_Table(add).Rows) ids += "\n" + r[0] + "  " + r[1];
                if (MessageBox.Show("重複する部位が " + n + " 件あります。結合しますか？" + ids, "結合確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            }
            // Reached when there are no duplicates or the user confirmed.
            datajoin.Join_Data(add);
            Data_Load();
        }

        /// <summary>
        /// 選択した部位の発注送信：確認 → 部位ごとに差分・発注データ → 送信用ファイル → メール
        /// </summary>
        private void SendItem_Click(object sender, EventArgs e)
        {
            int[] sel = Bui_Sel();
            // The selected count goes to MslSend as text; false or an empty selection cancels the
            // send.
            if (sel.Length == 0 || !order.MslSend(sel.Length.ToString())) return;
            // Called once with an empty ID and zero numbers before the per-part calls.
            order.MslData("", 0, 0, 0);
            foreach (int i in sel)
            {
                int t = int.Parse(data.Bui.MBunrui[i]);
                // Any part failing DiffData or MslData stops the whole send before MslCreate, so
                // no file is built and nothing is sent.
                if (!order.DiffData(data.Bui.MJuchuID[i], i, t, sel.Length) || !order.MslData(data.Bui.MJuchuID[i], i, t, sel.Length)) return;
            }
            order.MslCreate(sel.Select(i => data.Bui.MJuchuID[i]).ToArray());
            // Both send menu items share this handler; the sender decides between send and mail.
            if (sender == SendItem2) order.send(); else order.mail();
        }

        private void EndItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 案件一覧（閉じたら物件情報を読み直す）
        /// </summary>
        private void AnkenItem_Click(object sender, EventArgs e)
        {
            using (var f = new Form001())
            {
                f.ShowDialog(this);
            }
            // Form001 restores OpenFileName on close; only the property grid is reread, not the
            // part list.
            if (msystem.Mysetup.OpenFileName != "") Buken_Show();
        }

        private void CalendarItem_Click(object sender, EventArgs e)
        {
            calendar.Cal_Show();
        }

        /// <summary>
        /// 受注書（選択中の部位）
        /// </summary>
        private void JWarifuItem_Click(object sender, EventArgs e)
        {
            int[] sel = Bui_Sel();
            // Nothing is printed when no row is selected.
            if (sel.Length > 0) pdf.JWarifu(sel, 1);
        }

        private void BukenKanriItem_Click(object sender, EventArgs e)
        {
            pdf.BukenKanri();
        }

        private void KubunItem_Click(object sender, EventArgs e)
        {
            pdf.Kubun();
        }

        private void KaneItem_Click(object sender, EventArgs e)
        {
            pdf.Kane();
        }

        /// <summary>
        /// 発注履歴管理表（送信済みの部位、送日は最後の発注日）
        /// </summary>
        private void OrderLogItem_Click(object sender, EventArgs e)
        {
            var t = new DataTable();
            foreach (string c in new[] { "No", "ｺｰﾄﾞ", "製品名称", "割符（数）", "納入日", "時刻", "回数" }) t.Columns.Add(c);
            string last = "";
            for (int i = 1; i < data.Bui.maxnum; i++)
            {
                // Only counts from 1 to 99 are listed, e.g. 3 is listed with 回数 3 and 0 is
                // skipped.
                int s = (int)msystem.IsNumeric(data.Bui.MSoshinkai[i]);
                if (s <= 0 || s >= 100) continue;
                t.Rows.Add(i, msystem.right_str(4, data.Bui.SeihinNo[i], "0"), data.Bui.SeihinMei[i], data.Bui.MSWarifu[i] + "(" + data.Bui.KJGoukeisu[i] + ")",
                    data.Bui.Kibonyubi[i], data.Bui.Nounyutime[i], s);
                // Ordinal comparison keeps the greatest OrderDate string, which is the latest date
                // only if the stored strings sort chronologically.
                if (string.CompareOrdinal(data.Bui.OrderDate[i], last) > 0) last = data.Bui.OrderDate[i];
            }
            // No listed parts means no report.
            if (t.Rows.Count == 0)
            {
                MessageBox.Show("送信済みの部位がありません！", "確認", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            pdf.OrderLog(t, data.Buken.BukenNo, data.Buken.Bukenmei, msystem.convDate(last));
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
            menuStrip1 = new MenuStrip();
            FileMenu = new ToolStripMenuItem();
            NewItem = new ToolStripMenuItem();
            OpenItem = new ToolStripMenuItem();
            JoinItem = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            EndItem = new ToolStripMenuItem();
            BuiMenu = new ToolStripMenuItem();
            NewBuiMenu = new ToolStripMenuItem();
            NewBui0 = new ToolStripMenuItem();
            NewBui1 = new ToolStripMenuItem();
            NewBui3 = new ToolStripMenuItem();
            NewBui4 = new ToolStripMenuItem();
            NewBui6 = new ToolStripMenuItem();
            EditItem = new ToolStripMenuItem();
            DelItem = new ToolStripMenuItem();
            ToolMenu = new ToolStripMenuItem();
            AnkenItem = new ToolStripMenuItem();
            CalendarItem = new ToolStripMenuItem();
            SendMenu = new ToolStripMenuItem();
            SendItem = new ToolStripMenuItem();
            SendItem2 = new ToolStripMenuItem();
            PrintMenu = new ToolStripMenuItem();
            JWarifuItem = new ToolStripMenuItem();
            BukenKanriItem = new ToolStripMenuItem();
            KubunItem = new ToolStripMenuItem();
            KaneItem = new ToolStripMenuItem();
            OrderLogItem = new ToolStripMenuItem();
            FileL = new Label();
            BukenGrid = new DataGridView();
            Koumoku = new DataGridViewTextBoxColumn();
            Atai = new DataGridViewTextBoxColumn();
            BukenSaveB = new Button();
            dataGridView1 = new DataGridView();
            openFileDialog1 = new OpenFileDialog();
            saveFileDialog1 = new SaveFileDialog();
            menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)BukenGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new ToolStripItem[] { FileMenu, BuiMenu, PrintMenu, SendMenu, ToolMenu });
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(984, 24);
            menuStrip1.TabIndex = 0;
            // 
            // FileMenu
            // 
            FileMenu.DropDownItems.AddRange(new ToolStripItem[] { NewItem, OpenItem, JoinItem, toolStripSeparator1, EndItem });
            FileMenu.Name = "FileMenu";
            FileMenu.Text = "ファイル(&F)";
            // 
            // NewItem
            // 
            NewItem.Name = "NewItem";
            NewItem.Text = "新規作成(&N)";
            NewItem.Click += new System.EventHandler(this.NewItem_Click);
            // 
            // OpenItem
            // 
            OpenItem.Name = "OpenItem";
            OpenItem.Text = "開く(&O)";
            OpenItem.Click += new System.EventHandler(this.OpenItem_Click);
            // 
            // JoinItem
            // 
            JoinItem.Name = "JoinItem";
            JoinItem.Text = "物件データ結合";
            JoinItem.Click += new System.EventHandler(this.JoinItem_Click);
            // 
            // EndItem
            // 
            EndItem.Name = "EndItem";
            EndItem.Text = "終了(&X)";
            EndItem.Click += new System.EventHandler(this.EndItem_Click);
            // 
            // BuiMenu
            // 
            BuiMenu.DropDownItems.AddRange(new ToolStripItem[] { NewBuiMenu, EditItem, DelItem });
            BuiMenu.Name = "BuiMenu";
            BuiMenu.Text = "部位(&B)";
            // 
            // NewBuiMenu
            // 
            NewBuiMenu.DropDownItems.AddRange(new ToolStripItem[] { NewBui0, NewBui1, NewBui3, NewBui4, NewBui6 });
            NewBuiMenu.Name = "NewBuiMenu";
            NewBuiMenu.Text = "新規";
            // 
            // NewBui0
            // 
            NewBui0.Name = "NewBui0";
            NewBui0.Tag = "0";
            NewBui0.Text = "ベランダ";
            NewBui0.Click += new System.EventHandler(this.NewBui_Click);
            // 
            // NewBui1
            // 
            NewBui1.Name = "NewBui1";
            NewBui1.Tag = "1";
            NewBui1.Text = "パネル（50）";
            NewBui1.Click += new System.EventHandler(this.NewBui_Click);
            // 
            // NewBui3
            // 
            NewBui3.Name = "NewBui3";
            NewBui3.Tag = "3";
            NewBui3.Text = "パネル（35）";
            NewBui3.Click += new System.EventHandler(this.NewBui_Click);
            // 
            // NewBui4
            // 
            NewBui4.Name = "NewBui4";
            NewBui4.Tag = "4";
            NewBui4.Text = "帯";
            NewBui4.Click += new System.EventHandler(this.NewBui_Click);
            // 
            // NewBui6
            // 
            NewBui6.Name = "NewBui6";
            NewBui6.Tag = "6";
            NewBui6.Text = "金物";
            NewBui6.Click += new System.EventHandler(this.NewBui_Click);
            // 
            // EditItem
            // 
            EditItem.Name = "EditItem";
            EditItem.Text = "編集";
            EditItem.Click += new System.EventHandler(this.EditItem_Click);
            // 
            // DelItem
            // 
            DelItem.Name = "DelItem";
            DelItem.Text = "削除";
            DelItem.Click += new System.EventHandler(this.DelItem_Click);
            // 
            // PrintMenu
            // 
            PrintMenu.DropDownItems.AddRange(new ToolStripItem[] { JWarifuItem, BukenKanriItem, KubunItem, KaneItem, OrderLogItem });
            PrintMenu.Name = "PrintMenu";
            PrintMenu.Text = "印刷(&P)";
            // 
            // JWarifuItem
            // 
            JWarifuItem.Name = "JWarifuItem";
            JWarifuItem.Text = "受注書";
            JWarifuItem.Click += new System.EventHandler(this.JWarifuItem_Click);
            // 
            // BukenKanriItem
            // 
            BukenKanriItem.Name = "BukenKanriItem";
            BukenKanriItem.Text = "物件管理表";
            BukenKanriItem.Click += new System.EventHandler(this.BukenKanriItem_Click);
            // 
            // KubunItem
            // 
            KubunItem.Name = "KubunItem";
            KubunItem.Text = "品種別集計表";
            KubunItem.Click += new System.EventHandler(this.KubunItem_Click);
            // 
            // KaneItem
            // 
            KaneItem.Name = "KaneItem";
            KaneItem.Text = "金額集計表";
            KaneItem.Click += new System.EventHandler(this.KaneItem_Click);
            // 
            // OrderLogItem
            // 
            OrderLogItem.Name = "OrderLogItem";
            OrderLogItem.Text = "発注履歴管理表";
            OrderLogItem.Click += new System.EventHandler(this.OrderLogItem_Click);
            // 
            // SendMenu
            // 
            SendMenu.DropDownItems.AddRange(new ToolStripItem[] { SendItem, SendItem2 });
            SendMenu.Name = "SendMenu";
            SendMenu.Text = "送信(&S)";
            // 
            // SendItem
            // 
            SendItem.Name = "SendItem";
            SendItem.Text = "発注送信";
            SendItem.Click += new System.EventHandler(this.SendItem_Click);
            // 
            // SendItem2
            // 
            SendItem2.Name = "SendItem2";
            SendItem2.Text = "発注送信（mail.dll）";
            SendItem2.Click += new System.EventHandler(this.SendItem_Click);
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
            // FileL
            // 
            FileL.AutoSize = true;
            FileL.Location = new System.Drawing.Point(12, 32);
            FileL.Name = "FileL";
            FileL.Text = "物件ファイルを開いてください";
            // 
            // BukenGrid
            // 
            BukenGrid.AllowUserToAddRows = false;
            BukenGrid.AllowUserToDeleteRows = false;
            BukenGrid.Columns.AddRange(new DataGridViewColumn[] { Koumoku, Atai });
            BukenGrid.Location = new System.Drawing.Point(12, 52);
            BukenGrid.Name = "BukenGrid";
            BukenGrid.RowHeadersVisible = false;
            BukenGrid.Size = new System.Drawing.Size(300, 468);
            BukenGrid.TabIndex = 1;
            // 
            // Koumoku
            // 
            Koumoku.HeaderText = "項目";
            Koumoku.Name = "Koumoku";
            Koumoku.ReadOnly = true;
            Koumoku.Width = 110;
            // 
            // Atai
            // 
            Atai.HeaderText = "値";
            Atai.Name = "Atai";
            Atai.Width = 170;
            // 
            // BukenSaveB
            // 
            BukenSaveB.Location = new System.Drawing.Point(12, 526);
            BukenSaveB.Name = "BukenSaveB";
            BukenSaveB.Size = new System.Drawing.Size(120, 23);
            BukenSaveB.TabIndex = 2;
            BukenSaveB.Text = "物件情報の保存";
            BukenSaveB.Click += new System.EventHandler(this.BukenSaveB_Click);
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.ColumnCount = 11;
            dataGridView1.Location = new System.Drawing.Point(320, 52);
            dataGridView1.MultiSelect = true;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new System.Drawing.Size(652, 497);
            dataGridView1.TabIndex = 3;
            dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            dataGridView1.Columns[0].HeaderText = "No";
            dataGridView1.Columns[1].HeaderText = "分類";
            dataGridView1.Columns[2].HeaderText = "製品名";
            dataGridView1.Columns[3].HeaderText = "製品";
            dataGridView1.Columns[4].HeaderText = "部位";
            dataGridView1.Columns[5].HeaderText = "厚";
            dataGridView1.Columns[6].HeaderText = "愛称";
            dataGridView1.Columns[7].HeaderText = "希望納入日";
            dataGridView1.Columns[8].HeaderText = "枚数";
            dataGridView1.Columns[9].HeaderText = "m3";
            dataGridView1.Columns[10].HeaderText = "ID";
            // 
            // openFileDialog1
            // 
            openFileDialog1.Filter = "物件ファイル|*.MSL|すべて|*.*";
            // 
            // saveFileDialog1
            // 
            saveFileDialog1.DefaultExt = "MSL";
            saveFileDialog1.Filter = "物件ファイル|*.MSL";
            saveFileDialog1.OverwritePrompt = false;
            // 
            // Form010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.BukenSaveB);
            this.Controls.Add(this.BukenGrid);
            this.Controls.Add(this.FileL);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form010";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "工程画面";
            this.Load += new System.EventHandler(this.Form010_Load);
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)BukenGrid).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
