/*
 * Exercises the import screen Form290 end to end, with a real project file open in the main
 * window. Each test opens a new section in a chosen AllSend mode, then gives the import screen a
 * dropped file or pasted text. It then reads the project's SQLite tables directly to see which
 * sections and detail lines were written. Import ties the steps together: it counts the sections
 * first, runs one import, checks that the main window's grid lists the same IDs as the file, and
 * returns only the new sections. Changes to roles and AllSend made through OpenImport persist
 * until Dispose rereads setup.xml and resets AllSend to "0".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace bririmex.Tests
{
    /// <summary>The import screen Form290: files dropped on it and text pasted into it, from the section editor.</summary>
    public partial class ImportTests : IDisposable
    {
        /// <summary>
        /// The default encoding for Write and for reading the program's output CSVs, so Japanese
        /// text is stored as a partner's file would store it.
        /// </summary>
        static readonly Encoding SJis = Encoding.GetEncoding("Shift_JIS");
        readonly string dir = Path.Combine(Path.GetTempPath(), "import-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The project file's path, which Query opens directly so that assertions see what the
        /// program actually wrote.
        /// </summary>
        readonly string file;
        readonly Form010 main;
        readonly Thread thread;
        readonly List<string> captions = new List<string>();
        /// <summary>
        /// Tests assert on captions after an import, and clear it first when only the captions of
        /// the next step matter.
        /// </summary>
        readonly IDisposable answers;

        public ImportTests()
        {
            Directory.CreateDirectory(dir);
            file = ProjectTests.NewProject(Path.Combine(dir, "p.MSL"));
            msystem.Mysetup.OpenFileName = "";
            main = Ui.StartMain(out thread);
            Ui.ChooseFile(main, "OpenItem", "openFileDialog1", file);
            Ui.Settle();
            answers = Ui.AnswerMessageBoxes(captions, "Yes");
        }

        public void Dispose()
        {
            try
            {
                // The import screen and editor sit over the main window, so they are closed before
                // the main window itself.
                CloseScreens();
                Ui.CloseMain(main, thread);
            }
            finally { answers.Dispose(); }
            msystem.Setup_Read(Application.StartupPath + "/setup.xml");
            data.Buken.AllSend = "0";
        }

        /// <summary>
        /// Opens a new section and its import screen: in-house mode (AllSend "0") through the import
        /// menu, a partner mode (with the role AllClionChk) through the partner menu.
        /// </summary>
        Form290 OpenImport(string allSend, out Form200 f, Action<Form200> setup = null)
        {
            // Any mode other than "0" first reads a roles file that switches AllClionChk on; the
            // role stays in force until Dispose rereads setup.xml.
            if (allSend != "0")
            {
                var roles = Path.Combine(dir, "roles.xml");
                File.WriteAllText(roles, "<setup><AllClionChk>1</AllClionChk></setup>");
                msystem.Setup_Read(roles);
            }
            data.Buken.AllSend = allSend;
            Ui.Post(main, () => Ui.Get<ToolStripMenuItem>(main, "NewBui0").PerformClick());
            // The editor is copied into s because C# lambdas cannot capture an out parameter such
            // as f.
            var s = f = Ui.WaitForm<Form200>();
            // Runs on the editor before the import screen opens, as B25 does to uncheck checkBox1.
            if (setup != null) Ui.On(s, () => setup(s));
            // Mode "0" reaches the import screen through the Import menu item, and every other
            // mode through Pdf2Txt.
            Ui.Post(s, () => Ui.Get<ToolStripMenuItem>(s, allSend == "0" ? "Import" : "Pdf2Txt").PerformClick());
            return Ui.WaitForm<Form290>();
        }

        /// <summary>Drops the files on the import screen and waits until it has done.</summary>
        static void Drop(Form290 imp, params string[] files)
        {
            // A FileDrop data object carrying the paths, with no key state, position 0,0, and Copy
            // both allowed and chosen.
            var e = new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
            // The screen's Form290_DragDrop handler is named directly, with imp as its sender and
            // these arguments.
            Done(imp, () => Ui.Call(imp, "Form290_DragDrop", imp, e));
        }

        /// <summary>Puts the text on the clipboard (null: leaves it), presses 貼り付け and waits until the import screen has done.</summary>
        static void Paste(Form290 imp, string text)
        {
            // Passing null keeps whatever the clipboard already holds, as B35 does after a drop.
            if (text != null) Ui.On(imp, () => Clipboard.SetText(text));
            Done(imp, () => Ui.Get<Button>(imp, "button1").PerformClick());
        }

        // Runs the action on the import screen and waits until it returns or the screen closes.
        static void Done(Form290 imp, Action action)
        {
            var done = new ManualResetEvent(false);
            // The finally sets the event even if the action throws, so the wait below never hangs
            // on a failed handler.
            Ui.Post(imp, () => { try { action(); } finally { done.Set(); } });
            var end = DateTime.Now.AddSeconds(30);
            // Polls every 100 ms and stops when the action returns, when the screen has been
            // disposed (an import that closes it), or after 30 seconds. A timeout fails nothing
            // here; the test's later assertions catch it.
            while (!done.WaitOne(100) && !imp.IsDisposed && DateTime.Now < end) { }
        }

        /// <summary>What the program has shell-opened (waits for n lines of the fake xdg-open's log).</summary>
        static string[] Opened(string log, int n = 1)
        {
            var end = DateTime.Now.AddSeconds(10);
            string[] l;
            while ((l = File.Exists(log) ? File.ReadAllLines(log) : new string[0]).Length < n && DateTime.Now < end) Thread.Sleep(100);
            return l;
        }

        string Write(string name, string text, Encoding enc = null)
        {
            var path = Path.Combine(dir, name);
            File.WriteAllText(path, text, enc ?? SJis);
            return path;
        }

        /// <summary>
        /// Closes the screens left open over the main window, the last opened first, each once it is
        /// enabled again (the import screen is modal over the section editor).
        /// </summary>
        void CloseScreens()
        {
            // Enumerable.Reverse yields a reversed sequence without changing its source, so the
            // most recently opened screen is handled first.
            foreach (var d in Enumerable.Reverse(Ui.OpenForms()).Where(x => x != main))
            {
                var end = DateTime.Now.AddSeconds(10);
                bool enabled = false;
                // Each screen is waited on for up to 10 seconds, reading Enabled and Visible on
                // its own thread. This way the editor, disabled under the modal import screen, is
                // closed only after the import screen has gone.
                while (!d.IsDisposed && !enabled && DateTime.Now < end) { Ui.On(d, () => enabled = d.Enabled && d.Visible); Thread.Sleep(100); }
                // A screen may already be disposed, for example one that closed itself after its
                // import, so it is only closed if still alive.
                if (!d.IsDisposed) Ui.On(d, d.Close);
            }
            Ui.Settle();
        }

        /// <summary>
        /// Runs one import from a new section in the given mode and returns the sections it added,
        /// after checking that the main window lists every section of the project file.
        /// </summary>
        List<Dictionary<string, string>> Import(string allSend, Action<Form290> act)
        {
            // New sections come last in MJUCHUNO_MC7 order, so Skip(n) keeps only them: with 2
            // sections before and 4 after, the last 2 are returned.
            int n = Sections().Count;
            Form200 f;
            act(OpenImport(allSend, out f));
            Ui.Settle();
            var s = Sections();
            // The IDs in the grid must match the file's IDs in the same order, so a section
            // missing from or extra to the list fails here.
            Assert.Equal(Col(s, "MJUCHUID"), Listed());
            return s.Skip(n).ToList();
        }

        /// <summary>A workbook with the given sheets (rows of cells, all text), as a partner sends it.</summary>
        string Book(string name, params Tuple<string, string[][]>[] sheets)
        {
            var wb = new NPOI.XSSF.UserModel.XSSFWorkbook();
            foreach (var sh in sheets)
            {
                var ws = wb.CreateSheet(sh.Item1);
                for (int r = 0; r < sh.Item2.Length; r++)
                {
                    var row = ws.CreateRow(r);
                    // An empty string creates no cell at all, so blank cells are absent in the
                    // workbook rather than holding empty text.
                    for (int c = 0; c < sh.Item2[r].Length; c++) if (sh.Item2[r][c] != "") row.CreateCell(c).SetCellValue(sh.Item2[r][c]);
                }
            }
            var path = Path.Combine(dir, name);
            // XSSFWorkbook always writes the xlsx format, whether the file is named .xlsx or
            // .xlsm.
            using (var fs = File.Create(path)) wb.Write(fs);
            return path;
        }

        static Tuple<string, string[][]> Sheet(string name, params string[] rows)
        {
            // Each row is split on tabs, so "a\t\tb" becomes the cells "a", "", "b", and the empty
            // middle cell is skipped by Book.
            return Tuple.Create(name, rows.Select(r => r.Split('\t')).ToArray());
        }

        /// <summary>The import screen's list (No | code | quantity).</summary>
        static string[] List(Form290 imp)
        {
            string[] items = null;
            // The No column is dropped: subitem 1 (code) and subitem 2 (quantity) are joined as
            // "code=quantity".
            Ui.On(imp, () => items = Ui.Get<ListView>(imp, "listView1").Items.Cast<ListViewItem>().Select(x => x.SubItems[1].Text + "=" + x.SubItems[2].Text).ToArray());
            return items;
        }

        /// <summary>The section IDs the main window lists.</summary>
        string[] Listed()
        {
            string[] ids = null;
            // Cell 10 of each grid row holds the section ID that Import compares with MJUCHUID.
            Ui.On(main, () => ids = Ui.Get<DataGridView>(main, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[10].Value.ToString()).ToArray());
            return ids;
        }

        /// <summary>The project file's sections (header column → value) in order.</summary>
        List<Dictionary<string, string>> Sections()
        {
            return Query("SELECT * FROM PB_MKJUH_TBL ORDER BY MJUCHUNO_MC7");
        }

        /// <summary>The project file's detail lines of a section in line order.</summary>
        List<Dictionary<string, string>> Lines(string id)
        {
            return Query("SELECT * FROM MJUCHUD_TBL WHERE MJUCHUID_MC8 = '" + id + "' ORDER BY CAST(GYONO_MC8 AS INTEGER)");
        }

        List<Dictionary<string, string>> Query(string sql)
        {
            using (var con = new System.Data.SQLite.SQLiteConnection("Data Source=" + file))
            {
                con.Open();
                var t = new DataTable();
                new System.Data.SQLite.SQLiteDataAdapter(sql, con).Fill(t);
                // The suffixes _MC7 and _MC8 are stripped, so MJUCHUID_MC8 is read as MJUCHUID in
                // both tables. Every value is turned into a string with ToString, which gives ""
                // for a database null.
                return t.Rows.Cast<DataRow>().Select(r => t.Columns.Cast<DataColumn>().ToDictionary(c => c.ColumnName.Replace("_MC7", "").Replace("_MC8", ""), c => r[c].ToString())).ToList();
            }
        }

        static string[] Col(List<Dictionary<string, string>> rows, string col)
        {
            // Throws if any row lacks the column, so a misspelled column name fails the test.
            return rows.Select(r => r[col]).ToArray();
        }

        [Fact]
        public void B25_standard_text_import_maps_the_columns_through_import_xlsx()
        {
            // Two lines, one comma-separated and one tab-separated, each holding code, quantity,
            // width, length and a type.
            var txt = Write("order.txt", "V0001,2,600,3000,FG\r\nST\t3\t900\t2400\tHH\r\n");
            Form200 f;
            // 割付順 off: the lines keep the codes read.
            var imp = OpenImport("0", out f, x => Ui.Get<CheckBox>(x, "checkBox1").Checked = false);
            Drop(imp, txt);
            // Once the import is done the editor comes back; its OK button is what writes the
            // section to the file.
            Ui.WaitForm<Form200>();
            Ui.Post(f, () => Ui.Get<Button>(f, "OkB").PerformClick());
            Ui.Settle();

            var s = Sections();
            Assert.Equal(Col(s, "MJUCHUID"), Listed());
            // The section total is the sum of the line quantities: 2 + 3 = 5.
            Assert.Equal("5", s.Single()["KJGOUKEISU"]);
            Assert.Equal(new[] { "V0001:2:600:3000:FG", "0:3:900:2400:HH" }, Lines(s[0]["MJUCHUID"]).Select(l => l["WARIFU"] + ":" + l["JSU"] + ":" + l["HABA"] + ":" + l["NAGASA"] + ":" + l["MEJI"]));
            // The reformatted copy written under Personal/BELROVIK/TEMP has a header and one line
            // per input line: 3 lines in all.
            var csv = File.ReadAllLines(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "BELROVIK", "TEMP", "belrovik_import.csv"), SJis);
            Assert.Equal(3, csv.Length);
            // The fields are reordered: "V0001,2,600,3000,FG" becomes No 1, code, width, length,
            // type, then the quantity 2.
            Assert.StartsWith("1,V0001,600,3000,FG,2,", csv[1]);
        }

        [Fact]
        public void B29_partner_11_paste_orders_the_codes_through_the_piece_code_master()
        {
            // One line is space-separated and one tab-separated; each holds a partner code and a
            // quantity.
            var s = Import("11", imp => Paste(imp, "FX001 4\nFX002\t6\n"));
            Assert.Contains("注文書作成の確認", captions);
            // The codes FX001 and FX002 come back as V1005 and V1006, and the section takes its
            // code from the first line.
            Assert.Equal(new[] { "V1005" }, Col(s, "MSWARIFU"));
            // The section total is 4 + 6 = 10.
            Assert.Equal("10", s[0]["KJGOUKEISU"]);
            var lines = Lines(s[0]["MJUCHUID"]);
            Assert.Equal(new[] { "V1005", "V1006" }, Col(lines, "WARIFU"));
            Assert.Equal(new[] { "FX001", "FX002" }, Col(lines, "OEMWARIFU"));
            Assert.Equal(new[] { "4", "6" }, Col(lines, "JSU"));
            Assert.Equal(new[] { "3000", "2400" }, Col(lines, "NAGASA"));
            Assert.Equal("SH_", data.Buken.SakuseiSoftC);
        }

        [Fact]
        public void B30_partner_12_paste_lists_the_parts_and_a_one_cell_order_line()
        {
            Form200 f;
            var imp = OpenImport("12", out f);
            // Repeated codes are counted: #A123 appears twice and so is listed with 2, while B45
            // appears once.
            Paste(imp, "#A123\r\n#A123\r\nB45\r\n");
            Assert.Equal(new[] { "#A123=2", "B45=1" }, List(imp));
            // A single-cell line of free text is expected to yield the code, upper-cased, after
            // 品番, and the number after 数量.
            Paste(imp, "現場　山田ビル新築工事　品番 qx-1234　数量 12\r\n");
            Assert.Equal(new[] { "#A123=2", "B45=1", "QX-1234=12" }, List(imp));
            // In this mode a paste only fills the list, and no section is written.
            Assert.Empty(Sections());
        }

        [Fact]
        public void B33_partner_13_csv_drop_floor_table_paste_and_wide_paste()
        {
            // Gives the log path that Opened reads to see which files the program shell-opened.
            var opened = Ui.FakeOpen();
            // One quoted order line: the date 20240115, code EFA1812, quantity 3 and order number
            // ORD12345 in its second to fifth fields.
            var csv = Write("order.csv", "\"x\",\"20240115\",\"EFA1812\",\"3\",\"ORD12345\"\r\n");
            var s = Import("13", imp => Drop(imp, csv));
            Assert.Equal(new[] { "TCA18" }, Col(s, "MSWARIFU"));
            Assert.Equal(new[] { "20240115" }, Col(s, "KIBONYUBI"));
            // The test expects a time of 0830 although the CSV holds none, and width 600 with
            // length 1800 for EFA1812.
            Assert.Equal(new[] { "0830" }, Col(s, "NOUNYUTIME"));
            var lines = Lines(s[0]["MJUCHUID"]);
            Assert.Equal(new[] { "EFA1812:3:600:1800" }, lines.Select(l => l["WARIFU"] + ":" + l["JSU"] + ":" + l["HABA"] + ":" + l["NAGASA"]));
            Assert.Equal("ORD12345", data.Buken.Torikomimei);
            Assert.Equal(new[] { csv }, Opened(opened));

            // A floor table: floor quantities 2F=2, 3F=0 and RF=1 give two sections, because the
            // zero floor is skipped.
            s = Import("13", imp => Paste(imp, "No\t品番\t厚さ\t巾\t長さ\t2F\t3F\tRF\n1\tEFA1812\t100\t600\t3000\t2\t0\t1\n"));
            Assert.Equal(new[] { "2F12", "RF12" }, Col(s, "MAISYOU"));
            Assert.Equal(new[] { "2", "1" }, s.Select(x => Lines(x["MJUCHUID"]).Single()["JSU"]));
            Assert.Equal("PHC_", data.Buken.SakuseiSoftC);

            // 26 header cells H0 to H25.
            var head = string.Join("\t", Enumerable.Range(0, 26).Select(i => "H" + i));
            // 14 values plus 12 trailing tabs give a row of 26 fields, matching the header width.
            var row = "20250410\tTK24017\tHS-24017-A\t4\t1001\tV1001\t100\t600\t3000\t一般\t関東\t\t77\t3600" + string.Concat(Enumerable.Repeat("\t", 12));
            s = Import("13", imp => Paste(imp, head + "\n" + row + "\n"));
            // The test expects delivery on 20250415, five days after the row's 20250410, and the
            // digits 24017 of TK24017 as the job number.
            Assert.Equal("V1001:TK24017:24017:つくば第一倉庫:20250415:0900", string.Join(":", new[] { "MSWARIFU", "BINKU", "KOJINO", "BUKENMEI", "KIBONYUBI", "NOUNYUTIME" }.Select(c => s.Single()[c])));
            Assert.Equal(new[] { "V1001:4:HS-24017-A" }, Lines(s[0]["MJUCHUID"]).Select(l => l["WARIFU"] + ":" + l["JSU"] + ":" + l["OEMWARIFU"]));

            // Two-column paste: a code missing from the master is ordered as XXXXX beside a known one.
            s = Import("13", imp => Paste(imp, "EFA1812\t2\nZZZ\t3\n"));
            // The unknown code's section comes first, ahead of the known EFA1812.
            Assert.Equal(new[] { "XXXXX", "EFA1812" }, Col(s, "MSWARIFU"));
        }

        /// <summary>
        /// partner 14's order table (82 columns): the header cells of rows 5, 7, 8 and 16 (after the
        /// column-name row), then detail rows with the 5-character code in column 1 and the
        /// quantity in column 35.
        /// </summary>
        static string[] SelrozoTable(string site, string when, params string[] details)
        {
            // Rows 0 to 17 each hold 82 empty cells; the set calls then fill the header cells of
            // the layout.
            var rows = Enumerable.Range(0, 18).Select(r => new string[82].Select(c => "").ToArray()).ToList();
            Action<int, int, string> set = (r, c, v) => rows[r][c] = v;
            set(0, 0, "受注表"); set(0, 81, "備考");
            set(6, 1, "1"); set(6, 13, site); set(6, 25, "新築"); set(6, 72, "東京都"); set(6, 79, "港区");
            set(8, 27, "芝1-2"); set(8, 33, "-3"); set(9, 1, "M001"); set(9, 25, "03-1234-5678");
            set(17, 1, "2F"); set(17, 5, "1001"); set(17, 20, when); set(17, 30, when); set(17, 75, "1"); set(17, 79, "2");
            foreach (var d in details)
            {
                var row = new string[82].Select(c => "").ToArray();
                var v = d.Split(':');
                // Detail rows are numbered from 1: the first is added when Count is 18, and 18 -
                // 17 = 1. A detail such as "A1836:4" puts A1836 in column 1 and 4 in column 35.
                row[0] = (rows.Count - 17).ToString(); row[1] = v[0]; row[35] = v[1];
                rows.Add(row);
            }
            return rows.Select(r => string.Join("\t", r)).ToArray();
        }

        [Fact]
        public void B34_partner_14_workbook_with_and_without_cover_and_table_paste()
        {
            var opened = Ui.FakeOpen();
            // One block: the 取込データ marker, the site name, a DTL001 line with name, number and
            // floor, two detail lines, and DTLEND.
            var book = Book("data.xlsx", Sheet("data", "取込データ", "山田ビル", "DTL001\tＶ壁\t11\t2F", "V0001\t\t4\t6.0\t30.0\t100\t600\t3000\t\t\tFG", "V0002\t\t2\t6.0\t24.0\t100\t600\t2400\t\t\tFG", "DTLEND"));
            var s = Import("14", imp => Drop(imp, book));
            Assert.Equal("V0001:11:Ｖ壁:2F", string.Join(":", new[] { "MSWARIFU", "SEIHINNO", "MAISYOU", "MTYPE01" }.Select(c => s.Single()[c])));
            Assert.Equal(new[] { "V0001:4:3000", "V0002:2:2400" }, Lines(s[0]["MJUCHUID"]).Select(l => l["WARIFU"] + ":" + l["JSU"] + ":" + l["NAGASA"]));
            // The section total is 4 + 2 = 6, and the site name in the second row becomes
            // Torikomimei.
            Assert.Equal("6", s[0]["KJGOUKEISU"]);
            Assert.Equal("山田ビル", data.Buken.Torikomimei);
            Assert.Equal("TH_", data.Buken.SakuseiSoftC);
            Assert.Equal(new[] { book }, Opened(opened));

            // A cover sheet listing 0001 and 0002 and ending at 合計, followed by one order table
            // per sheet, "0" and "1". Each table becomes its own section.
            book = Book("cover.xlsx", Sheet("表紙0", "表紙", "\t0001", "\t0002", "\t合計"), Sheet("0", SelrozoTable("山田", "2024/01/20 09:30", "A1836:4")), Sheet("1", SelrozoTable("山田", "2024/01/20 09:30", "B2030:2", "A1836:1")));
            s = Import("14", imp => Drop(imp, book));
            Assert.Equal(new[] { "V1001", "V1002" }, Col(s, "MSWARIFU"));
            // "2024/01/20 09:30" becomes 20240120 and 0930; the site and 新築 are joined with "-",
            // and the two address cells are joined with a space.
            Assert.Equal(new[] { "20240120:0930:山田-新築:東京都 港区" }, s.Take(1).Select(x => x["KIBONYUBI"] + ":" + x["NOUNYUTIME"] + ":" + x["BUKENMEI"] + ":" + x["MAISYOU"]));
            Assert.Equal(new[] { "V1001:4:A1836" }, Lines(s[0]["MJUCHUID"]).Select(l => l["WARIFU"] + ":" + l["JSU"] + ":" + l["OEMWARIFU"]));
            Assert.Equal(new[] { "V1002:2:B2030", "V1001:1:A1836" }, Lines(s[1]["MJUCHUID"]).Select(l => l["WARIFU"] + ":" + l["JSU"] + ":" + l["OEMWARIFU"]));

            // More than 200 blocks: each one gets its slip and the progress window is closed.
            var many = new[] { "取込データ", "山田ビル" }.Concat(Enumerable.Repeat(new[] { "DTL001\tＶ壁\t11\t2F", "V0001\t\t1\t6.0\t30.0\t100\t600\t3000\t\t\tFG", "DTLEND" }, 201).SelectMany(x => x));
            // 2 header rows plus 201 blocks of 3 rows make a 605-row sheet that must yield 201
            // sections.
            Assert.Equal(201, Import("14", imp => Drop(imp, Book("many.xlsx", Sheet("data", many.ToArray())))).Count);
            Assert.Empty(Ui.OpenForms().OfType<Form110>());

            // The same table layout pasted as tab-separated text instead of dropped as a workbook.
            s = Import("14", imp => Paste(imp, string.Join("\r\n", SelrozoTable("佐藤", "2024/01/20 09:30", "A1836:3")) + "\r\n"));
            Assert.Equal("V1001:佐藤-新築", s.Single()["MSWARIFU"] + ":" + s[0]["BUKENMEI"]);
            Assert.Equal(new[] { "3" }, Col(Lines(s[0]["MJUCHUID"]), "JSU"));
        }

        [Fact]
        public void B32_partner_13_order_workbook_xlsm()
        {
            var opened = Ui.FakeOpen();
            // Two rows for the same customer but different 納期 become two sections, one per
            // delivery date.
            var book = Book("order.xlsm", Sheet("発注明細", "施主番号\t品番\t数量\t便区\tステージ区分\t設備区分\t納期\t区分\t発注番号\t密度", "C001\tEFA1812\t4\t01\t\t\t20240120\tG\tH0001\t36", "C001\tEFA1812\t2\t01\t\t\t20240121\tG\tH0001\t36"));
            var s = Import("13", imp => Drop(imp, book));
            Assert.Equal(new[] { "20240120", "20240121" }, Col(s, "KIBONYUBI"));
            Assert.Equal("EFA1812:HS戸建:01:C001:0001:C001-01(高密)(湖東)", string.Join(":", new[] { "MSWARIFU", "MAISYOU", "BINKU", "KOJINO", "BUKENNO", "BUKENMEI" }.Select(c => s[0][c])));
            Assert.Equal(new[] { "EFA1812:4:600:1800" }, Lines(s[0]["MJUCHUID"]).Select(l => l["WARIFU"] + ":" + l["JSU"] + ":" + l["HABA"] + ":" + l["NAGASA"]));
            Assert.Equal("PH_", data.Buken.SakuseiSoftC);
            Assert.Equal(new[] { book }, Opened(opened));

            // More than 200 orders (one per delivery date) are all written.
            const string head = "施主番号\t品番\t数量\t便区\tステージ区分\t設備区分\t納期\t区分\t発注番号\t密度";
            // 201 rows dated 20240101 onward, one day apart, so every row has its own date and its
            // own section.
            book = Book("many.xlsm", Sheet("発注明細", new[] { head }.Concat(Enumerable.Range(0, 201).Select(i => "C001\tEFA1812\t1\t01\t\t\t" + new DateTime(2024, 1, 1).AddDays(i).ToString("yyyyMMdd") + "\tG\tH0001\t36")).ToArray()));
            Assert.Equal(201, Import("13", imp => Drop(imp, book)).Count);
            // A sheet with no part numbers closes the screen with nothing ordered.
            Form290 last = null;
            // The only row has an empty 品番; last keeps the screen so that its disposal can be
            // checked.
            Assert.Empty(Import("13", imp => Drop(last = imp, Book("none.xlsm", Sheet("発注明細", head, "C001\t\t4\t01\t\t\t20240120\tG\tH0001\t36")))));
            Assert.True(last.IsDisposed);
            // A sheet without the 密度 column: the error is shown and the screen stays open.
            captions.Clear();
            Form200 f;
            // last is reused for a fresh screen, which CloseScreens closes at the end because the
            // error leaves it open.
            Drop(last = OpenImport("13", out f), Book("old.xlsm", Sheet("発注明細", head.Replace("\t密度", ""), "C001\tEFA1812\t4\t01\t\t\t20240120\tG\tH0001")));
            Assert.Contains("エラー", captions);
            Assert.False(last.IsDisposed);
            CloseScreens();
        }

        /// <summary>
        /// Fourteen columns; the tests fill コード (6), 型式 (8), 数量 (9), 棟 (11) and 納期 (13).
        /// </summary>
        const string TortemexHead = "No\t施主\t2\t3\t4\t5\tコード\t7\t型式\t数量\t10\t棟\t12\t納期";

        [Fact]
        public void B35_partner_15_workbook_and_paste()
        {
            var opened = Ui.FakeOpen();
            var book = Book("order.xlsx", Sheet("注文", TortemexHead, "1\t山田\t\t\t\t\tX-1\t\tT-455-910-120\t2\t\tA棟\t\t20240120", "2\t山田\t\t\t\t\tX-2\t\tT-455-1820-080\t3\t\tB棟\t\t"));
            var s = Import("15", imp => Drop(imp, book));
            // T-455-910-120 is expected to give width 455, length 910 and MJATU 120 with code
            // F0001, while -080 gives 80 with R0001. An empty 納期 gives 20000101.
            Assert.Equal(new[] { "A棟(X):F0001:120:20240120", "B棟(X):R0001:80:20000101" }, s.Select(x => x["MAISYOU"] + ":" + x["MSWARIFU"] + ":" + x["MJATU"] + ":" + x["KIBONYUBI"]));
            Assert.Equal(new[] { "F0001:2:455:910" }, Lines(s[0]["MJUCHUID"]).Select(l => l["WARIFU"] + ":" + l["JSU"] + ":" + l["HABA"] + ":" + l["NAGASA"]));
            // The 施主 cell followed by 様 becomes Torikomimei.
            Assert.Equal("山田様", data.Buken.Torikomimei);
            Assert.Equal("MH_", data.Buken.SakuseiSoftC);
            Assert.Equal(new[] { book }, Opened(opened));

            // A fresh log, so that Opened below sees only the files of this import.
            opened = Ui.FakeOpen();
            var csv = Write("order.csv", TortemexHead.Replace('\t', ',') + "\r\n1,佐藤,,,,,X-3,,T-455-910-100,4,,C棟,,20240125\r\n");
            // The CSV is dropped, then the paste button is pressed without touching the clipboard.
            s = Import("15", imp => { Drop(imp, csv); Paste(imp, null); });
            Assert.Equal(new[] { "C棟(X):F0001:100:20240125" }, s.Select(x => x["MAISYOU"] + ":" + x["MSWARIFU"] + ":" + x["MJATU"] + ":" + x["KIBONYUBI"]));
            Assert.Equal(new[] { "4" }, Col(Lines(s[0]["MJUCHUID"]), "JSU"));
            var sum = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "BELROVIK", "TEMP", "tortemex.csv");
            Assert.Contains("施主：佐藤 様", File.ReadAllText(sum, SJis));
            // Two files are expected in order: the dropped CSV, then the tortemex.csv summary.
            Assert.Equal(new[] { csv, sum }, Opened(opened, 2));
        }

        [Fact]
        public void B37_partner_17_paste_an_order_sheet()
        {
            // An order sheet: site and address rows, a section marker, two panel lines, then a
            // 取付金物 block holding DF-4 with quantity 6.
            var s = Import("17", imp => Paste(imp, "現場名\t山田ビル\t現場名\r\n建築地\t東京都港区\r\nST_FH\t\r\n一般\t\r\n\tN0001\t600\t2990\t3\t\r\n\tN0002\t600\t1990\t2\t\r\n取付金物\t\r\nDF-4\t6\t\t\t\r\n"));
            // Delivery is expected 14 days from today.
            var today = DateTime.Today.AddDays(14).ToString("yyyyMMdd");
            Assert.Equal(new[] { "F:N0001:0:" + today, "金物::6:" + today }, s.Select(x => x["MAISYOU"] + ":" + x["MSWARIFU"] + ":" + x["MBUNRUI"] + ":" + x["KIBONYUBI"]));
            Assert.Equal(new[] { "N0001:3:600:2990", "N0002:2:600:1990" }, Lines(s[0]["MJUCHUID"]).Select(l => l["WARIFU"] + ":" + l["JSU"] + ":" + l["HABA"] + ":" + l["NAGASA"]));
            // DF-4 is written as DF-04 in its own section.
            Assert.Equal(new[] { "DF-04:6" }, Lines(s[1]["MJUCHUID"]).Select(l => l["WARIFU"] + ":" + l["JSU"]));
            Assert.Equal("山田ビル", data.Buken.Torikomimei);
            Assert.Equal("東京都港区", data.Buken.TorikomiBasyo);
            Assert.Equal("CC_", data.Buken.SakuseiSoftC);
        }

        [Fact]
        public void B38_other_modes_reformat_a_csv_and_list_its_codes()
        {
            var opened = Ui.FakeOpen();
            // A 17-column CSV whose first code, ｆｘ001, is full-width.
            var csv = Write("toyota.csv", "工場コード,工場名,x,x,工事№,物件名,x,x,割符,x,数量,x,納入日,x,x,受付日,x\r\n301234,関東工場,x,x,K0001,山田邸,x,x,ｆｘ001,x,4,x,20240120,x,x,20240110,x\r\n301234,関東工場,x,x,K0001,山田邸,x,x,FX002,x,6,x,20240120,x,x,20240110,x\r\n");
            Form200 f;
            var imp = OpenImport("14", out f);
            Drop(imp, csv);
            // Codes are listed upper-cased and in half-width, so ｆｘ001 becomes FX001.
            Assert.Equal(new[] { "FX001=4", "FX002=6" }, List(imp));
            var outCsv = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "BELROVIK", "TEMP", "belrovik.csv");
            var text = File.ReadAllLines(outCsv, SJis);
            Assert.Equal("\"大和ﾊｳｽ工業㈱　関東工場\"", text[0]);
            // The reformatted line keeps the original ｆｘ001 and reorders the fields: 工事№, 物件名, x,
            // 割符, 数量, x, 受付日, 納入日.
            Assert.Equal("\"K0001\",\"山田邸\",\"x\",\"ｆｘ001\",\"4\",\"x\",\"20240110\",\"20240120\",", text[3]);
            Assert.Contains("\"変換前のデータ\",", text);
            Assert.Equal(new[] { outCsv }, Opened(opened));
            // Mode 14 with this CSV only lists and reformats; no section is written.
            Assert.Empty(Sections());
        }

        [Fact]
        public void Header_rows_tell_the_layout()
        {
            // Generic CSV: a first line with 21+ fields and a 6-character first cell, or 23+ fields and a 13-character one.
            Form200 f;
            var imp = OpenImport("12", out f);
            // Base cells c0 to c22; line overrides the first cell, a code cell and a quantity
            // cell, cell 1 with 積水 and cell 22 with ダイワ.
            var cells = Enumerable.Range(0, 23).Select(i => "c" + i).ToArray();
            Func<string, int, string, int, string, string> line = (first, code, c, qty, q) =>
            {
                var l = (string[])cells.Clone();
                l[0] = first; l[code] = c; l[qty] = q; l[1] = "積水"; l[22] = "ダイワ";
                return string.Join(",", l);
            };
            var outCsv = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "BELROVIK", "TEMP", "belrovik.csv");
            // A 6-character first cell puts the code in column 13 and the quantity in column 15;
            // the full-width ３ is read as 3.
            Drop(imp, Write("a.csv", line("123456", 13, "fx001", 15, "３") + "\r\n"));
            Assert.Equal(new[] { "FX001=3" }, List(imp));
            // This layout names the company from cell 1.
            Assert.Equal("\"大和ﾊｳｽ工業㈱　積水\"", File.ReadAllLines(outCsv, SJis)[0]);
            // A 13-character first cell moves the code to column 9 and the quantity to column 11,
            // and the name comes from cell 22.
            Drop(imp, Write("b.csv", line("1234567890123", 9, "FX002", 11, "5") + "\r\n"));
            Assert.Equal(new[] { "FX001=3", "FX002=5" }, List(imp));
            Assert.Equal("\"大和ﾊｳｽ工業㈱　ダイワ\"", File.ReadAllLines(outCsv, SJis)[0]);
            CloseScreens();

            // Partner 17: a 現場名 row without 現場名 in its third cell selects the column-per-unit layout, whose ① row names the unit columns.
            var s = Import("17", x => Paste(x, "現場名\t山田店舗\t\t\t\t\r\n■2階本体\t\t\t\t\t\r\n一般\t\t\t\t\t\r\n品名\t高さ\t長さ\t①\t②\t\r\nN0001\t600\t2990\t2\t1\t\r\nR0002\t600\t1990\t\t4\t\r\n"));
            // Column ① has N0001 with 2; column ② has N0001 with 1 and R0002 with 4. Each column
            // becomes a section on floor 2F, coded by its first line.
            Assert.Equal(new[] { "①2F:N0001", "②2F:N0001" }, s.Select(x => x["MAISYOU"] + ":" + x["MSWARIFU"]));
            // The test expects thickness 100 for the N code and 80 for the R code.
            Assert.Equal(new[] { "N0001:2:100" }, Lines(s[0]["MJUCHUID"]).Select(l => l["WARIFU"] + ":" + l["JSU"] + ":" + l["ATSU"]));
            Assert.Equal(new[] { "N0001:1:100", "R0002:4:80" }, Lines(s[1]["MJUCHUID"]).Select(l => l["WARIFU"] + ":" + l["JSU"] + ":" + l["ATSU"]));
            // A site-name row of two cells selects it too, and lines shorter than the unit columns are read as far as they go.
            s = Import("17", x => Paste(x, "現場名\t佐藤店舗\r\n■3階本体\t\r\n一般\t\r\n品名\t高さ\t長さ\t①\t②\r\nN0001\t600\t2990\t2\t1\r\n特寸\t\r\nR0002\t600\t1990\t\t4\r\n"));
            // The 特寸 row is passed over; ② totals 1 + 4 = 5.
            Assert.Equal(new[] { "①3F:N0001:2", "②3F:N0001:5" }, s.Select(x => x["MAISYOU"] + ":" + x["MSWARIFU"] + ":" + x["KJGOUKEISU"]));
            Assert.Equal("佐藤店舗", data.Buken.Torikomimei);

            // Partner 13 floor table: the 品番 header gives the code column, rows after the second 合計 row are not read.
            s = Import("13", x => Paste(x, "No\t品番\t厚さ\t巾\t長さ\t2F\n\tEFA1812\t100\t600\t1800\t2\n合計\t\t\t\t\t2\n合計\t\t\t\t\t2\n\tEFA1812\t100\t600\t1800\t9\n"));
            // The row with quantity 9 after the second 合計 is ignored, so only 2 is ordered.
            Assert.Equal(new[] { "2" }, s.SelectMany(x => Col(Lines(x["MJUCHUID"]), "JSU")));
        }

        [Fact]
        public void Quantities_come_from_each_layouts_quantity_column()
        {
            // Partner 12: tab-separated code and quantity (full-width digits read as numbers).
            Form200 f;
            var imp = OpenImport("12", out f);
            // The lower-case code is listed as QX1, and the full-width １２ as 12.
            Paste(imp, "qx1\t１２\r\n");
            Assert.Equal(new[] { "QX1=12" }, List(imp));
            CloseScreens();

            // Partner 14: a 33 to 49 column paste is only listed, its quantity in column 34.
            imp = OpenImport("14", out f);
            var wide = new string[40].Select(c => "").ToArray();
            // 40 columns, with the code in column 0 and the full-width ５ in column 34.
            wide[0] = "a1836"; wide[34] = "５";
            Paste(imp, string.Join("\t", wide) + "\r\n");
            Assert.Equal(new[] { "A1836=5" }, List(imp));
            CloseScreens();
            // A 34 column copy stops before the quantity column: it is not listed but read as a table,
            // which holds no order.
            imp = OpenImport("14", out f);
            // Only columns 0 to 33, so there is no cell 34.
            Paste(imp, string.Join("\t", wide.Take(34)) + "\r\n");
            Assert.True(imp.IsDisposed);
            CloseScreens();
            Assert.Empty(Sections());

            // Partner 11: a long ＡＬＣ line carries its name in token 2 and its quantity in token 3;
            // a line of one token ends the paste with nothing ordered.
            var s = Import("11", x => Paste(x, "1 100 FX001 4 ＡＬＣパネル 600\nFX002 6\n"));
            Assert.Equal(new[] { "FX001:4", "FX002:6" }, Lines(s.Single()["MJUCHUID"]).Select(l => l["OEMWARIFU"] + ":" + l["JSU"]));
            captions.Clear();
            imp = OpenImport("11", out f);
            Paste(imp, "FX001 4\n\nFX002 6\n");
            CloseScreens();
            Assert.Empty(captions);
            // The blank line stops the paste: no dialog appears and only the section from the
            // first paste exists.
            Assert.Single(Sections());

            // Standard mode: with no quantity column in import.xlsx every line counts 1.
            Book("import.xlsx", Sheet("import", "1\t2\t3", "", "", "割符\t巾\t長さ", "V0001\t600\t3000"), Sheet("listdata", "項目名\t明細の列\t引用符", "割符\tWARIFU\t1", "巾\tHABA\t0", "長さ\tNAGASA\t0"));
            var setup = Path.Combine(dir, "db.xml");
            File.WriteAllText(setup, "<setup><AppDbPath>" + dir + "</AppDbPath></setup>");
            msystem.Setup_Read(setup);
            imp = OpenImport("0", out f);
            Drop(imp, Write("std.csv", "V0009,900,1800\r\nV0010,600,1800\r\n"));
            Ui.WaitForm<Form200>();
            Ui.Post(f, () => Ui.Get<Button>(f, "OkB").PerformClick());
            Ui.Settle();
            // The newest section is the last in order; each of its two lines counts 1.
            Assert.Equal(new[] { "1", "1" }, Col(Lines(Sections().Last()["MJUCHUID"]), "JSU"));
        }

        [Fact]
        public void Short_date_cells_take_defaults_and_an_unreadable_text_is_reported()
        {
            // Partner 14 table: date and time cells shorter than 8 characters give 2019-01-01 09:00.
            var s = Import("14", x => Paste(x, string.Join("\r\n", SelrozoTable("佐藤", "1/20", "A1836:3")) + "\r\n"));
            Assert.Equal("20190101:0900", s.Single()["KIBONYUBI"] + ":" + s[0]["NOUNYUTIME"]);
            // A date cell that is no date is reported, and nothing is ordered.
            captions.Clear();
            int n = Sections().Count;
            Form200 f;
            // Day 32 is no date, so one エラー caption is expected and the section count stays the
            // same.
            Paste(OpenImport("14", out f), string.Join("\r\n", SelrozoTable("佐藤", "2024/01/32", "A1836:3")) + "\r\n");
            Assert.Equal(new[] { "エラー" }, captions);
            Assert.Equal(n, Sections().Count);
            CloseScreens();

            // Standard mode: a line with more fields than import.xlsx maps is reported and nothing is imported.
            captions.Clear();
            var imp = OpenImport("0", out f);
            // Six fields, where the five-field line in B25 imports fine; an エラー caption is
            // expected and the work table stays empty.
            Drop(imp, Write("bad.csv", "V0001,2,600,3000,FG,1\r\n"));
            Ui.WaitForm<Form200>();
            Assert.Equal(new[] { "エラー" }, captions);
            Assert.Equal(0, data.Count_Work());
        }
    }
}
