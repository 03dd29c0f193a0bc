using System.Windows.Forms;

namespace bririmex
{
    public partial class Form200
    {
        #region Windows フォーム デザイナで生成されたコード 
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            toolStrip1 = new ToolStrip();
            toolStripDropDownButton1 = new ToolStripDropDownButton();
            toolStripDropDownButton2 = new ToolStripDropDownButton();
            toolStripMenuItem1 = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            ToolStripMenuItem = new ToolStripMenuItem();
            toolStripDropDownButton3 = new ToolStripDropDownButton();
            Anahole = new ToolStripMenuItem();
            toolStripSeparator4 = new ToolStripSeparator();
            Copy = new ToolStripMenuItem();
            Del = new ToolStripMenuItem();
            Edit = new ToolStripMenuItem();
            toolStripSeparator6 = new ToolStripSeparator();
            Import = new ToolStripMenuItem();
            ImportSet_Item = new ToolStripMenuItem();
            toolStripSeparator7 = new ToolStripSeparator();
            Unlock = new ToolStripMenuItem();
            MejiUnlock = new ToolStripMenuItem();
            MejiChangeItem = new ToolStripMenuItem();
            MejiReverceItem = new ToolStripMenuItem();
            CutMenuItem = new ToolStripMenuItem();
            ｌToolStripMenuItem = new ToolStripMenuItem();
            ｒToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator5 = new ToolStripSeparator();
            無しToolStripMenuItem = new ToolStripMenuItem();
            toolStripDropDownButton4 = new ToolStripDropDownButton();
            Pdf2Txt = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            WarifuChg = new ToolStripMenuItem();
            Dbset = new ToolStripMenuItem();
            IniItem = new ToolStripMenuItem();
            contextMenuStrip1 = new ContextMenuStrip(this.components);
            LAdd = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            LCopy = new ToolStripMenuItem();
            LPaste = new ToolStripMenuItem();
            LDelete = new ToolStripMenuItem();
            label5 = new Label();
            comboBox1 = new ComboBox();
            label13 = new Label();
            SCodeT = new ComboBox();
            label15 = new Label();
            textBox3 = new TextBox();
            label6 = new Label();
            AtuT = new ComboBox();
            label7 = new Label();
            BuiT = new TextBox();
            checkBox1 = new CheckBox();
            label8 = new Label();
            textBox9 = new TextBox();
            label19 = new Label();
            textBox11 = new TextBox();
            label20 = new Label();
            textBox12 = new TextBox();
            label9 = new Label();
            AisyouT = new TextBox();
            label30 = new Label();
            SkajyuT = new ComboBox();
            label18 = new Label();
            dateTimePicker13 = new DateTimePicker();
            label14 = new Label();
            dateTimePicker14 = new DateTimePicker();
            label28 = new Label();
            comboBox2 = new ComboBox();
            BinkL = new Label();
            BinkT = new TextBox();
            label24 = new Label();
            comboBox18 = new ComboBox();
            label23 = new Label();
            comboBox19 = new ComboBox();
            label25 = new Label();
            comboBox20 = new ComboBox();
            label22 = new Label();
            comboBox21 = new ComboBox();
            label26 = new Label();
            textBox22 = new TextBox();
            label29 = new Label();
            textBox23 = new TextBox();
            ShouhinNoL = new Label();
            ShouhinNoT = new TextBox();
            groupBox4 = new GroupBox();
            label4 = new Label();
            Goukeisu = new Label();
            label27 = new Label();
            GoukeiM3 = new Label();
            label31 = new Label();
            groupBox2 = new GroupBox();
            StdB = new RadioButton();
            OS1B = new RadioButton();
            OS2B = new RadioButton();
            OS3B = new RadioButton();
            OSgroup = new GroupBox();
            label16 = new Label();
            label_ID = new Label();
            label1 = new Label();
            label2 = new Label();
            groupBox1 = new GroupBox();
            comboBox3 = new ComboBox();
            panel1 = new Panel();
            HintLabel1 = new Label();
            HintLabel2 = new Label();
            HintLabel3 = new Label();
            groupBox3 = new GroupBox();
            dataGridView1 = new DataGridView();
            Column1 = new DataGridViewTextBoxColumn();
            Warifu = new DataGridViewTextBoxColumn();
            OEMWARIFU = new DataGridViewTextBoxColumn();
            MChk = new DataGridViewTextBoxColumn();
            JATU = new DataGridViewTextBoxColumn();
            Haba = new DataGridViewTextBoxColumn();
            Nagasa = new DataGridViewTextBoxColumn();
            Meji = new DataGridViewTextBoxColumn();
            JSu = new DataGridViewTextBoxColumn();
            Haikin = new DataGridViewTextBoxColumn();
            B_L1 = new DataGridViewTextBoxColumn();
            B_L2 = new DataGridViewTextBoxColumn();
            Y_L1 = new DataGridViewTextBoxColumn();
            Y_L2 = new DataGridViewTextBoxColumn();
            A_L1 = new DataGridViewTextBoxColumn();
            A_L2 = new DataGridViewTextBoxColumn();
            Shiten = new DataGridViewTextBoxColumn();
            Haba2 = new DataGridViewTextBoxColumn();
            Column15 = new DataGridViewTextBoxColumn();
            Column16 = new DataGridViewTextBoxColumn();
            Column17 = new DataGridViewTextBoxColumn();
            Column18 = new DataGridViewTextBoxColumn();
            Tokushu = new DataGridViewTextBoxColumn();
            Z_L1 = new DataGridViewTextBoxColumn();
            Z_W1 = new DataGridViewTextBoxColumn();
            Z_L2 = new DataGridViewTextBoxColumn();
            Z_W2 = new DataGridViewTextBoxColumn();
            KType1 = new DataGridViewTextBoxColumn();
            KType2 = new DataGridViewTextBoxColumn();
            KType3 = new DataGridViewTextBoxColumn();
            KType4 = new DataGridViewTextBoxColumn();
            D_Kei1 = new DataGridViewTextBoxColumn();
            D_Kei2 = new DataGridViewTextBoxColumn();
            D_Kei3 = new DataGridViewTextBoxColumn();
            D_L1 = new DataGridViewTextBoxColumn();
            D_L2 = new DataGridViewTextBoxColumn();
            D_L3 = new DataGridViewTextBoxColumn();
            D_W1 = new DataGridViewTextBoxColumn();
            D_W2 = new DataGridViewTextBoxColumn();
            D_W3 = new DataGridViewTextBoxColumn();
            pictureBox1 = new PictureBox();
            label10 = new Label();
            label11 = new Label();
            label12 = new Label();
            pictureBox2 = new PictureBox();
            panel2 = new Panel();
            label17 = new Label();
            HabaTxBox = new TextBox();
            label21 = new Label();
            NagaTxBox = new TextBox();
            label3 = new Label();
            MejiBox = new TextBox();
            button1 = new Button();
            groupBox6 = new GroupBox();
            radioButton3 = new RadioButton();
            radioButton4 = new RadioButton();
            Header = new GroupBox();
            NewBtn = new Button();
            Slabel = new Label();
            OkB = new Button();
            button4 = new Button();
            toolStrip1.SuspendLayout();
            contextMenuStrip1.SuspendLayout();
            panel1.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox2.SuspendLayout();
            OSgroup.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            groupBox6.SuspendLayout();
            Header.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripDropDownButton1,
            this.toolStripDropDownButton2,
            this.toolStripDropDownButton3,
            this.toolStripDropDownButton4});
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(1200, 25);
            toolStrip1.TabIndex = 52;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripDropDownButton1
            // 
            toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            toolStripDropDownButton1.ShowDropDownArrow = false;
            toolStripDropDownButton1.Size = new System.Drawing.Size(55, 22);
            toolStripDropDownButton1.Text = "おやじ";
            toolStripDropDownButton1.Click += new System.EventHandler(this.Oyaji_Click);
            // 
            // toolStripDropDownButton2
            // 
            toolStripDropDownButton2.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripSeparator3,
            this.ToolStripMenuItem});
            toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            toolStripDropDownButton2.Size = new System.Drawing.Size(43, 22);
            toolStripDropDownButton2.Text = "印刷";
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            toolStripMenuItem1.Text = "割付図印刷";
            toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(177, 6);
            // 
            // ToolStripMenuItem
            // 
            ToolStripMenuItem.Name = "ToolStripMenuItem";
            ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            ToolStripMenuItem.Text = "明細リスト印刷";
            ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // toolStripDropDownButton3
            // 
            toolStripDropDownButton3.DropDownItems.AddRange(new ToolStripItem[] {
            this.Anahole,
            this.toolStripSeparator4,
            this.Copy,
            this.Del,
            this.Edit,
            this.toolStripSeparator6,
            this.Import,
            this.ImportSet_Item,
            this.toolStripSeparator7,
            this.Unlock,
            this.MejiUnlock,
            this.CutMenuItem});
            toolStripDropDownButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripDropDownButton3.Name = "toolStripDropDownButton3";
            toolStripDropDownButton3.Size = new System.Drawing.Size(43, 22);
            toolStripDropDownButton3.Text = "編集";
            toolStripDropDownButton3.Visible = false;
            toolStripDropDownButton3.Click += new System.EventHandler(this.toolStripDropDownButton3_Click);
            // 
            // Anahole
            // 
            Anahole.Enabled = false;
            Anahole.Name = "Anahole";
            Anahole.Size = new System.Drawing.Size(220, 22);
            Anahole.Text = "穴あけ検討(Shift+Enter)";
            Anahole.Visible = false;
            Anahole.Click += new System.EventHandler(this.Anahole_Click);
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(217, 6);
            // 
            // Copy
            // 
            Copy.Name = "Copy";
            Copy.Size = new System.Drawing.Size(220, 22);
            Copy.Text = "行コピー";
            Copy.Click += new System.EventHandler(this.LCopy_Click);
            // 
            // Del
            // 
            Del.Name = "Del";
            Del.Size = new System.Drawing.Size(220, 22);
            Del.Text = "行削除(Del)";
            Del.Click += new System.EventHandler(this.LDelete_Click);
            // 
            // Edit
            // 
            Edit.Name = "Edit";
            Edit.Size = new System.Drawing.Size(220, 22);
            Edit.Text = "明細編集";
            Edit.Click += new System.EventHandler(this.Edit_Click);
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new System.Drawing.Size(217, 6);
            // 
            // Import
            // 
            Import.Enabled = false;
            Import.Name = "Import";
            Import.Size = new System.Drawing.Size(220, 22);
            Import.Text = "注文書取込み";
            Import.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // ImportSet_Item
            // 
            ImportSet_Item.Enabled = false;
            ImportSet_Item.Name = "ImportSet_Item";
            ImportSet_Item.Size = new System.Drawing.Size(220, 22);
            ImportSet_Item.Text = "取込み設定(import.xlsx)";
            ImportSet_Item.Click += new System.EventHandler(this.ImportSetItem_Click);
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new System.Drawing.Size(217, 6);
            // 
            // Unlock
            // 
            Unlock.Enabled = false;
            Unlock.Name = "Unlock";
            Unlock.Size = new System.Drawing.Size(220, 22);
            Unlock.Text = "ロック解除";
            Unlock.Click += new System.EventHandler(this.Unlock_Click);
            // 
            // MejiUnlock
            // 
            MejiUnlock.DropDownItems.AddRange(new ToolStripItem[] {
            this.MejiChangeItem,
            this.MejiReverceItem});
            MejiUnlock.Enabled = false;
            MejiUnlock.Name = "MejiUnlock";
            MejiUnlock.Size = new System.Drawing.Size(220, 22);
            MejiUnlock.Text = "目地変換";
            // 
            // MejiChangeItem
            // 
            MejiChangeItem.Name = "MejiChangeItem";
            MejiChangeItem.Size = new System.Drawing.Size(180, 22);
            MejiChangeItem.Tag = "0";
            MejiChangeItem.Text = "目地変換";
            MejiChangeItem.Click += new System.EventHandler(this.MejiChange);
            // 
            // MejiReverceItem
            // 
            MejiReverceItem.Name = "MejiReverceItem";
            MejiReverceItem.Size = new System.Drawing.Size(180, 22);
            MejiReverceItem.Tag = "1";
            MejiReverceItem.Text = "目地戻し";
            MejiReverceItem.Click += new System.EventHandler(this.MejiChange);
            // 
            // CutMenuItem
            // 
            CutMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.ｌToolStripMenuItem,
            this.ｒToolStripMenuItem,
            this.toolStripSeparator5,
            this.無しToolStripMenuItem});
            CutMenuItem.Name = "CutMenuItem";
            CutMenuItem.Size = new System.Drawing.Size(220, 22);
            CutMenuItem.Text = "切欠";
            // 
            // ｌToolStripMenuItem
            // 
            ｌToolStripMenuItem.Name = "ｌToolStripMenuItem";
            ｌToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            ｌToolStripMenuItem.Text = "ｌ";
            ｌToolStripMenuItem.Click += new System.EventHandler(this.ｌToolStripMenuItem_Click);
            // 
            // ｒToolStripMenuItem
            // 
            ｒToolStripMenuItem.Name = "ｒToolStripMenuItem";
            ｒToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            ｒToolStripMenuItem.Text = "ｒ";
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new System.Drawing.Size(177, 6);
            // 
            // 無しToolStripMenuItem
            // 
            無しToolStripMenuItem.Name = "無しToolStripMenuItem";
            無しToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            無しToolStripMenuItem.Text = "無し";
            // 
            // toolStripDropDownButton4
            // 
            toolStripDropDownButton4.DropDownItems.AddRange(new ToolStripItem[] {
            this.Pdf2Txt,
            this.toolStripSeparator2,
            this.WarifuChg,
            this.Dbset,
            this.IniItem});
            toolStripDropDownButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripDropDownButton4.Name = "toolStripDropDownButton4";
            toolStripDropDownButton4.Size = new System.Drawing.Size(55, 22);
            toolStripDropDownButton4.Text = "作業台";
            toolStripDropDownButton4.Visible = false;
            toolStripDropDownButton4.DropDownClosed += new System.EventHandler(this.toolStripDropDownButton4_DropDownClosed);
            toolStripDropDownButton4.DropDownOpened += new System.EventHandler(this.toolStripDropDownButton4_DropDownOpened);
            // 
            // Pdf2Txt
            // 
            Pdf2Txt.Name = "Pdf2Txt";
            Pdf2Txt.Size = new System.Drawing.Size(200, 22);
            Pdf2Txt.Tag = "100";
            Pdf2Txt.Text = "注文書取込み";
            Pdf2Txt.Click += new System.EventHandler(this.Dalvabex_Click);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(197, 6);
            // 
            // WarifuChg
            // 
            WarifuChg.Name = "WarifuChg";
            WarifuChg.Size = new System.Drawing.Size(200, 22);
            WarifuChg.Tag = "110";
            WarifuChg.Text = "OEM割符変更";
            WarifuChg.Click += new System.EventHandler(this.Dalvabex_Click);
            // 
            // Dbset
            // 
            Dbset.Name = "Dbset";
            Dbset.Size = new System.Drawing.Size(200, 22);
            Dbset.Tag = "120";
            Dbset.Text = "作業台マスタ";
            Dbset.Click += new System.EventHandler(this.Dalvabex_Click);
            // 
            // IniItem
            // 
            IniItem.Name = "IniItem";
            IniItem.Size = new System.Drawing.Size(200, 22);
            IniItem.Tag = "130";
            IniItem.Text = "規格品マスタ";
            IniItem.Click += new System.EventHandler(this.Dalvabex_Click);
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.LAdd,
            this.toolStripSeparator1,
            this.LCopy,
            this.LPaste,
            this.LDelete});
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size(113, 98);
            // 
            // LAdd
            // 
            LAdd.Name = "LAdd";
            LAdd.Size = new System.Drawing.Size(112, 22);
            LAdd.Text = "行追加";
            LAdd.Click += new System.EventHandler(this.LAdd_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(109, 6);
            // 
            // LCopy
            // 
            LCopy.Name = "LCopy";
            LCopy.Size = new System.Drawing.Size(112, 22);
            LCopy.Text = "コピー";
            LCopy.Click += new System.EventHandler(this.LCopy_Click);
            // 
            // LPaste
            // 
            LPaste.Enabled = false;
            LPaste.Name = "LPaste";
            LPaste.Size = new System.Drawing.Size(112, 22);
            LPaste.Text = "貼付";
            LPaste.Click += new System.EventHandler(this.LPaste_Click);
            // 
            // LDelete
            // 
            LDelete.Name = "LDelete";
            LDelete.Size = new System.Drawing.Size(112, 22);
            LDelete.Text = "削除";
            LDelete.Click += new System.EventHandler(this.LDelete_Click);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label5.Location = new System.Drawing.Point(8, 8);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(33, 15);
            label5.TabIndex = 61;
            label5.Text = "製品";
            // 
            // comboBox1
            // 
            comboBox1.DropDownStyle = ComboBoxStyle.DropDown;
            comboBox1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            comboBox1.FormattingEnabled = true;
            comboBox1.Location = new System.Drawing.Point(8, 26);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new System.Drawing.Size(200, 23);
            comboBox1.TabIndex = 1;
            comboBox1.Tag = "1";
            comboBox1.Enter += new System.EventHandler(this.comboBox1_Enter);
            comboBox1.Leave += new System.EventHandler(this.comboBox1_Leave);
            comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label13.Location = new System.Drawing.Point(214, 8);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(48, 15);
            label13.TabIndex = 62;
            label13.Text = "コード";
            // 
            // SCodeT
            // 
            SCodeT.DropDownStyle = ComboBoxStyle.DropDown;
            SCodeT.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            SCodeT.FormattingEnabled = true;
            SCodeT.ImeMode = ImeMode.Off;
            SCodeT.Location = new System.Drawing.Point(214, 26);
            SCodeT.Name = "SCodeT";
            SCodeT.Size = new System.Drawing.Size(70, 23);
            SCodeT.TabIndex = 2;
            SCodeT.Tag = "2";
            SCodeT.Enter += new System.EventHandler(this.comboBox1_Enter);
            SCodeT.Leave += new System.EventHandler(this.comboBox1_Leave);
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label15.Location = new System.Drawing.Point(290, 8);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(63, 15);
            label15.TabIndex = 63;
            label15.Text = "物件条件";
            // 
            // textBox3
            // 
            textBox3.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            textBox3.ImeMode = ImeMode.Off;
            textBox3.Location = new System.Drawing.Point(290, 26);
            textBox3.Name = "textBox3";
            textBox3.Size = new System.Drawing.Size(70, 22);
            textBox3.TabIndex = 3;
            textBox3.Text = "00";
            textBox3.Tag = "3";
            textBox3.Enter += new System.EventHandler(this.comboBox1_Enter);
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label6.Location = new System.Drawing.Point(366, 8);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(18, 15);
            label6.TabIndex = 64;
            label6.Text = "厚";
            // 
            // AtuT
            // 
            AtuT.DropDownStyle = ComboBoxStyle.DropDown;
            AtuT.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            AtuT.FormattingEnabled = true;
            AtuT.ImeMode = ImeMode.Off;
            AtuT.Location = new System.Drawing.Point(366, 26);
            AtuT.Name = "AtuT";
            AtuT.Size = new System.Drawing.Size(70, 23);
            AtuT.TabIndex = 4;
            AtuT.Tag = "4";
            AtuT.Enter += new System.EventHandler(this.comboBox1_Enter);
            AtuT.Leave += new System.EventHandler(this.comboBox4_Leave);
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label7.Location = new System.Drawing.Point(442, 8);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(33, 15);
            label7.TabIndex = 65;
            label7.Text = "部位";
            // 
            // BuiT
            // 
            BuiT.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            BuiT.ImeMode = ImeMode.Off;
            BuiT.Location = new System.Drawing.Point(442, 26);
            BuiT.Name = "BuiT";
            BuiT.Size = new System.Drawing.Size(80, 22);
            BuiT.TabIndex = 5;
            BuiT.Tag = "5";
            BuiT.Enter += new System.EventHandler(this.comboBox1_Enter);
            BuiT.Leave += new System.EventHandler(this.BuiT_Leave);
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.Enabled = false;
            checkBox1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            checkBox1.Location = new System.Drawing.Point(530, 28);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new System.Drawing.Size(83, 19);
            checkBox1.TabIndex = 6;
            checkBox1.Tag = "6";
            checkBox1.Text = "ソート有";
            checkBox1.UseVisualStyleBackColor = true;
            checkBox1.Enter += new System.EventHandler(this.comboBox1_Enter);
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label8.Location = new System.Drawing.Point(620, 8);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(63, 15);
            label8.TabIndex = 66;
            label8.Text = "取付高さ";
            // 
            // textBox9
            // 
            textBox9.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            textBox9.ImeMode = ImeMode.Off;
            textBox9.Location = new System.Drawing.Point(620, 26);
            textBox9.Name = "textBox9";
            textBox9.Size = new System.Drawing.Size(70, 22);
            textBox9.TabIndex = 7;
            textBox9.Tag = "7";
            textBox9.Enter += new System.EventHandler(this.comboBox1_Enter);
            textBox9.Leave += new System.EventHandler(this.textBox9_Leave);
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label19.Location = new System.Drawing.Point(696, 8);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(48, 15);
            label19.TabIndex = 67;
            label19.Text = "正荷重";
            // 
            // textBox11
            // 
            textBox11.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            textBox11.ImeMode = ImeMode.Off;
            textBox11.Location = new System.Drawing.Point(696, 26);
            textBox11.Name = "textBox11";
            textBox11.Size = new System.Drawing.Size(70, 22);
            textBox11.TabIndex = 8;
            textBox11.Tag = "8";
            textBox11.Enter += new System.EventHandler(this.textBox11_Enter);
            textBox11.Leave += new System.EventHandler(this.textBox11_Leave);
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label20.Location = new System.Drawing.Point(772, 8);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(48, 15);
            label20.TabIndex = 68;
            label20.Text = "負荷重";
            // 
            // textBox12
            // 
            textBox12.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            textBox12.ImeMode = ImeMode.Off;
            textBox12.Location = new System.Drawing.Point(772, 26);
            textBox12.Name = "textBox12";
            textBox12.Size = new System.Drawing.Size(70, 22);
            textBox12.TabIndex = 9;
            textBox12.Tag = "9";
            textBox12.Enter += new System.EventHandler(this.textBox11_Enter);
            textBox12.Leave += new System.EventHandler(this.textBox11_Leave);
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label9.Location = new System.Drawing.Point(848, 8);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(33, 15);
            label9.TabIndex = 69;
            label9.Text = "愛称";
            // 
            // AisyouT
            // 
            AisyouT.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            AisyouT.Location = new System.Drawing.Point(848, 26);
            AisyouT.Name = "AisyouT";
            AisyouT.Size = new System.Drawing.Size(200, 22);
            AisyouT.TabIndex = 11;
            AisyouT.Tag = "11";
            AisyouT.Enter += new System.EventHandler(this.comboBox1_Enter);
            AisyouT.Leave += new System.EventHandler(this.textBox5_Leave);
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label30.Location = new System.Drawing.Point(1054, 8);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(63, 15);
            label30.TabIndex = 70;
            label30.Text = "積載荷重";
            // 
            // SkajyuT
            // 
            SkajyuT.DropDownStyle = ComboBoxStyle.DropDown;
            SkajyuT.Enabled = false;
            SkajyuT.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            SkajyuT.FormattingEnabled = true;
            SkajyuT.ImeMode = ImeMode.Off;
            SkajyuT.Location = new System.Drawing.Point(1054, 26);
            SkajyuT.Name = "SkajyuT";
            SkajyuT.Size = new System.Drawing.Size(80, 23);
            SkajyuT.TabIndex = 12;
            SkajyuT.Tag = "12";
            SkajyuT.Enter += new System.EventHandler(this.textBox11_Enter);
            SkajyuT.Leave += new System.EventHandler(this.comboBox10_Leave);
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label18.Location = new System.Drawing.Point(8, 18);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(78, 15);
            label18.TabIndex = 71;
            label18.Text = "希望納入日";
            // 
            // dateTimePicker13
            // 
            dateTimePicker13.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dateTimePicker13.Format = DateTimePickerFormat.Short;
            dateTimePicker13.Location = new System.Drawing.Point(8, 36);
            dateTimePicker13.Name = "dateTimePicker13";
            dateTimePicker13.Size = new System.Drawing.Size(130, 22);
            dateTimePicker13.TabIndex = 13;
            dateTimePicker13.Tag = "13";
            dateTimePicker13.Enter += new System.EventHandler(this.comboBox1_Enter);
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label14.Location = new System.Drawing.Point(144, 18);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(33, 15);
            label14.TabIndex = 72;
            label14.Text = "時間";
            // 
            // dateTimePicker14
            // 
            dateTimePicker14.CustomFormat = "HH:mm";
            dateTimePicker14.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dateTimePicker14.Format = DateTimePickerFormat.Custom;
            dateTimePicker14.Location = new System.Drawing.Point(144, 36);
            dateTimePicker14.Name = "dateTimePicker14";
            dateTimePicker14.ShowUpDown = true;
            dateTimePicker14.Size = new System.Drawing.Size(70, 22);
            dateTimePicker14.TabIndex = 14;
            dateTimePicker14.Tag = "14";
            dateTimePicker14.Enter += new System.EventHandler(this.comboBox1_Enter);
            dateTimePicker14.Leave += new System.EventHandler(this.dateTimePicker14_Leave);
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label28.Location = new System.Drawing.Point(220, 18);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(33, 15);
            label28.TabIndex = 73;
            label28.Text = "車種";
            // 
            // comboBox2
            // 
            comboBox2.DropDownStyle = ComboBoxStyle.DropDown;
            comboBox2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            comboBox2.FormattingEnabled = true;
            comboBox2.Items.AddRange(new object[] {
            "小型平",
            "大型平",
            "ﾄﾚｰﾗｰ平",
            "小型ｸﾚｰﾝ",
            "大型ｸﾚｰﾝ",
            "ﾄﾚｰﾗｰｸﾚｰﾝ",
            "1T平",
            "2T平",
            "3T",
            "4T ｼ ｮｰﾄ",
            "1Tﾎｺ",
            "2Tﾎｺ"});
            comboBox2.Location = new System.Drawing.Point(220, 36);
            comboBox2.Name = "comboBox2";
            comboBox2.Size = new System.Drawing.Size(110, 23);
            comboBox2.TabIndex = 15;
            comboBox2.Tag = "15";
            comboBox2.Enter += new System.EventHandler(this.comboBox1_Enter);
            // 
            // BinkL
            // 
            BinkL.AutoSize = true;
            BinkL.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            BinkL.Location = new System.Drawing.Point(336, 18);
            BinkL.Name = "BinkL";
            BinkL.Size = new System.Drawing.Size(33, 15);
            BinkL.TabIndex = 74;
            BinkL.Text = "便区";
            // 
            // BinkT
            // 
            BinkT.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            BinkT.ImeMode = ImeMode.Off;
            BinkT.Location = new System.Drawing.Point(336, 36);
            BinkT.Name = "BinkT";
            BinkT.Size = new System.Drawing.Size(50, 22);
            BinkT.TabIndex = 16;
            BinkT.Tag = "16";
            BinkT.Enter += new System.EventHandler(this.comboBox1_Enter);
            BinkT.Leave += new System.EventHandler(this.BinkT_Leave);
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label24.Location = new System.Drawing.Point(392, 18);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(33, 15);
            label24.TabIndex = 75;
            label24.Text = "素地";
            // 
            // comboBox18
            // 
            comboBox18.DropDownStyle = ComboBoxStyle.DropDown;
            comboBox18.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            comboBox18.FormattingEnabled = true;
            comboBox18.ImeMode = ImeMode.Off;
            comboBox18.Items.AddRange(new object[] {
            "0",
            "1",
            "2"});
            comboBox18.Location = new System.Drawing.Point(392, 36);
            comboBox18.Name = "comboBox18";
            comboBox18.Size = new System.Drawing.Size(50, 23);
            comboBox18.TabIndex = 18;
            comboBox18.Tag = "18";
            comboBox18.Enter += new System.EventHandler(this.comboBox1_Enter);
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label23.Location = new System.Drawing.Point(448, 18);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(33, 15);
            label23.TabIndex = 76;
            label23.Text = "反転";
            // 
            // comboBox19
            // 
            comboBox19.DropDownStyle = ComboBoxStyle.DropDown;
            comboBox19.Enabled = false;
            comboBox19.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            comboBox19.FormattingEnabled = true;
            comboBox19.ImeMode = ImeMode.Off;
            comboBox19.Items.AddRange(new object[] {
            "0",
            "1"});
            comboBox19.Location = new System.Drawing.Point(448, 36);
            comboBox19.Name = "comboBox19";
            comboBox19.Size = new System.Drawing.Size(50, 23);
            comboBox19.TabIndex = 19;
            comboBox19.Tag = "19";
            comboBox19.Enter += new System.EventHandler(this.comboBox1_Enter);
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label25.Location = new System.Drawing.Point(504, 18);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(71, 15);
            label25.TabIndex = 77;
            label25.Text = "荷卸+桟木";
            // 
            // comboBox20
            // 
            comboBox20.DropDownStyle = ComboBoxStyle.DropDown;
            comboBox20.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            comboBox20.FormattingEnabled = true;
            comboBox20.ImeMode = ImeMode.Off;
            comboBox20.Items.AddRange(new object[] {
            "00",
            "01",
            "02",
            "03",
            "04",
            "10",
            "11",
            "12",
            "13",
            "14",
            "20",
            "21",
            "22",
            "23",
            "24"});
            comboBox20.Location = new System.Drawing.Point(504, 36);
            comboBox20.Name = "comboBox20";
            comboBox20.Size = new System.Drawing.Size(80, 23);
            comboBox20.TabIndex = 20;
            comboBox20.Tag = "20";
            comboBox20.Text = "00";
            comboBox20.Enter += new System.EventHandler(this.comboBox1_Enter);
            comboBox20.Leave += new System.EventHandler(this.comboBox20_Leave);
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label22.Location = new System.Drawing.Point(590, 18);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(33, 15);
            label22.TabIndex = 78;
            label22.Text = "複卸";
            // 
            // comboBox21
            // 
            comboBox21.DropDownStyle = ComboBoxStyle.DropDown;
            comboBox21.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            comboBox21.FormattingEnabled = true;
            comboBox21.ImeMode = ImeMode.Off;
            comboBox21.Items.AddRange(new object[] {
            "0",
            "2"});
            comboBox21.Location = new System.Drawing.Point(590, 36);
            comboBox21.Name = "comboBox21";
            comboBox21.Size = new System.Drawing.Size(50, 23);
            comboBox21.TabIndex = 21;
            comboBox21.Tag = "21";
            comboBox21.Enter += new System.EventHandler(this.comboBox1_Enter);
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label26.Location = new System.Drawing.Point(646, 18);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(86, 15);
            label26.TabIndex = 79;
            label26.Text = "オプション①";
            // 
            // textBox22
            // 
            textBox22.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            textBox22.Location = new System.Drawing.Point(646, 36);
            textBox22.Name = "textBox22";
            textBox22.Size = new System.Drawing.Size(110, 22);
            textBox22.TabIndex = 22;
            textBox22.Tag = "22";
            textBox22.Enter += new System.EventHandler(this.textBox22_Enter);
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label29.Location = new System.Drawing.Point(762, 18);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(86, 15);
            label29.TabIndex = 80;
            label29.Text = "オプション②";
            // 
            // textBox23
            // 
            textBox23.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            textBox23.Location = new System.Drawing.Point(762, 36);
            textBox23.Name = "textBox23";
            textBox23.Size = new System.Drawing.Size(110, 22);
            textBox23.TabIndex = 23;
            textBox23.Tag = "23";
            textBox23.Enter += new System.EventHandler(this.textBox22_Enter);
            // 
            // ShouhinNoL
            // 
            ShouhinNoL.AutoSize = true;
            ShouhinNoL.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            ShouhinNoL.Location = new System.Drawing.Point(878, 18);
            ShouhinNoL.Name = "ShouhinNoL";
            ShouhinNoL.Size = new System.Drawing.Size(49, 15);
            ShouhinNoL.TabIndex = 81;
            ShouhinNoL.Text = "商品No";
            // 
            // ShouhinNoT
            // 
            ShouhinNoT.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            ShouhinNoT.ImeMode = ImeMode.Off;
            ShouhinNoT.Location = new System.Drawing.Point(878, 36);
            ShouhinNoT.Name = "ShouhinNoT";
            ShouhinNoT.Size = new System.Drawing.Size(90, 22);
            ShouhinNoT.TabIndex = 26;
            ShouhinNoT.Tag = "26";
            ShouhinNoT.Enter += new System.EventHandler(this.comboBox1_Enter);
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(this.label18);
            groupBox4.Controls.Add(this.dateTimePicker13);
            groupBox4.Controls.Add(this.label14);
            groupBox4.Controls.Add(this.dateTimePicker14);
            groupBox4.Controls.Add(this.label28);
            groupBox4.Controls.Add(this.comboBox2);
            groupBox4.Controls.Add(this.BinkL);
            groupBox4.Controls.Add(this.BinkT);
            groupBox4.Controls.Add(this.label24);
            groupBox4.Controls.Add(this.comboBox18);
            groupBox4.Controls.Add(this.label23);
            groupBox4.Controls.Add(this.comboBox19);
            groupBox4.Controls.Add(this.label25);
            groupBox4.Controls.Add(this.comboBox20);
            groupBox4.Controls.Add(this.label22);
            groupBox4.Controls.Add(this.comboBox21);
            groupBox4.Controls.Add(this.label26);
            groupBox4.Controls.Add(this.textBox22);
            groupBox4.Controls.Add(this.label29);
            groupBox4.Controls.Add(this.textBox23);
            groupBox4.Controls.Add(this.ShouhinNoL);
            groupBox4.Controls.Add(this.ShouhinNoT);
            groupBox4.Location = new System.Drawing.Point(4, 56);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(976, 66);
            groupBox4.TabIndex = 27;
            groupBox4.TabStop = false;
            groupBox4.Text = "納入・オプション";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label4.Location = new System.Drawing.Point(8, 18);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(63, 15);
            label4.TabIndex = 82;
            label4.Text = "合計枚数";
            // 
            // Goukeisu
            // 
            Goukeisu.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            Goukeisu.Location = new System.Drawing.Point(86, 18);
            Goukeisu.Name = "Goukeisu";
            Goukeisu.Size = new System.Drawing.Size(80, 15);
            Goukeisu.TabIndex = 83;
            Goukeisu.Text = "0";
            Goukeisu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label27.Location = new System.Drawing.Point(170, 18);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(18, 15);
            label27.TabIndex = 84;
            label27.Text = "枚";
            // 
            // GoukeiM3
            // 
            GoukeiM3.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            GoukeiM3.Location = new System.Drawing.Point(86, 40);
            GoukeiM3.Name = "GoukeiM3";
            GoukeiM3.Size = new System.Drawing.Size(80, 15);
            GoukeiM3.TabIndex = 85;
            GoukeiM3.Text = "0";
            GoukeiM3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label31.Location = new System.Drawing.Point(170, 40);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(19, 15);
            label31.TabIndex = 86;
            label31.Text = "m3";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(this.label4);
            groupBox2.Controls.Add(this.Goukeisu);
            groupBox2.Controls.Add(this.label27);
            groupBox2.Controls.Add(this.GoukeiM3);
            groupBox2.Controls.Add(this.label31);
            groupBox2.Location = new System.Drawing.Point(986, 56);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(210, 66);
            groupBox2.TabIndex = 38;
            groupBox2.TabStop = false;
            groupBox2.Text = "合計";
            // 
            // StdB
            // 
            StdB.AutoSize = true;
            StdB.Location = new System.Drawing.Point(12, 20);
            StdB.Name = "StdB";
            StdB.Size = new System.Drawing.Size(47, 16);
            StdB.TabIndex = 40;
            StdB.Text = "標準";
            StdB.UseVisualStyleBackColor = true;
            // 
            // OS1B
            // 
            OS1B.AutoSize = true;
            OS1B.Location = new System.Drawing.Point(80, 20);
            OS1B.Name = "OS1B";
            OS1B.Size = new System.Drawing.Size(71, 16);
            OS1B.TabIndex = 41;
            OS1B.Text = "ＯＳ長辺";
            OS1B.UseVisualStyleBackColor = true;
            // 
            // OS2B
            // 
            OS2B.AutoSize = true;
            OS2B.Location = new System.Drawing.Point(180, 20);
            OS2B.Name = "OS2B";
            OS2B.Size = new System.Drawing.Size(95, 16);
            OS2B.TabIndex = 42;
            OS2B.Text = "ＯＳ短辺腰壁";
            OS2B.UseVisualStyleBackColor = true;
            // 
            // OS3B
            // 
            OS3B.AutoSize = true;
            OS3B.Location = new System.Drawing.Point(300, 20);
            OS3B.Name = "OS3B";
            OS3B.Size = new System.Drawing.Size(107, 16);
            OS3B.TabIndex = 43;
            OS3B.Text = "ＯＳ短辺まぐさ";
            OS3B.UseVisualStyleBackColor = true;
            // 
            // OSgroup
            // 
            OSgroup.Controls.Add(this.OS3B);
            OSgroup.Controls.Add(this.OS2B);
            OSgroup.Controls.Add(this.StdB);
            OSgroup.Controls.Add(this.OS1B);
            OSgroup.Enabled = false;
            OSgroup.Location = new System.Drawing.Point(4, 126);
            OSgroup.Name = "OSgroup";
            OSgroup.Size = new System.Drawing.Size(430, 46);
            OSgroup.TabIndex = 28;
            OSgroup.TabStop = false;
            OSgroup.Text = "ＯＳ指定";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label16.Location = new System.Drawing.Point(446, 146);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(49, 15);
            label16.TabIndex = 87;
            label16.Text = "部位ID";
            // 
            // label_ID
            // 
            label_ID.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label_ID.Location = new System.Drawing.Point(510, 146);
            label_ID.Name = "label_ID";
            label_ID.Size = new System.Drawing.Size(150, 15);
            label_ID.TabIndex = 88;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label1.Location = new System.Drawing.Point(8, 20);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(33, 15);
            label1.TabIndex = 89;
            label1.Text = "件数";
            // 
            // label2
            // 
            label2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label2.Location = new System.Drawing.Point(54, 20);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(56, 15);
            label2.TabIndex = 90;
            label2.Text = "0";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(this.label2);
            groupBox1.Controls.Add(this.label1);
            groupBox1.Location = new System.Drawing.Point(664, 126);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(120, 46);
            groupBox1.TabIndex = 29;
            groupBox1.TabStop = false;
            groupBox1.Text = "明細";
            // 
            // comboBox3
            // 
            comboBox3.DropDownStyle = ComboBoxStyle.DropDown;
            comboBox3.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            comboBox3.FormattingEnabled = true;
            comboBox3.Location = new System.Drawing.Point(800, 140);
            comboBox3.Name = "comboBox3";
            comboBox3.Size = new System.Drawing.Size(120, 23);
            comboBox3.TabIndex = 24;
            comboBox3.Visible = false;
            comboBox3.TextChanged += new System.EventHandler(this.comboBox3_TextChanged);
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(this.label5);
            panel1.Controls.Add(this.comboBox1);
            panel1.Controls.Add(this.label13);
            panel1.Controls.Add(this.SCodeT);
            panel1.Controls.Add(this.label15);
            panel1.Controls.Add(this.textBox3);
            panel1.Controls.Add(this.label6);
            panel1.Controls.Add(this.AtuT);
            panel1.Controls.Add(this.label7);
            panel1.Controls.Add(this.BuiT);
            panel1.Controls.Add(this.checkBox1);
            panel1.Controls.Add(this.label8);
            panel1.Controls.Add(this.textBox9);
            panel1.Controls.Add(this.label19);
            panel1.Controls.Add(this.textBox11);
            panel1.Controls.Add(this.label20);
            panel1.Controls.Add(this.textBox12);
            panel1.Controls.Add(this.label9);
            panel1.Controls.Add(this.AisyouT);
            panel1.Controls.Add(this.label30);
            panel1.Controls.Add(this.SkajyuT);
            panel1.Controls.Add(this.groupBox4);
            panel1.Controls.Add(this.groupBox2);
            panel1.Controls.Add(this.OSgroup);
            panel1.Controls.Add(this.label16);
            panel1.Controls.Add(this.label_ID);
            panel1.Controls.Add(this.groupBox1);
            panel1.Controls.Add(this.comboBox3);
            panel1.Location = new System.Drawing.Point(0, 25);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1200, 178);
            panel1.TabIndex = 0;
            // 
            // HintLabel1
            // 
            HintLabel1.AutoSize = true;
            HintLabel1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            HintLabel1.ForeColor = System.Drawing.Color.Green;
            HintLabel1.Location = new System.Drawing.Point(8, 16);
            HintLabel1.Name = "HintLabel1";
            HintLabel1.Size = new System.Drawing.Size(0, 15);
            HintLabel1.TabIndex = 91;
            // 
            // HintLabel2
            // 
            HintLabel2.AutoSize = true;
            HintLabel2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            HintLabel2.ForeColor = System.Drawing.Color.Green;
            HintLabel2.Location = new System.Drawing.Point(8, 34);
            HintLabel2.Name = "HintLabel2";
            HintLabel2.Size = new System.Drawing.Size(0, 15);
            HintLabel2.TabIndex = 92;
            // 
            // HintLabel3
            // 
            HintLabel3.AutoSize = true;
            HintLabel3.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            HintLabel3.ForeColor = System.Drawing.Color.Green;
            HintLabel3.Location = new System.Drawing.Point(8, 52);
            HintLabel3.Name = "HintLabel3";
            HintLabel3.Size = new System.Drawing.Size(0, 15);
            HintLabel3.TabIndex = 93;
            // 
            // groupBox3
            // 
            groupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBox3.Controls.Add(this.HintLabel3);
            groupBox3.Controls.Add(this.HintLabel2);
            groupBox3.Controls.Add(this.HintLabel1);
            groupBox3.Location = new System.Drawing.Point(4, 205);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(1192, 72);
            groupBox3.TabIndex = 30;
            groupBox3.TabStop = false;
            groupBox3.Text = "ヒント";
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = true;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Warifu,
            this.OEMWARIFU,
            this.MChk,
            this.JATU,
            this.Haba,
            this.Nagasa,
            this.Meji,
            this.JSu,
            this.Haikin,
            this.B_L1,
            this.B_L2,
            this.Y_L1,
            this.Y_L2,
            this.A_L1,
            this.A_L2,
            this.Shiten,
            this.Haba2,
            this.Column15,
            this.Column16,
            this.Column17,
            this.Column18,
            this.Tokushu,
            this.Z_L1,
            this.Z_W1,
            this.Z_L2,
            this.Z_W2,
            this.KType1,
            this.KType2,
            this.KType3,
            this.KType4,
            this.D_Kei1,
            this.D_Kei2,
            this.D_Kei3,
            this.D_L1,
            this.D_L2,
            this.D_L3,
            this.D_W1,
            this.D_W2,
            this.D_W3});
            dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            dataGridView1.Location = new System.Drawing.Point(4, 281);
            dataGridView1.MultiSelect = true;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersWidth = 24;
            dataGridView1.RowTemplate.Height = 21;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new System.Drawing.Size(898, 421);
            dataGridView1.TabIndex = 25;
            dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            dataGridView1.DoubleClick += new System.EventHandler(this.dataGridView1_DoubleClick);
            dataGridView1.Enter += new System.EventHandler(this.dataGridView1_Enter);
            dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            // 
            // Column1
            // 
            Column1.DataPropertyName = "GYONO_MC8";
            Column1.HeaderText = "No";
            Column1.Name = "Column1";
            Column1.ReadOnly = true;
            Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            Column1.Width = 40;
            // 
            // Warifu
            // 
            Warifu.DataPropertyName = "WARIFU_MC8";
            Warifu.HeaderText = "割符";
            Warifu.Name = "Warifu";
            Warifu.ReadOnly = true;
            Warifu.SortMode = DataGridViewColumnSortMode.NotSortable;
            Warifu.Width = 70;
            // 
            // OEMWARIFU
            // 
            OEMWARIFU.DataPropertyName = "OEMWARIFU_MC8";
            OEMWARIFU.HeaderText = "OEM割符";
            OEMWARIFU.Name = "OEMWARIFU";
            OEMWARIFU.ReadOnly = true;
            OEMWARIFU.SortMode = DataGridViewColumnSortMode.NotSortable;
            OEMWARIFU.Width = 80;
            // 
            // MChk
            // 
            MChk.DataPropertyName = "MCHK_MC8";
            MChk.HeaderText = "ﾁｪｯｸ";
            MChk.Name = "MChk";
            MChk.ReadOnly = true;
            MChk.SortMode = DataGridViewColumnSortMode.NotSortable;
            MChk.Width = 45;
            // 
            // JATU
            // 
            JATU.DataPropertyName = "ATSU_MC8";
            JATU.HeaderText = "厚";
            JATU.Name = "JATU";
            JATU.ReadOnly = true;
            JATU.SortMode = DataGridViewColumnSortMode.NotSortable;
            JATU.Width = 45;
            // 
            // Haba
            // 
            Haba.DataPropertyName = "HABA_MC8";
            Haba.HeaderText = "巾";
            Haba.Name = "Haba";
            Haba.ReadOnly = true;
            Haba.SortMode = DataGridViewColumnSortMode.NotSortable;
            Haba.Width = 50;
            // 
            // Nagasa
            // 
            Nagasa.DataPropertyName = "NAGASA_MC8";
            Nagasa.HeaderText = "長さ";
            Nagasa.Name = "Nagasa";
            Nagasa.ReadOnly = true;
            Nagasa.SortMode = DataGridViewColumnSortMode.NotSortable;
            Nagasa.Width = 55;
            // 
            // Meji
            // 
            Meji.DataPropertyName = "MEJI_MC8";
            Meji.HeaderText = "目地";
            Meji.Name = "Meji";
            Meji.ReadOnly = true;
            Meji.SortMode = DataGridViewColumnSortMode.NotSortable;
            Meji.Width = 50;
            // 
            // JSu
            // 
            JSu.DataPropertyName = "JSU_MC8";
            JSu.HeaderText = "数量";
            JSu.Name = "JSu";
            JSu.ReadOnly = true;
            JSu.SortMode = DataGridViewColumnSortMode.NotSortable;
            JSu.Width = 45;
            // 
            // Haikin
            // 
            Haikin.DataPropertyName = "HAIKIN_MC8";
            Haikin.HeaderText = "配筋";
            Haikin.Name = "Haikin";
            Haikin.ReadOnly = true;
            Haikin.SortMode = DataGridViewColumnSortMode.NotSortable;
            Haikin.Width = 45;
            // 
            // B_L1
            // 
            B_L1.DataPropertyName = "BKIJUN_MC8";
            B_L1.HeaderText = "B基準";
            B_L1.Name = "B_L1";
            B_L1.ReadOnly = true;
            B_L1.SortMode = DataGridViewColumnSortMode.NotSortable;
            B_L1.Width = 55;
            // 
            // B_L2
            // 
            B_L2.DataPropertyName = "BKAHEN_MC8";
            B_L2.HeaderText = "B可変";
            B_L2.Name = "B_L2";
            B_L2.ReadOnly = true;
            B_L2.SortMode = DataGridViewColumnSortMode.NotSortable;
            B_L2.Width = 55;
            // 
            // Y_L1
            // 
            Y_L1.DataPropertyName = "YKIJUN_MC8";
            Y_L1.HeaderText = "横基準";
            Y_L1.Name = "Y_L1";
            Y_L1.ReadOnly = true;
            Y_L1.SortMode = DataGridViewColumnSortMode.NotSortable;
            Y_L1.Width = 55;
            // 
            // Y_L2
            // 
            Y_L2.DataPropertyName = "YKAHEN_MC8";
            Y_L2.HeaderText = "横可変";
            Y_L2.Name = "Y_L2";
            Y_L2.ReadOnly = true;
            Y_L2.SortMode = DataGridViewColumnSortMode.NotSortable;
            Y_L2.Width = 55;
            // 
            // A_L1
            // 
            A_L1.DataPropertyName = "AKIJUN_MC8";
            A_L1.HeaderText = "ｱﾝｶｰ基準";
            A_L1.Name = "A_L1";
            A_L1.ReadOnly = true;
            A_L1.SortMode = DataGridViewColumnSortMode.NotSortable;
            A_L1.Width = 65;
            // 
            // A_L2
            // 
            A_L2.DataPropertyName = "AKAHEN_MC8";
            A_L2.HeaderText = "ｱﾝｶｰ可変";
            A_L2.Name = "A_L2";
            A_L2.ReadOnly = true;
            A_L2.SortMode = DataGridViewColumnSortMode.NotSortable;
            A_L2.Width = 65;
            // 
            // Shiten
            // 
            Shiten.DataPropertyName = "SHITEN_MC8";
            Shiten.HeaderText = "支点";
            Shiten.Name = "Shiten";
            Shiten.ReadOnly = true;
            Shiten.SortMode = DataGridViewColumnSortMode.NotSortable;
            Shiten.Width = 50;
            // 
            // Haba2
            // 
            Haba2.DataPropertyName = "HABA2_MC8";
            Haba2.HeaderText = "巾②";
            Haba2.Name = "Haba2";
            Haba2.ReadOnly = true;
            Haba2.SortMode = DataGridViewColumnSortMode.NotSortable;
            Haba2.Width = 50;
            // 
            // Column15
            // 
            Column15.HeaderText = "Column15";
            Column15.Name = "Column15";
            Column15.ReadOnly = true;
            Column15.SortMode = DataGridViewColumnSortMode.NotSortable;
            Column15.Width = 50;
            // 
            // Column16
            // 
            Column16.HeaderText = "Column16";
            Column16.Name = "Column16";
            Column16.ReadOnly = true;
            Column16.SortMode = DataGridViewColumnSortMode.NotSortable;
            Column16.Width = 50;
            // 
            // Column17
            // 
            Column17.HeaderText = "Column17";
            Column17.Name = "Column17";
            Column17.ReadOnly = true;
            Column17.SortMode = DataGridViewColumnSortMode.NotSortable;
            Column17.Width = 50;
            // 
            // Column18
            // 
            Column18.HeaderText = "Column18";
            Column18.Name = "Column18";
            Column18.ReadOnly = true;
            Column18.SortMode = DataGridViewColumnSortMode.NotSortable;
            Column18.Width = 50;
            // 
            // Tokushu
            // 
            Tokushu.DataPropertyName = "TOKUSHU_MC8";
            Tokushu.HeaderText = "特殊";
            Tokushu.Name = "Tokushu";
            Tokushu.ReadOnly = true;
            Tokushu.SortMode = DataGridViewColumnSortMode.NotSortable;
            Tokushu.Width = 45;
            // 
            // Z_L1
            // 
            Z_L1.DataPropertyName = "ZABORILKJN_MC8";
            Z_L1.HeaderText = "ｻﾞﾎﾞﾘL1";
            Z_L1.Name = "Z_L1";
            Z_L1.ReadOnly = true;
            Z_L1.SortMode = DataGridViewColumnSortMode.NotSortable;
            Z_L1.Width = 60;
            // 
            // Z_W1
            // 
            Z_W1.DataPropertyName = "ZABORIW1_MC8";
            Z_W1.HeaderText = "ｻﾞﾎﾞﾘW1";
            Z_W1.Name = "Z_W1";
            Z_W1.ReadOnly = true;
            Z_W1.SortMode = DataGridViewColumnSortMode.NotSortable;
            Z_W1.Width = 60;
            // 
            // Z_L2
            // 
            Z_L2.DataPropertyName = "ZABORILKHN_MC8";
            Z_L2.HeaderText = "ｻﾞﾎﾞﾘL2";
            Z_L2.Name = "Z_L2";
            Z_L2.ReadOnly = true;
            Z_L2.SortMode = DataGridViewColumnSortMode.NotSortable;
            Z_L2.Width = 60;
            // 
            // Z_W2
            // 
            Z_W2.DataPropertyName = "ZABORIW2_MC8";
            Z_W2.HeaderText = "ｻﾞﾎﾞﾘW2";
            Z_W2.Name = "Z_W2";
            Z_W2.ReadOnly = true;
            Z_W2.SortMode = DataGridViewColumnSortMode.NotSortable;
            Z_W2.Width = 60;
            // 
            // KType1
            // 
            KType1.DataPropertyName = "KRIKTYP1_MC8";
            KType1.HeaderText = "切欠ﾀｲﾌﾟ①";
            KType1.Name = "KType1";
            KType1.ReadOnly = true;
            KType1.SortMode = DataGridViewColumnSortMode.NotSortable;
            KType1.Width = 70;
            // 
            // KType2
            // 
            KType2.DataPropertyName = "KRIKTYP2_MC8";
            KType2.HeaderText = "切欠ﾀｲﾌﾟ②";
            KType2.Name = "KType2";
            KType2.ReadOnly = true;
            KType2.SortMode = DataGridViewColumnSortMode.NotSortable;
            KType2.Width = 70;
            // 
            // KType3
            // 
            KType3.DataPropertyName = "KRIKTYP3_MC8";
            KType3.HeaderText = "切欠ﾀｲﾌﾟ③";
            KType3.Name = "KType3";
            KType3.ReadOnly = true;
            KType3.SortMode = DataGridViewColumnSortMode.NotSortable;
            KType3.Width = 70;
            // 
            // KType4
            // 
            KType4.DataPropertyName = "KRIKTYP4_MC8";
            KType4.HeaderText = "切欠ﾀｲﾌﾟ④";
            KType4.Name = "KType4";
            KType4.ReadOnly = true;
            KType4.SortMode = DataGridViewColumnSortMode.NotSortable;
            KType4.Width = 70;
            // 
            // D_Kei1
            // 
            D_Kei1.DataPropertyName = "DRENKEI1_MC8";
            D_Kei1.HeaderText = "ﾄﾞﾚﾝ径①";
            D_Kei1.Name = "D_Kei1";
            D_Kei1.ReadOnly = true;
            D_Kei1.SortMode = DataGridViewColumnSortMode.NotSortable;
            D_Kei1.Width = 60;
            // 
            // D_Kei2
            // 
            D_Kei2.DataPropertyName = "DRENKEI2_MC8";
            D_Kei2.HeaderText = "ﾄﾞﾚﾝ径②";
            D_Kei2.Name = "D_Kei2";
            D_Kei2.ReadOnly = true;
            D_Kei2.SortMode = DataGridViewColumnSortMode.NotSortable;
            D_Kei2.Width = 60;
            // 
            // D_Kei3
            // 
            D_Kei3.DataPropertyName = "DRENKEI3_MC8";
            D_Kei3.HeaderText = "ﾄﾞﾚﾝ径③";
            D_Kei3.Name = "D_Kei3";
            D_Kei3.ReadOnly = true;
            D_Kei3.SortMode = DataGridViewColumnSortMode.NotSortable;
            D_Kei3.Width = 60;
            // 
            // D_L1
            // 
            D_L1.DataPropertyName = "DRENLICHI1_MC8";
            D_L1.HeaderText = "ﾄﾞﾚﾝL①";
            D_L1.Name = "D_L1";
            D_L1.ReadOnly = true;
            D_L1.SortMode = DataGridViewColumnSortMode.NotSortable;
            D_L1.Width = 60;
            // 
            // D_L2
            // 
            D_L2.DataPropertyName = "DRENLICHI2_MC8";
            D_L2.HeaderText = "ﾄﾞﾚﾝL②";
            D_L2.Name = "D_L2";
            D_L2.ReadOnly = true;
            D_L2.SortMode = DataGridViewColumnSortMode.NotSortable;
            D_L2.Width = 60;
            // 
            // D_L3
            // 
            D_L3.DataPropertyName = "DRENLICHI3_MC8";
            D_L3.HeaderText = "ﾄﾞﾚﾝL③";
            D_L3.Name = "D_L3";
            D_L3.ReadOnly = true;
            D_L3.SortMode = DataGridViewColumnSortMode.NotSortable;
            D_L3.Width = 60;
            // 
            // D_W1
            // 
            D_W1.DataPropertyName = "DRENWICHI1_MC8";
            D_W1.HeaderText = "ﾄﾞﾚﾝW①";
            D_W1.Name = "D_W1";
            D_W1.ReadOnly = true;
            D_W1.SortMode = DataGridViewColumnSortMode.NotSortable;
            D_W1.Width = 60;
            // 
            // D_W2
            // 
            D_W2.DataPropertyName = "DRENWICHI2_MC8";
            D_W2.HeaderText = "ﾄﾞﾚﾝW②";
            D_W2.Name = "D_W2";
            D_W2.ReadOnly = true;
            D_W2.SortMode = DataGridViewColumnSortMode.NotSortable;
            D_W2.Width = 60;
            // 
            // D_W3
            // 
            D_W3.DataPropertyName = "DRENWICHI3_MC8";
            D_W3.HeaderText = "ﾄﾞﾚﾝW③";
            D_W3.Name = "D_W3";
            D_W3.ReadOnly = true;
            D_W3.SortMode = DataGridViewColumnSortMode.NotSortable;
            D_W3.Width = 60;
            // 
            // pictureBox1
            // 
            pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            pictureBox1.Location = new System.Drawing.Point(4, 4);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(278, 200);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 50;
            pictureBox1.TabStop = false;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label10.ForeColor = System.Drawing.Color.Blue;
            label10.Location = new System.Drawing.Point(4, 210);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(0, 15);
            label10.TabIndex = 94;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label11.ForeColor = System.Drawing.Color.Blue;
            label11.Location = new System.Drawing.Point(4, 228);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(0, 15);
            label11.TabIndex = 95;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label12.ForeColor = System.Drawing.Color.Blue;
            label12.Location = new System.Drawing.Point(4, 246);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(0, 15);
            label12.TabIndex = 96;
            // 
            // pictureBox2
            // 
            pictureBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            pictureBox2.BorderStyle = BorderStyle.FixedSingle;
            pictureBox2.Location = new System.Drawing.Point(4, 266);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new System.Drawing.Size(278, 150);
            pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox2.TabIndex = 51;
            pictureBox2.TabStop = false;
            // 
            // panel2
            // 
            panel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            panel2.Controls.Add(this.pictureBox2);
            panel2.Controls.Add(this.label12);
            panel2.Controls.Add(this.label11);
            panel2.Controls.Add(this.label10);
            panel2.Controls.Add(this.pictureBox1);
            panel2.Location = new System.Drawing.Point(908, 281);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(288, 421);
            panel2.TabIndex = 31;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label17.Location = new System.Drawing.Point(8, 21);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(18, 15);
            label17.TabIndex = 97;
            label17.Text = "巾";
            // 
            // HabaTxBox
            // 
            HabaTxBox.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            HabaTxBox.ImeMode = ImeMode.Off;
            HabaTxBox.Location = new System.Drawing.Point(32, 18);
            HabaTxBox.Name = "HabaTxBox";
            HabaTxBox.Size = new System.Drawing.Size(60, 22);
            HabaTxBox.TabIndex = 46;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label21.Location = new System.Drawing.Point(98, 21);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(33, 15);
            label21.TabIndex = 98;
            label21.Text = "長さ";
            // 
            // NagaTxBox
            // 
            NagaTxBox.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            NagaTxBox.ImeMode = ImeMode.Off;
            NagaTxBox.Location = new System.Drawing.Point(138, 18);
            NagaTxBox.Name = "NagaTxBox";
            NagaTxBox.Size = new System.Drawing.Size(60, 22);
            NagaTxBox.TabIndex = 47;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label3.Location = new System.Drawing.Point(204, 21);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(33, 15);
            label3.TabIndex = 99;
            label3.Text = "目地";
            // 
            // MejiBox
            // 
            MejiBox.Enabled = false;
            MejiBox.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            MejiBox.ImeMode = ImeMode.Off;
            MejiBox.Location = new System.Drawing.Point(244, 18);
            MejiBox.Name = "MejiBox";
            MejiBox.Size = new System.Drawing.Size(60, 22);
            MejiBox.TabIndex = 48;
            // 
            // button1
            // 
            button1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            button1.Location = new System.Drawing.Point(314, 14);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(96, 28);
            button1.TabIndex = 49;
            button1.Text = "ＯＮ";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox6
            // 
            groupBox6.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            groupBox6.Controls.Add(this.button1);
            groupBox6.Controls.Add(this.MejiBox);
            groupBox6.Controls.Add(this.label3);
            groupBox6.Controls.Add(this.NagaTxBox);
            groupBox6.Controls.Add(this.label21);
            groupBox6.Controls.Add(this.HabaTxBox);
            groupBox6.Controls.Add(this.label17);
            groupBox6.Location = new System.Drawing.Point(4, 706);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new System.Drawing.Size(420, 50);
            groupBox6.TabIndex = 32;
            groupBox6.TabStop = false;
            groupBox6.Text = "絞込み";
            // 
            // radioButton3
            // 
            radioButton3.AutoSize = true;
            radioButton3.Location = new System.Drawing.Point(12, 22);
            radioButton3.Name = "radioButton3";
            radioButton3.Size = new System.Drawing.Size(59, 16);
            radioButton3.TabIndex = 44;
            radioButton3.Text = "非表示";
            radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton4
            // 
            radioButton4.AutoSize = true;
            radioButton4.Checked = true;
            radioButton4.Location = new System.Drawing.Point(86, 22);
            radioButton4.Name = "radioButton4";
            radioButton4.Size = new System.Drawing.Size(47, 16);
            radioButton4.TabIndex = 45;
            radioButton4.TabStop = true;
            radioButton4.Text = "表示";
            radioButton4.UseVisualStyleBackColor = true;
            radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // 
            // Header
            // 
            Header.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Header.Controls.Add(this.radioButton4);
            Header.Controls.Add(this.radioButton3);
            Header.Location = new System.Drawing.Point(430, 706);
            Header.Name = "Header";
            Header.Size = new System.Drawing.Size(160, 50);
            Header.TabIndex = 33;
            Header.TabStop = false;
            Header.Text = "図";
            // 
            // NewBtn
            // 
            NewBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            NewBtn.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            NewBtn.Location = new System.Drawing.Point(600, 716);
            NewBtn.Name = "NewBtn";
            NewBtn.Size = new System.Drawing.Size(100, 34);
            NewBtn.TabIndex = 34;
            NewBtn.Text = "行追加";
            NewBtn.UseVisualStyleBackColor = true;
            NewBtn.Click += new System.EventHandler(this.NewBtn_Click);
            // 
            // Slabel
            // 
            Slabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Slabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            Slabel.Location = new System.Drawing.Point(710, 726);
            Slabel.Name = "Slabel";
            Slabel.Size = new System.Drawing.Size(60, 15);
            Slabel.TabIndex = 100;
            // 
            // OkB
            // 
            OkB.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            OkB.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            OkB.Location = new System.Drawing.Point(984, 716);
            OkB.Name = "OkB";
            OkB.Size = new System.Drawing.Size(100, 34);
            OkB.TabIndex = 35;
            OkB.Text = "確定";
            OkB.UseVisualStyleBackColor = true;
            OkB.Click += new System.EventHandler(this.OkB_Click);
            // 
            // button4
            // 
            button4.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button4.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            button4.Location = new System.Drawing.Point(1094, 716);
            button4.Name = "button4";
            button4.Size = new System.Drawing.Size(100, 34);
            button4.TabIndex = 36;
            button4.Text = "閉じる";
            button4.UseVisualStyleBackColor = true;
            button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // Form200
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.OkB);
            this.Controls.Add(this.Slabel);
            this.Controls.Add(this.NewBtn);
            this.Controls.Add(this.Header);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.KeyPreview = true;
            this.Name = "Form200";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "部位明細";
            this.Load += new System.EventHandler(this.Form200_Load);
            this.Shown += new System.EventHandler(this.Form200_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form200_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form200_KeyPress);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            contextMenuStrip1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            OSgroup.ResumeLayout(false);
            OSgroup.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            Header.ResumeLayout(false);
            Header.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
