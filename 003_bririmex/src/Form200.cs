/*
 * Edits one "Bui" entry of the shared `data.Buken` record, with the entry's detail rows shown in
 * dataGridView1. Select_ID has to run before the form loads, because it sets the kind (itype) and
 * the edit flag (iedit) that Form200_Load reads. For a new entry, Select_ID also creates a work
 * entry with a fresh ID. Form200_Load shows or hides menus, grid columns and combo items depending
 * on itype and the numeric value of data.Buken.AllSend, then binds the product combos in
 * Data_init. When editing, it copies the selected entry into the controls through Bui_Set, which
 * fills the grid through Dtl_Set. Key handlers turn Enter into focus moves and Esc into a save
 * prompt, and comboBox1_Enter records field values and shows input hints for the focused control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using mtool;

namespace bririmex
{
    public partial class Form200 : Form
    {

        public Form010 pointer; // Form010クラスのポインターを受けるフィールドを宣言。
        public Form001 pointer2; // Form001クラスのポインターを受けるフィールドを宣言。

        private ToolStrip toolStrip1;
        private ToolStripDropDownButton toolStripDropDownButton2;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripDropDownButton toolStripDropDownButton3;
        private ToolStripMenuItem Anahole;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem Copy;
        private ToolStripMenuItem Del;
        private Panel panel2;
        private Panel panel1;
        private Label label_ID;
        private Label label16;
        private GroupBox groupBox1;
        private Label label2;
        private Label label1;
        private GroupBox groupBox3;
        private Label HintLabel1;
        private Label HintLabel2;
        private ComboBox SCodeT;
        private CheckBox checkBox1;
        private TextBox textBox12;
        private Label label20;
        private TextBox textBox11;
        private Label label19;
        private TextBox textBox9;
        private Label label8;
        private Label label7;
        private ComboBox AtuT;
        private Label label6;
        private Label label5;
        private ComboBox comboBox1;
        private TextBox AisyouT;
        private Label label9;
        private Label label13;
        private Label label15;
        private TextBox textBox3;
        private GroupBox groupBox4;
        private TextBox textBox22;
        private Label label26;
        private ComboBox comboBox20;
        private Label label25;
        private ComboBox comboBox19;
        private Label label23;
        private ComboBox comboBox21;
        private Label label22;
        private ComboBox comboBox18;
        private Label label24;
        private DateTimePicker dateTimePicker13;
        private Label label18;
        private Label label14;
        private TextBox textBox23;
        private Label label29;
        private Label label30;
        private ComboBox SkajyuT;
        private Label HintLabel3;
        private Button button4;
        private Button OkB;
        private ToolStripMenuItem ToolStripMenuItem;
        private DateTimePicker dateTimePicker14;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem LCopy;
        private ToolStripMenuItem LPaste;
        private ToolStripMenuItem LDelete;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private Label label11;
        private Label label10;
        private Label label12;
        private ComboBox comboBox3;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private GroupBox OSgroup;
        private RadioButton OS3B;
        private RadioButton OS2B;
        private RadioButton StdB;
        private RadioButton OS1B;
        private ToolStripDropDownButton toolStripDropDownButton4;
        private Button NewBtn;
        private ToolStripMenuItem LAdd;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem Pdf2Txt;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem Dbset;
        private GroupBox groupBox6;
        private Button button1;
        private Label label21;
        private Label label17;
        private TextBox NagaTxBox;
        private TextBox HabaTxBox;
        private Label Slabel;
        private ToolStripMenuItem WarifuChg;
        public TextBox BuiT;
        private GroupBox Header;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private TextBox ShouhinNoT;
        private Label ShouhinNoL;
        private ToolStripMenuItem IniItem;
        private Label label27;
        private GroupBox groupBox2;
        private Label Goukeisu;
        private Label label4;
        private Label GoukeiM3;
        private Label label31;
        private Label label3;
        private TextBox MejiBox;
        private ToolStripMenuItem Import;
        private ToolStripMenuItem Unlock;
        public DataGridView dataGridView1;
        private ToolStripMenuItem CutMenuItem;
        private ToolStripMenuItem ｌToolStripMenuItem;
        private ToolStripMenuItem ｒToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem 無しToolStripMenuItem;
        private Label label28;
        private ComboBox comboBox2;
        private TextBox BinkT;
        private Label BinkL;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem Edit;
        private ToolStripMenuItem MejiUnlock;
        private ToolStripMenuItem MejiChangeItem;
        private ToolStripMenuItem MejiReverceItem;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Warifu;
        private DataGridViewTextBoxColumn OEMWARIFU;
        private DataGridViewTextBoxColumn MChk;
        private DataGridViewTextBoxColumn JATU;
        private DataGridViewTextBoxColumn Haba;
        private DataGridViewTextBoxColumn Nagasa;
        private DataGridViewTextBoxColumn Meji;
        private DataGridViewTextBoxColumn JSu;
        private DataGridViewTextBoxColumn Haikin;
        private DataGridViewTextBoxColumn B_L1;
        private DataGridViewTextBoxColumn B_L2;
        private DataGridViewTextBoxColumn Y_L1;
        private DataGridViewTextBoxColumn Y_L2;
        private DataGridViewTextBoxColumn A_L1;
        private DataGridViewTextBoxColumn A_L2;
        private DataGridViewTextBoxColumn Shiten;
        private DataGridViewTextBoxColumn Haba2;
        private DataGridViewTextBoxColumn Column15;
        private DataGridViewTextBoxColumn Column16;
        private DataGridViewTextBoxColumn Column17;
        private DataGridViewTextBoxColumn Column18;
        private DataGridViewTextBoxColumn Tokushu;
        private DataGridViewTextBoxColumn Z_L1;
        private DataGridViewTextBoxColumn Z_W1;
        private DataGridViewTextBoxColumn Z_L2;
        private DataGridViewTextBoxColumn Z_W2;
        private DataGridViewTextBoxColumn KType1;
        private DataGridViewTextBoxColumn KType2;
        private DataGridViewTextBoxColumn KType3;
        private DataGridViewTextBoxColumn KType4;
        private DataGridViewTextBoxColumn D_Kei1;
        private DataGridViewTextBoxColumn D_Kei2;
        private DataGridViewTextBoxColumn D_Kei3;
        private DataGridViewTextBoxColumn D_L1;
        private DataGridViewTextBoxColumn D_L2;
        private DataGridViewTextBoxColumn D_L3;
        private DataGridViewTextBoxColumn D_W1;
        private DataGridViewTextBoxColumn D_W2;
        private DataGridViewTextBoxColumn D_W3;
        private ToolStripMenuItem ImportSet_Item;
        private ToolStripSeparator toolStripSeparator7;


        /// <summary>
        /// Kind passed to Select_ID; Form200_Load and Data_init treat 0 and 4 as the editable
        /// kinds, and every other value locks most header fields.
        /// </summary>
        private int itype = 0;
        /// <summary>
        /// Set to 1 by Select_ID when it gets a non-empty id, which makes Form200_Load load the
        /// selected entry; it stays 0 for a new entry.
        /// </summary>
        private int iedit = 0;
        /// <summary>
        /// When 1, Bui_Set passes the values of the width and length text boxes to Dtl_Set as row
        /// filters.
        /// </summary>
        private int iFileter = 0;

        /// <summary>
        /// Receives the focused control's Tag, parsed as an integer, in comboBox1_Enter.
        /// </summary>
        private int iFocus = 0;
        /// <summary>
        /// Set to 1 by Bui_Set once an existing entry's values have been copied into the controls.
        /// </summary>
        private int iDTLSet = 0;



        /// <summary>
        /// Snapshots of the header field values, taken in comboBox1_Enter at the moment a control
        /// gains focus.
        /// </summary>
        private string swarifu = "";
        private string JAtsu = "";

        private string ToriTakasa = "";
        private string Kajyu1 = "";
        private string Kajyu2 = "";
        private string Kajyu3 = "";

        private int iPStd = 0;
        public int InData = 0;

        private IContainer components = null;

        /// <summary>
        /// Only builds the controls; itype and iedit get their values from Select_ID, which has to
        /// be called before the form is shown so that Form200_Load sees them.
        /// </summary>
        public Form200()
        {
            InitializeComponent();      
        }

        /// <summary>
        /// The id value itself is not stored, only whether it is empty. So when editing, the entry
        /// shown is whichever one data.Bui.SelectNo already points to. For a new entry, the
        /// generated ID becomes both the work entry's key and the label text, and SelectNo is set
        /// to 0. The method always returns true.
        /// </summary>
        public bool Select_ID(int i, string id)  // i種類　id　もしあれば
        {
            itype = i;
            if (id != "") iedit = 1 ;else
            {
                String pW;
                pW = msystem.BRIRIMEX_ID( 0,0);
                data.Bui_NewWork(itype.ToString(), pW);
                label_ID.Text = pW;
                data.Bui.SelectNo = 0;
            }
            return true;
        }


        private void Form200_Load(object sender, EventArgs e)
        {
            label10.Text = "";
            label11.Text = "";
            label12.Text = "";

            // Only kinds 0 and 4 keep toolStripDropDownButton1 and the groupBox6 filter area.
            if (itype != 0 && itype != 4)
            {
                toolStripDropDownButton1.Enabled = false;
                groupBox6.Visible = false;
            }

            if (itype != 0)
            {
                comboBox18.Enabled = false;
            }

            // The OS radio group and the sort checkbox can be changed only on a new entry of kind
            // 0.
            if (itype == 0 && iedit == 0)
            {
                OSgroup.Enabled = true;
                checkBox1.Enabled = true;
            }

            // An AllSend value of at most 1 exposes the unlock and import menus. Anahole also
            // needs AllClionChk or AnaHole_Chk to be true, and KojoC must not be "26", before it
            // becomes enabled.
            if (msystem.IsNumeric(data.Buken.AllSend) <=1 )
            {
                toolStripDropDownButton3.Visible = true;
                Unlock.Enabled = true;
                MejiUnlock.Enabled = true;
                Import.Enabled = true;
                ImportSet_Item.Enabled = true;

                Anahole.Visible = true;
                if (msystem.AllClionChk() || msystem.AnaHole_Chk())
                {
                    if (data.Buken.KojoC != "26")
                    {
                        Anahole.Enabled = true;
                    }
                }
                   
            }

            // A value of exactly 1 meets both this test and the previous one. AllSend values 12 to
            // 17 choose toolStripDropDownButton4's image and label, and any other value keeps the
            // designer's image and text.
            if (msystem.AllClionChk() && msystem.IsNumeric(data.Buken.AllSend) >= 1)
            {
                toolStripDropDownButton1.Visible = false;
                toolStripDropDownButton4.Visible = true;
                OSgroup.Enabled = false;
                SkajyuT.Enabled = true;

                if (msystem.IsNumeric(data.Buken.AllSend) == 12)
                {
                    toolStripDropDownButton4.Image = Properties.Resources.qualalin;
                    toolStripDropDownButton4.Text = "甲社";
                }
                else if (msystem.IsNumeric(data.Buken.AllSend) == 13)
                {
                    toolStripDropDownButton4.Image = Properties.Resources.melbetec;
                    toolStripDropDownButton4.Text = "乙社";
                }
                else if (msystem.IsNumeric(data.Buken.AllSend) == 14)
                {
                    toolStripDropDownButton4.Image = Properties.Resources.selrozo;
                    toolStripDropDownButton4.Text = "丙社";
                }
                else if (msystem.IsNumeric(data.Buken.AllSend) == 15)
                {
                    toolStripDropDownButton4.Image = Properties.Resources.tortemex;
                    toolStripDropDownButton4.Text = "丁社";
                }
                else if (msystem.IsNumeric(data.Buken.AllSend) == 16)
                {
                    toolStripDropDownButton4.Image = Properties.Resources.talvato;
                    toolStripDropDownButton4.Text = "戊社";
                }
                else if (msystem.IsNumeric(data.Buken.AllSend) == 17)
                {
                    toolStripDropDownButton4.Image = Properties.Resources.cel;
                    toolStripDropDownButton4.Text = "己社";
                }
   
            }
            else
            {
                comboBox2.Items.Remove("1T平");
                comboBox2.Items.Remove("2T平");
                comboBox2.Items.Remove("3T");
                comboBox2.Items.Remove("4T ｼ ｮｰﾄ");

                comboBox2.Items.Remove("1Tﾎｺ");
                comboBox2.Items.Remove("2Tﾎｺ");

                dataGridView1.Columns["OEMWARIFU"].Visible = false;
                dataGridView1.Columns["MChk"].Visible = false;

                dataGridView1.Columns["Tokushu"].Visible = false;
                dataGridView1.Columns["Z_L1"].Visible = false;
                dataGridView1.Columns["Z_L2"].Visible = false;
                dataGridView1.Columns["Z_W1"].Visible = false;
                dataGridView1.Columns["Z_W2"].Visible = false;
                dataGridView1.Columns["KType1"].Visible = false;
                dataGridView1.Columns["KType2"].Visible = false;
                dataGridView1.Columns["KType3"].Visible = false;
                dataGridView1.Columns["KType4"].Visible = false;
                dataGridView1.Columns["D_Kei1"].Visible = false;
                dataGridView1.Columns["D_Kei2"].Visible = false;

                ShouhinNoL.Visible = false;
                ShouhinNoT.Visible = false;

                BinkL.Visible = false;
                BinkT.Visible = false;
            }

          

            // KeyPreview lets the form's KeyPress and KeyDown handlers see Enter and Esc before
            // the focused control does. Data_init has to run before Bui_Set and the new-entry
            // defaults, because it binds the combos and sets defaults that those steps then
            // overwrite.
            this.KeyPreview = true;
            this.Data_init();
   
                // Editing an existing entry: load its values, maximize the form and put focus on
                // the grid. For kinds other than 0 and 4, the product name, product code and
                // condition fields are locked.
                if (iedit == 1)
                {
                    this.Bui_Set();
                        this.WindowState = FormWindowState.Maximized;
                        this.dataGridView1.Focus();
                    if (itype != 0 && itype != 4)
                    {
                        this.comboBox1.Enabled = false;
                        this.SCodeT.Enabled = false;
                        this.textBox3.Enabled = false;
                    }
            }
            
            else  //　新規
            {
                // New kind-0 entry when AllSend is above 1. Value 15 keeps the bound product and
                // sets the condition to "10". Every other value sets the guard-panel product, code
                // "1001", comboBox18 "2" and condition "12". "10" and "12" are the codes listed in
                // the tab-3 hint.
                if (itype == 0 && msystem.IsNumeric(data.Buken.AllSend) > 1 )  // ガードパネルDef
                {
                    if (msystem.IsNumeric(data.Buken.AllSend) != 15)
                    {
                        comboBox1.Text = "ｶﾞｰﾄﾞ ﾊﾟﾈﾙ";
                        SCodeT.Text = "1001";
                        comboBox18.Text = "2";
                    }

                    if (iedit == 0)
                    {       
                        if (msystem.IsNumeric(data.Buken.AllSend) == 15) textBox3.Text = "10";
                        else textBox3.Text = "12";
                    }
                    // Replaces Data_init's "V1001" with "FX001", the form the tab-5 hint asks for,
                    // and turns sorting off. For value 12, comboBox20 "03" is the three-sangi code
                    // in the tab-20 hint.
                    BuiT.Text = "FX001";
                    checkBox1.Checked = false;

                    SkajyuT.Enabled = true;
                    if (msystem.IsNumeric(data.Buken.AllSend) == 12)
                    {
                        comboBox20.Text = "03";
                      
                    }
                }                              
            }

        }

        /// <summary>
        /// Enter is marked handled here so it does nothing further; focus movement on Enter is done
        /// in Form200_KeyDown. Esc (27) asks whether to save: Yes runs OkB_Click, and No closes the
        /// form without saving.
        /// </summary>
        private void Form200_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }       
            if (e.KeyChar == 27)
            {
                if (MessageBox.Show("保存しますか？\n\n【はい】：保存して終了\n【いいえ】：保存せず終了", "保存の確認！",
                      MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    this.OkB_Click(sender, e);
                }
                else 
                {
                    this.Close();
                }   
            }
        }

        /// <summary>
        /// Enter on tab index 5 or 6 jumps straight to textBox9 (mounting height). Tab index 25
        /// keeps focus where it is. Anywhere else, Enter moves to the next tab stop, Shift+Enter
        /// moves back, wrapping at the ends, and Ctrl+Enter does not move.
        /// </summary>
        private void Form200_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                switch (ActiveControl.TabIndex)
                {
                    case 5:
                    case 6:
                        this.textBox9.Focus();
                        break;
                    case 25:
                        break;
                    default:
                        if (!e.Control)
                            this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
                        break;
                }
          
            }
        }

        /// <summary>
        /// On Enter, shows the current kind and edit flag in a message box.
        /// </summary>
        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                MessageBox.Show("分類：" + this.itype.ToString() +"　　"+"編集：" + this.iedit.ToString());
            }
        }

        /// <summary>
        /// All three combos share one DataTable, so in one BindingContext they move together.
        /// Picking a name in comboBox1 moves SCodeT to that row's Code and comboBox3 to its image.
        /// The members are set before DataSource so the items display correctly when bound.
        /// </summary>
        private void Data_init()  // データセット
        {
            DataTable DBUilt;
            DBUilt = new DataTable();
            DBUilt = data.SeihinDataTable(itype.ToString(), null);

            this.comboBox1.ValueMember = "Code";
            this.comboBox1.DisplayMember = "Name2";
            SCodeT.ValueMember = "Code";
            SCodeT.DisplayMember = "Code";

            this.comboBox3.ValueMember = "Code";
            this.comboBox3.DisplayMember = "image";
            this.comboBox3.DataSource = DBUilt;
            this.comboBox1.DataSource = DBUilt;
            this.SCodeT.DataSource = DBUilt;

            HintLabel2.Text = "";
            HintLabel3.Text = "";

            // The default desired delivery date is 20 days after today.
            dateTimePicker13.Value = DateTime.Today.AddDays(20);
            // Kind 0: thickness 100, BuiT "V1001", sorting on. Kind 4: thickness 100, BuiT
            // "L1001", sorting on, comboBox20 off. Any other kind gets condition "02" and
            // thickness 50, 35 or 00 for kinds 1, 3 or 6, keeps the designer thickness otherwise,
            // and has its header and load fields locked with height 0.
            if (itype == 0)
            {
                AtuT.Text = "100";
                AtuT.Enabled = true;

                BuiT.Text = "V1001";
                checkBox1.Checked = true;
                if (itype == 0)
                {
                    comboBox19.Enabled = true;
                }
            }

            else if (itype == 4)
            {
                AtuT.Text = "100";
                AtuT.Enabled = true;

                BuiT.Text = "L1001";

                    checkBox1.Checked = true;
                if (itype == 4) comboBox20.Enabled = false; // 20200801

            }
            else  // 混用不可
            {
                textBox3.Text = "02";
                if (itype == 1 ) AtuT.Text = "50";
                if (itype == 3 ) AtuT.Text = "35";
                if (itype == 6 ) AtuT.Text = "00";

                textBox3.Enabled = false;
                AtuT.Enabled = false;
                checkBox1.Checked = false;
                checkBox1.Enabled = false;
                BuiT.Enabled = false;
                textBox9.Text = "0";
                textBox9.Enabled = false;

                textBox11.Enabled = false;
                textBox12.Enabled = false;
                textBox22.Enabled = false;
                textBox23.Enabled = false;
                if (itype == 6) comboBox20.Enabled = false;
            }            
        }

        /// <summary>
        /// Reads index SN = data.Bui.SelectNo from each of data.Bui's parallel arrays into the
        /// matching controls, so every array has to hold an element at that index.
        /// </summary>
        private void Bui_Set() // 部位内容設定
        {
            int SN = data.Bui.SelectNo;
            iDTLSet = 1;

            comboBox1.Text = data.Bui.SeihinMei[SN];
            SCodeT.Text = data.Bui.SeihinNo[SN];
            textBox3.Text = msystem.right_str(2, data.Bui.Bukenjyokn[SN],"0");
            AtuT.Text = data.Bui.MJatu[SN];
            label_ID.Text = data.Bui.MJuchuID[SN];
            AisyouT.Text = data.Bui.MAisyou[SN];
            // Only "1" checks the sort box; any other stored value clears it.
            if (data.Bui.MSort[SN] == "1") checkBox1.Checked = true; else checkBox1.Checked = false;

            BuiT.Text = data.Bui.MSWarifu[SN];
            textBox9.Text = data.Bui.ToriTakasa[SN];
            SkajyuT.Text = data.Bui.MSKajyuN[SN];
            textBox11.Text = data.Bui.MSeikajyuN[SN];
            textBox12.Text = data.Bui.MFukajyuN[SN];
            DateTime dt= msystem.Ndate_str(data.Bui.Kibonyubi[SN]);
            dateTimePicker13.Value = dt;

            // Pads the stored delivery time to four digits and writes it back before parsing. For
            // example, 930 becomes "0930", which parses to 09:30. Digits that do not form a valid
            // HHmm time make ParseExact throw FormatException.
            data.Bui.Nounyutime[SN] = string.Format("{0:D4}", (int)msystem.IsNumeric(data.Bui.Nounyutime[SN]));
            dateTimePicker14.Value = DateTime.ParseExact(data.Bui.Nounyutime[SN], "HHmm", null);

            // Maps the stored vehicle code to the combo text. Any code not listed keeps "大型ﾋﾗ",
            // and the tests are independent equality checks, so at most one of them matches. For
            // example, "211" gives "大型ｸﾚｰﾝ".
            string Wz = data.Bui.ShashuNo[SN];
            string Tw = "大型ﾋﾗ";  
            if (Wz == "104") Tw = "小型平";  
            if (Wz == "111") Tw = "大型平";   
            if (Wz == "120") Tw = "ﾄﾚｰﾗｰ平"; 
            if (Wz == "204") Tw = "小型ｸﾚｰﾝ";     
            if (Wz == "211") Tw = "大型ｸﾚｰﾝ";    
            if (Wz == "220") Tw = "ﾄﾚｰﾗｰｸﾚｰﾝ";    
            if (Wz == "101") Tw = "1T平";    
            if (Wz == "102") Tw = "2T平";    
            if (Wz == "103") Tw = "3T";    
            if (Wz == "141") Tw = "4T ｼ ｮｰﾄ";    
            if (Wz == "201") Tw = "1Tﾎｺ";    
            if (Wz == "202") Tw = "2Tﾎｺ";    
            BinkT.Text= data.Bui.Binku[SN];
            comboBox2.Text = Tw;
            comboBox18.Text = data.Bui.SojiNo[SN];
            comboBox19.Text = data.Bui.HantenNo[SN];
            // Joins Nioroshi and SangiNo into one combo text. For example, "1" and "2" give "12",
            // which matches the two-digit codes in the tab-20 hint.
            comboBox20.Text = data.Bui.Nioroshi[SN] + data.Bui.SangiNo[SN];
            comboBox21.Text = data.Bui.FukuorsiNo[SN];

            textBox22.Text = data.Bui.MType01[SN];
            textBox23.Text = data.Bui.MType02[SN];

            // Shouhinno 1, 2 or 3 selects OS1B, OS2B or OS3B, and 0 selects StdB. Any other number
            // leaves the radio buttons as they are.
            if (msystem.IsNumeric(data.Bui.Shouhinno[SN]) == 1) OS1B.Checked = true;
             else if (msystem.IsNumeric(data.Bui.Shouhinno[SN]) == 2)  OS2B.Checked = true;
              else if (msystem.IsNumeric(data.Bui.Shouhinno[SN]) == 3)  OS3B.Checked = true;
               else if (msystem.IsNumeric(data.Bui.Shouhinno[SN]) == 0)  StdB.Checked = true;

            ShouhinNoT.Text = data.Bui.Shouhinno[SN];

            String HHa;
            String NN;
            String Mji;
            HHa = "";
            NN = "";
            Mji = "";

            // The width box feeds Dtl_Set's haba argument and the length box feeds nagasa. A value
            // of 0 is passed as an empty string.
            if (iFileter == 1)
            {
                HHa = msystem.IsNumeric(NagaTxBox.Text).ToString();
                NN = msystem.IsNumeric(HabaTxBox.Text).ToString();
                Mji = MejiBox.Text.Trim();
                if (HHa == "0") HHa = "";
                if (NN == "0") NN = "";
            }

            Dtl_Set(data.Bui.MJuchuID[SN], NN, HHa);

            // The length check guards Substring. A BuiT starting with F, G, R, M or E enables
            // SkajyuT, and any other first letter leaves it as Form200_Load set it.
            if (BuiT.Text.Length > 0)
            {
                if ((BuiT.Text.Substring(0, 1) == "F") 
                 || (BuiT.Text.Substring(0, 1) == "G")
                 || (BuiT.Text.Substring(0, 1) == "R")
                 || (BuiT.Text.Substring(0, 1) == "M")
                 || (BuiT.Text.Substring(0, 1) == "E")) SkajyuT.Enabled = true;
            }
        }

        /// <summary>
        /// Loads the entry's detail rows, passing the width and length filters through to
        /// data.Dtl_Table. AutoGenerateColumns is turned off before Grid_Fill so that only the
        /// designer's columns appear. GokeiM3M2 and Bui_WorkLoad run before the two labels are
        /// read, so the labels show the totals for the rows just loaded.
        /// </summary>
        private void Dtl_Set(string sid,string haba,string nagasa) // DTL内容設定
        {
            DataTable DataTable;
            DataTable = new DataTable();
            DataTable = data.Dtl_Table(sid, haba, nagasa, null);

            this.dataGridView1.AutoGenerateColumns = false;
            Grid_Fill(DataTable);
            data.GokeiM3M2(0); // 総数量M3算出 m3と㎡数に　
            data.Bui_WorkLoad(data.Bui.SelectNo);

            Goukeisu.Text = data.Bui.KJGoukeisu[data.Bui.SelectNo];  // コードｺﾝﾎﾞの下　総枚数（合計枚数）
            GoukeiM3.Text = data.Bui.KJGoukeiM3[data.Bui.SelectNo];  // 総ｍ
        }

        /// <summary>
        /// Serves as a focus handler for whichever control is active, since it branches on
        /// ActiveControl.TabIndex. int.Parse requires that control's Tag to be an integer string.
        /// </summary>
        private void comboBox1_Enter(object sender, EventArgs e)
        {
            ToriTakasa = textBox9.Text;

            Control c = this.ActiveControl;
            if (c != null)
            {
                iFocus = int.Parse(this.ActiveControl.Tag.ToString());
            }

            // Runs comboBox1_Leave first, so any field changes it makes happen before the values
            // below are recorded.
            this.comboBox1_Leave(sender, e);


            swarifu = BuiT.Text;
            JAtsu = AtuT.Text;
            Kajyu1 = textBox11.Text;
            Kajyu2 = textBox12.Text;
            Kajyu3 = SkajyuT.Text;

            // Clears and recolours all three hint labels so hints from the previously focused
            // control do not stay on screen.
            HintLabel1.ForeColor = Color.Green;
            HintLabel2.ForeColor = Color.Green;
            HintLabel3.ForeColor = Color.Green;

            this.HintLabel1.Text = "";
            this.HintLabel2.Text = "";
            this.HintLabel3.Text = "";

            string SCT = "";
            string SCD4 = "";
            if (SCodeT.Text.Length > 0)
            {
                // The code is padded to four digits, for example "19" → "0019". A code that is not
                // numeric counts as 0.
                SCT = string.Format("{0:D4}", (int)msystem.IsNumeric(SCodeT.Text));
                // Formatting to D4 already gives four characters for codes up to 9999, so
                // Substring changes only longer numbers. For example, 12345 formats to "12345" and
                // is cut to "1234".
                SCD4 = SCT.Substring(0, 4);
            }


            // Product code 0019 forces sorting off and locks both BuiT and the sort checkbox.
            if (  SCD4 == "0019")
            {
                checkBox1.Checked = false;
                BuiT.Enabled = false;
                checkBox1.Enabled = false;

            }


            // Chooses hint text by the focused control's tab index. Indices not listed leave the
            // hints blank, and the empty catch ignores any exception raised while the hints are
            // set, for example when no control is active.
            try
            {
                switch (this.ActiveControl.TabIndex)
                {
                    case 1:
                        this.HintLabel1.Text = "製品を選択して下さい";
                        break;
                    case 2:
                        // This branch compares AllSend as the exact string "11", while the other
                        // branches use its numeric value.
                        if (data.Buken.AllSend == "11")
                        {
                            this.HintLabel1.Text = "一般：【0001】、低吸水（ガード）：【1001】";
                        }
                        else
                        {
                            this.HintLabel1.Text = "製品コードを選択して下さい";
                        }
                        break;
                    case 3:
                        if (msystem.IsNumeric(data.Buken.AllSend) > 1)
                        {
                            this.HintLabel1.Text = "物件条件　１０：住宅オーダー";
                            this.HintLabel2.Text = "　　　　　１２：住宅常備";
                        }
                        else
                        {
                            this.HintLabel1.Text = "物件条件　００：パネル厚さ１５０㎜以下";
                            this.HintLabel2.Text = "　　　　　０１：パネル厚さ１８０㎜以上";
                        }
                    break;
                case 5:
                     
                        if (msystem.IsNumeric(data.Buken.AllSend) > 1)
                        {
                            this.HintLabel1.Text = " 使用部位："
                                 + "乾式【FX】 "
                                 + "乾式プレ穴【FV】 湿式【FL,RL】 間仕切【PS】";
                            this.HintLabel2.Text = "※注）庚社の場合は、必ず【例：FX001】の様に入力して下さい。";
                        }
                        else
                        {
                            this.HintLabel1.Text = "[ 使用部位：屋根=R  １床=F  ２床=G  縦壁=V  横壁=H  間仕切り=P  BS=B ]";
                            this.HintLabel2.Text = "※注）「ソート有」を選択した場合、番号が再ソートされます。";
                        }
                    break;
                case 6:
                        this.HintLabel1.Text = "チェック「ﾚ」： [厚] ⇒ [巾] ⇒ [長さ] 降順に並替えを行います。";
                        this.HintLabel2.Text = "※注）旧MASALとは並び替え順が異なります（データを再ソートすると番号が変わります）。";
                    break;
                case 7:
                        
                        this.HintLabel1.Text = "地盤面からのパネル取り付け高さ(ｍ)を入力して下さい";
                        this.HintLabel2.Text = "取付高さ：外壁縦壁は、パネル取付位置　　　外壁横壁は、パネル頂部";
                    break;
                case 11:
                        if (msystem.IsNumeric(data.Buken.AllSend) > 1)
                        {
                            this.HintLabel1.Text = "愛称は、物件名の後ろに付きます";
                            this.HintLabel2.Text = "※注）空白の場合は、部位で自動指定されます。";
                        }
                        else
                        {
                            this.HintLabel1.Text = "この部位の愛称を入力して下さい";
                        }
                    
                    break;
                case 14:
                        
                        this.HintLabel1.Text = "納入時刻を入力して下さい";
                        this.HintLabel2.Text = "00:05～23：55　間で指定";
                    break;
                
                    // Tab indices 15 to 17 share the same vehicle-type hint.
                    case 15:
                    case 16:
                    case 17:
                        this.HintLabel1.Text =
                            "積載 ヒラ    ４ｔ：04    １１ｔ：11    トレーラー：20";
                        this.HintLabel2.Text =
                            "     ホコ        〃          〃        （ホコは無し）";
                        break;
                    case 18:
               
                        this.HintLabel1.Text = "素地指定　なし　：０    　　 あり：１　　　　 ";
                    break;
                case 19:
                        this.HintLabel1.Text = "反転指定　　0:なし    1:反転";
                    break;
                case 20:
                        this.HintLabel1.Text = "桟木       00:ﾅｼ     01:1枚桟木   02:2枚桟木   03:3枚桟木   04:4枚桟木";
                        this.HintLabel2.Text = "ﾅｲﾛﾝｽﾘﾝｸﾞ  10:ﾅｲﾛﾝ   11:ﾅｲﾛﾝ(〃)  12:ﾅｲﾛﾝ(〃)  13:ﾅｲﾛﾝ(〃)  14:ﾅｲﾛﾝ(〃)";
                        this.HintLabel3.Text = "ﾌｫｰｸﾘﾌﾄ    20:ﾌｫｰｸ   21:ﾌｫｰｸ(〃)  22:ﾌｫｰｸ(〃)  23:ﾌｫｰｸ(〃)  24:ﾌｫｰｸ(〃)";

                    break;
                case 21:
                        this.HintLabel1.Text = "複卸指定　　0:なし   　　　　　 　2:２カ所卸";
                    break;   
                case 26:
                        this.HintLabel1.Text = "商品コードを入力してください！！";
                    break;
                    default:
                    break;
                }
            }
            catch { }

        }   

    

    }
}
