using System.Windows.Forms;

namespace bririmex
{
    public partial class Form290
    {
        #region Windows フォーム デザイナで生成されたコード 
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            groupBox1 = new GroupBox();
            SashizuNo = new Label();
            label1 = new Label();
            panel1 = new Panel();
            button1 = new Button();
            label12 = new Label();
            Verlabel = new Label();
            pictureBox2 = new PictureBox();
            listView1 = new ListView();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            columnHeader3 = new ColumnHeader();
            contextMenuStrip1 = new ContextMenuStrip(this.components);
            LCopy = new ToolStripMenuItem();
            LPaste = new ToolStripMenuItem();
            LDel = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            BName = new Label();
            columnHeader4 = new ColumnHeader();
            label3 = new Label();
            comboBox1 = new ComboBox();
            label2 = new Label();
            checkBox1 = new CheckBox();
            button2 = new Button();
            groupBox1.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.AllowDrop = true;
            groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBox1.Controls.Add(this.label1);
            groupBox1.Controls.Add(this.BName);
            groupBox1.Controls.Add(this.label3);
            groupBox1.Controls.Add(this.SashizuNo);
            groupBox1.Controls.Add(this.label2);
            groupBox1.Controls.Add(this.comboBox1);
            groupBox1.Location = new System.Drawing.Point(12, 6);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(440, 82);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "取込情報";
            groupBox1.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form290_DragDrop);
            groupBox1.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form290_DragEnter);
            // 
            // SashizuNo
            // 
            SashizuNo.AutoSize = true;
            SashizuNo.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            SashizuNo.ForeColor = System.Drawing.Color.Blue;
            SashizuNo.Location = new System.Drawing.Point(70, 52);
            SashizuNo.Name = "SashizuNo";
            SashizuNo.Size = new System.Drawing.Size(0, 15);
            SashizuNo.TabIndex = 3;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 26);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(41, 12);
            label1.TabIndex = 0;
            label1.Text = "物件名";
            // 
            // panel1
            // 
            panel1.AllowDrop = true;
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panel1.BackColor = System.Drawing.Color.White;
            panel1.BorderStyle = BorderStyle.Fixed3D;
            panel1.Controls.Add(this.pictureBox2);
            panel1.Controls.Add(this.label12);
            panel1.Location = new System.Drawing.Point(12, 94);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(440, 64);
            panel1.TabIndex = 1;
            panel1.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form290_DragDrop);
            panel1.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form290_DragEnter);
            // 
            // button1
            // 
            button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            button1.Location = new System.Drawing.Point(12, 472);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(103, 33);
            button1.TabIndex = 3;
            button1.Text = "貼り付け";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(this.LPaste_Click);
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label12.ForeColor = System.Drawing.Color.Gray;
            label12.Location = new System.Drawing.Point(66, 20);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(217, 19);
            label12.TabIndex = 1;
            label12.Text = "ここにファイルをドロップ";
            // 
            // Verlabel
            // 
            Verlabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Verlabel.AutoSize = true;
            Verlabel.ForeColor = System.Drawing.Color.Gray;
            Verlabel.Location = new System.Drawing.Point(125, 483);
            Verlabel.Name = "Verlabel";
            Verlabel.Size = new System.Drawing.Size(65, 12);
            Verlabel.TabIndex = 6;
            Verlabel.Text = "Ver 1.0.0.0";
            // 
            // pictureBox2
            // 
            pictureBox2.AllowDrop = true;
            pictureBox2.Location = new System.Drawing.Point(6, 6);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new System.Drawing.Size(48, 48);
            pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox2.TabIndex = 0;
            pictureBox2.TabStop = false;
            pictureBox2.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form290_DragDrop);
            pictureBox2.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form290_DragEnter);
            // 
            // listView1
            // 
            listView1.AllowDrop = true;
            listView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listView1.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            listView1.ContextMenuStrip = this.contextMenuStrip1;
            listView1.FullRowSelect = true;
            listView1.GridLines = true;
            listView1.HideSelection = false;
            listView1.Location = new System.Drawing.Point(12, 164);
            listView1.Name = "listView1";
            listView1.Size = new System.Drawing.Size(440, 298);
            listView1.TabIndex = 2;
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.View = View.Details;
            listView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form290_DragDrop);
            listView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form290_DragEnter);
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "No";
            columnHeader1.Width = 50;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "割符";
            columnHeader2.Width = 180;
            // 
            // columnHeader3
            // 
            columnHeader3.Text = "数量";
            columnHeader3.TextAlign = HorizontalAlignment.Right;
            columnHeader3.Width = 70;
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.LCopy,
            this.LPaste,
            this.toolStripSeparator2,
            this.LDel});
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size(119, 76);
            // 
            // LCopy
            // 
            LCopy.Name = "LCopy";
            LCopy.Size = new System.Drawing.Size(118, 22);
            LCopy.Text = "コピー";
            // 
            // LPaste
            // 
            LPaste.Name = "LPaste";
            LPaste.Size = new System.Drawing.Size(118, 22);
            LPaste.Text = "貼り付け";
            LPaste.Click += new System.EventHandler(this.LPaste_Click);
            // 
            // LDel
            // 
            LDel.Name = "LDel";
            LDel.Size = new System.Drawing.Size(118, 22);
            LDel.Text = "削除";
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(115, 6);
            // 
            // BName
            // 
            BName.AutoSize = true;
            BName.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            BName.ForeColor = System.Drawing.Color.Blue;
            BName.Location = new System.Drawing.Point(70, 24);
            BName.Name = "BName";
            BName.Size = new System.Drawing.Size(0, 15);
            BName.TabIndex = 1;
            // 
            // columnHeader4
            // 
            columnHeader4.Text = "備考";
            columnHeader4.Width = 120;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(12, 54);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(42, 12);
            label3.TabIndex = 2;
            label3.Text = "指図No";
            // 
            // comboBox1
            // 
            comboBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            comboBox1.FormattingEnabled = true;
            comboBox1.Items.AddRange(new object[] {
            "名古屋",
            "関東"});
            comboBox1.Location = new System.Drawing.Point(350, 47);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new System.Drawing.Size(80, 20);
            comboBox1.TabIndex = 5;
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(350, 26);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(41, 12);
            label2.TabIndex = 4;
            label2.Text = "出荷元";
            // 
            // checkBox1
            // 
            checkBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            checkBox1.AutoSize = true;
            checkBox1.Location = new System.Drawing.Point(230, 481);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new System.Drawing.Size(80, 16);
            checkBox1.TabIndex = 4;
            checkBox1.Text = "checkBox1";
            checkBox1.UseVisualStyleBackColor = true;
            checkBox1.Visible = false;
            // 
            // button2
            // 
            button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button2.DialogResult = DialogResult.Cancel;
            button2.Location = new System.Drawing.Point(349, 472);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(103, 33);
            button2.TabIndex = 5;
            button2.Text = "閉じる(ESC)";
            button2.UseVisualStyleBackColor = true;
            // 
            // Form290
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(464, 517);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.Verlabel);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 400);
            this.Name = "Form290";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "注文データ取込";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form290_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form290_DragEnter);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
