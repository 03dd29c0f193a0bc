/*
 * Lists the links of a catalog HTML page and writes the values of the chosen link into slot 0 of
 * data.Bui. Oyaji must run first. It turns each anchor that has a query string into a key/value
 * map in Links, and adds the anchor's tag-free text to listBox1 at the same index. OkB_Click then
 * copies only the keys that belong to the mode.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace bririmex
{
    /// <summary>
    /// おやじ画面：カタログのページのリンクから製品を選ぶ。
    /// リンクの値（?SeihinNo=…&amp;MJatu=…&amp;MSWarifu=… または ?MType01=…&amp;MType02=…）をスロット０へ返す。
    /// </summary>
    public class Form400 : System.Windows.Forms.Form
    {
        private ListBox listBox1;
        private Button OkB;
        private Button CanB;

        private int _mode;
        private readonly List<Dictionary<string, string>> Links = new List<Dictionary<string, string>>();

        public Form400()
        {
            InitializeComponent();
        }

        /// <summary>
        /// mode 0:製品・厚・割符 1:オプション形式
        /// </summary>
        public void Oyaji(int mode, int itype, string htmlFile)
        {
            _mode = mode;
            // When the file is missing, the message becomes the only list item and Links stays
            // empty, so OkB_Click refuses that item.
            if (!File.Exists(htmlFile))
            {
                listBox1.Items.Add("カタログのページがありません：" + htmlFile);
                return;
            }
            string html = File.ReadAllText(htmlFile);
            foreach (Match m in Regex.Matches(html, "<a\\s[^>]*href\\s*=\\s*\"([^\"]*)\"[^>]*>(.*?)</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                string href = m.Groups[1].Value.Replace("&amp;", "&");
                int q = href.IndexOf('?');
                if (q < 0) continue;
                var values = new Dictionary<string, string>();
                foreach (string kv in href.Substring(q + 1).Split('&'))
                {
                    int eq = kv.IndexOf('=');
                    // Pairs without '=' or with an empty name are dropped, and a repeated name
                    // keeps its last value.
                    if (eq > 0) values[kv.Substring(0, eq)] = Uri.UnescapeDataString(kv.Substring(eq + 1));
                }
                Links.Add(values);
                listBox1.Items.Add(Regex.Replace(m.Groups[2].Value, "<[^>]*>", "").Trim());
            }
        }

        private void OkB_Click(object sender, EventArgs e)
        {
            int i = listBox1.SelectedIndex;
            if (i < 0 || i >= Links.Count) return;
            var v = Links[i];
            string[] keys = _mode == 0 ? new[] { "SeihinNo", "MJatu", "MSWarifu" } : new[] { "MType01", "MType02" };
            foreach (string k in keys)
                if (v.ContainsKey(k)) ((string[])typeof(data.Bui).GetField(k).GetValue(null))[0] = v[k];
            this.Close();
        }

        private void CanB_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows フォーム デザイナで生成されたコード
        private void InitializeComponent()
        {
            listBox1 = new ListBox();
            OkB = new Button();
            CanB = new Button();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            listBox1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            listBox1.Location = new System.Drawing.Point(12, 12);
            listBox1.Name = "listBox1";
            listBox1.Size = new System.Drawing.Size(460, 340);
            listBox1.TabIndex = 0;
            listBox1.DoubleClick += new System.EventHandler(this.OkB_Click);
            // 
            // OkB
            // 
            OkB.Location = new System.Drawing.Point(316, 360);
            OkB.Name = "OkB";
            OkB.Size = new System.Drawing.Size(75, 23);
            OkB.TabIndex = 1;
            OkB.Text = "選択";
            OkB.Click += new System.EventHandler(this.OkB_Click);
            // 
            // CanB
            // 
            CanB.Location = new System.Drawing.Point(397, 360);
            CanB.Name = "CanB";
            CanB.Size = new System.Drawing.Size(75, 23);
            CanB.TabIndex = 2;
            CanB.Text = "キャンセル";
            CanB.Click += new System.EventHandler(this.CanB_Click);
            // 
            // Form400
            // 
            this.AcceptButton = OkB;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = CanB;
            this.ClientSize = new System.Drawing.Size(484, 395);
            this.Controls.Add(listBox1);
            this.Controls.Add(OkB);
            this.Controls.Add(CanB);
            this.Name = "Form400";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "おやじ";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
