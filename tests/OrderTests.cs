/*
 * End-to-end tests of sending an order, either through the main window's menu or by calling
 * order.MslSend, MslData and DiffData directly on a worker thread. The constructor snapshots the
 * files of the Order, Temp and Outbox folders under the user's Documents, then creates a
 * two-section project and an EDISH line. Dispose closes any window, rereads setup.xml, deletes
 * files absent from the snapshot and writes the snapshot bytes back. This leaves those shared
 * folders as the tests found them. The window tests chain Start, Buken and Send; the direct tests
 * load the project themselves and clear the order file with an empty id first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace bririmex.Tests
{
    /// <summary>Sending the order from the main window: confirmation, order and diff files, send package, mail.</summary>
    public class OrderTests : IDisposable
    {
        /// <summary>
        /// Both ids are 17 characters; B48 expects the order file to carry their last six.
        /// </summary>
        const string Id1 = "20240101000000001", Id2 = "20240101000000002";
        // The one detail row of each section (V1001, 100 thick, 600 x 1800, 2 pieces), field by field.
        const string Detail = "V1001" + "0000" + "0000" + "100" + "0600" + "0000" + "1800" + "  " + "00002" + "ST  "
            + "0000" + "0000" + "0000" + "0000" + "0000" + "0000" + "0" + "0000" + "0000";

        /// <summary>
        /// The program writes here whatever temp folder holds the project, which is why the fixture
        /// snapshots and restores it.
        /// </summary>
        static readonly string Root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "BELROVIK", "BRIRIMEX");
        static readonly string Order = Path.Combine(Root, "Order");
        static readonly string Outbox = Path.Combine(Root, "Outbox");
        static readonly Encoding SJis = Encoding.GetEncoding("shift_jis");

        /// <summary>
        /// A fresh folder per test instance for the project and for the setup file of B51.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "order-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Taken before anything runs, so Dispose can tell new files from existing ones and restore
        /// the latter's contents.
        /// </summary>
        readonly Dictionary<string, byte[]> before;
        readonly string file;
        readonly List<string> captions = new List<string>();
        Form010 main;
        Thread thread;

        public OrderTests()
        {
            Directory.CreateDirectory(dir);
            before = Files().ToDictionary(f => f, File.ReadAllBytes);
            file = ProjectTests.NewProject(Path.Combine(dir, "p.MSL"), Id1, Id2);
            // B50 expects this line to become the last line of masalnet.csv after a send.
            data.Edish_Save("EDISH,1234,山田ビル");
            // Cleared so the window tests open the project through the file dialog themselves.
            msystem.Mysetup.OpenFileName = "";
        }

        public void Dispose()
        {
            if (main != null) Ui.CloseMain(main, thread);
            // Rereading setup.xml undoes B51's setup file and any other setting a test changed.
            msystem.Setup_Read(Application.StartupPath + "/setup.xml");
            msystem.Mysetup.OpenFileName = "";
            // New files are removed first and the snapshot is then written back, which also undoes
            // changes to files that already existed.
            foreach (var f in Files().Where(f => !before.ContainsKey(f))) File.Delete(f);
            foreach (var f in before) File.WriteAllBytes(f.Key, f.Value);
        }

        // What the program writes under Documents\BELROVIK\BRIRIMEX.
        static IEnumerable<string> Files()
        {
            // Folders that don't exist are skipped, so Directory.GetFiles never sees a missing
            // path.
            return new[] { "Order", "Temp", "Outbox" }.Select(d => Path.Combine(Root, d)).Where(Directory.Exists).SelectMany(Directory.GetFiles);
        }

        /// <summary>Starts bririmex, opens the project and enters the agent, office and submission date.</summary>
        void Start(string dairiten = "1234", string jigo = "12")
        {
            main = Ui.StartMain(out thread);
            Ui.ChooseFile(main, "OpenItem", "openFileDialog1", file);
            Ui.Settle();
            // The submission date 2024/01/10 is what the header block of B48 shows as 240110.
            Buken("DairitenC", dairiten, "JigoC", jigo, "Teisyutsu", "2024/01/10");
        }

        /// <summary>Enters project values (name, value, ...) in the 物件情報 grid and saves them.</summary>
        void Buken(params string[] nv)
        {
            Ui.On(main, () =>
            {
                var g = Ui.Get<DataGridView>(main, "BukenGrid");
                // Names and values come in pairs, so the loop steps by two. Each name is looked up
                // in data.BukenCols to find its grid row, and the value goes into column 1.
                for (int i = 0; i < nv.Length; i += 2) g[1, Array.IndexOf(data.BukenCols, nv[i])].Value = nv[i + 1];
                Ui.Get<Button>(main, "BukenSaveB").PerformClick();
            });
        }

        /// <summary>Selects the grid rows, clicks the send item and answers Form410 (null: no Form410 expected).</summary>
        string Send(string item, string button, params int[] rows)
        {
            Ui.On(main, () =>
            {
                var g = Ui.Get<DataGridView>(main, "dataGridView1");
                g.ClearSelection();
                foreach (int r in rows) g.Rows[r].Selected = true;
            });
            // Stays null when button is null, which lets B47 assert that no confirmation form
            // appeared.
            string count = null;
            using (Ui.AnswerMessageBoxes(captions))
            {
                // The click opens the modal Form410, which has to be answered below before the
                // handler can finish.
                Ui.Post(main, () => Ui.Get<ToolStripMenuItem>(main, item).PerformClick());
                if (button != null)
                {
                    var f = Ui.WaitForm<Form410>();
                    // CountL's text is read before the button closes the form.
                    Ui.On(f, () => { count = f.CountL.Text; Ui.Get<Button>(f, button).PerformClick(); });
                }
                Ui.Settle();
            }
            return count;
        }

        static string[] Lines(string path) { return File.ReadAllLines(path, SJis); }

        static string[] NewFiles(string folder, string pattern, Dictionary<string, byte[]> before)
        {
            // Returns an empty array rather than throwing when the folder has not been created
            // yet.
            return Directory.Exists(folder) ? Directory.GetFiles(folder, pattern).Where(f => !before.ContainsKey(f)).ToArray() : new string[0];
        }

        [Fact]
        public void B47_sending_is_confirmed_with_the_count_of_the_selected_sections()
        {
            Start();
            // Two selected rows give a count of 2; Cancel leaves the project unsent and writes no
            // package file.
            Assert.Equal("2", Send("SendItem", "CanB", 0, 1));
            Assert.False(data.Buken.Send);
            Assert.Empty(NewFiles(Order, "*.MSL", before));

            // OK sends and marks the project sent, and the package is named after the agent code
            // 1234.
            Assert.Equal("1", Send("SendItem", "OkB", 1));
            Assert.True(data.Buken.Send);
            Assert.Single(NewFiles(Order, "1234_*.MSL", before));

            // With the office code empty, the send stops before Form410 and shows an エラー box
            // instead.
            Buken("JigoC", "");
            Assert.Null(Send("SendItem", null, 0));
            Assert.Equal(new[] { "エラー" }, captions);
        }

        [Fact]
        public void B48_the_order_file_holds_one_block_per_selected_section()
        {
            Start();
            Send("SendItem", "OkB", 0, 1);
            var lines = Lines(Path.Combine(Order, "masalnet.dat"));
            // Each section fills 24 lines, so two sections give 48.
            Assert.Equal(2 * 24, lines.Length);
            for (int b = 0; b < 2; b++)
            {
                var block = lines.Skip(24 * b).ToArray();
                // The header holds HDR, today's yyMMdd, four digits, a fixed field and the section
                // count padded to three digits, here [002].
                Assert.Matches(@"^HDR " + DateTime.Now.ToString("yyMMdd") + @" \d{4} MNSTEST0    \[002\]$", block[0]);
                Assert.Equal("&01\"\",\"00\",", block[1]);
                // Line &02 starts with the submission date as 240110 and carries today's date
                // further on.
                Assert.Equal("&02\"240110\",\"0\",\"0\",\"00\",\"" + DateTime.Now.ToString("yyMMdd") + "\",\"C001\",\"000002\",\"001\",", block[2]);
                Assert.Equal("&04\"\",\"1234\",", block[4]);
                Assert.Equal("&12\"12\",\"\",\"\",", block[12]);
                Assert.StartsWith("&21\"MSL", block[21]);
                // Line &21 ends with the last six characters of the section id, Substring(11) of
                // 17.
                Assert.EndsWith("\"" + (b == 0 ? Id1 : Id2).Substring(11) + "\",\"00\",", block[21]);
                // The detail line is $%& followed by Detail and ten spaces of padding.
                Assert.Equal("$%&" + Detail + "          ", block[22]);
                // END is padded to eight characters.
                Assert.Equal("END     ", block[23]);
            }
        }

        [Fact]
        public void B49_the_diff_file_of_each_section_holds_its_rows()
        {
            Start();
            Send("SendItem", "OkB", 0, 1);
            // In the diff file a space follows the code, and another is inserted before the kind
            // field ST.
            foreach (var id in new[] { Id1, Id2 })
                Assert.Equal(new[] { Detail.Substring(0, 5) + " " + Detail.Substring(5).Replace("ST  ", " ST  ") },
                    Lines(Path.Combine(Root, "Temp", id + ".txt")));
        }

        [Fact]
        public void B50_the_send_package_holds_only_the_chosen_sections_and_the_summary_line_is_added()
        {
            Start();
            // Only row 1, the second section, is sent.
            Send("SendItem", "OkB", 1);
            var copy = NewFiles(Order, "1234_*.MSL", before).Single();
            // The package name is the agent code, an underscore and twelve digits.
            Assert.Matches(@"1234_\d{12}\.MSL$", copy);
            using (var con = new SQLiteConnection("Data Source=" + copy))
            {
                con.Open();
                Func<string, string> one = sql => new SQLiteCommand(sql, con).ExecuteScalar().ToString();
                // Both job tables hold only Id2 and the work tables are empty, so the copy carries
                // just the chosen section.
                Assert.Equal(Id2, one("SELECT group_concat(MJUCHUID_MC7) FROM PB_MKJUH_TBL"));
                Assert.Equal(Id2, one("SELECT group_concat(DISTINCT MJUCHUID_MC8) FROM MJUCHUD_TBL"));
                Assert.Equal("0", one("SELECT (SELECT COUNT(*) FROM MJWORKH_TBL) + (SELECT COUNT(*) FROM MJWORKD_TBL)"));
            }
            // The EDISH line saved in the constructor is appended as the summary line.
            Assert.Equal("EDISH,1234,山田ビル", Lines(Path.Combine(Order, "masalnet.csv")).Last());
            // After the send, MSoshinkai reads 0 at index 1 and 1 at index 2, and OrderDate at
            // index 2 holds today as yyyyMMdd.
            Assert.Equal(new[] { "0", "1" }, new[] { data.Bui.MSoshinkai[1], data.Bui.MSoshinkai[2] });
            Assert.Equal(DateTime.Today.ToString("yyyyMMdd"), data.Bui.OrderDate[2]);
        }

        [Fact]
        public void B51_the_order_mail_with_its_attachment_goes_to_the_outbox()
        {
            Start();
            File.WriteAllText(Path.Combine(dir, "pw.xml"), "<setup><PW>secret</PW></setup>");
            // This setup file adds a PW value; rereading setup.xml in Dispose removes it again.
            msystem.Setup_Read(Path.Combine(dir, "pw.xml"));
            Send("SendItem", "OkB", 0, 1);
            // Sending two sections must add exactly one new .eml to Outbox.
            var eml = NewFiles(Outbox, "*.eml", before);
            Assert.Single(eml);
            var text = File.ReadAllText(eml[0]);
            Assert.Contains("To: test@order.example\r\n", text);
            // The subject is base64 of its UTF-8 bytes in encoded-word form, and the body is
            // base64 as well.
            Assert.Contains("Subject: =?utf-8?B?" + Convert.ToBase64String(Encoding.UTF8.GetBytes("testing")) + "?=", text);
            Assert.Contains("Content-Disposition: attachment; filename=\"order.db\"", text);
            Assert.Contains(Convert.ToBase64String(Encoding.UTF8.GetBytes("body text")), text);

            // The second entry sends through mail.dll loaded by name (it first shows the program's folder),
            // also after another folder became the current one.
            Directory.SetCurrentDirectory(dir);
            Send("SendItem2", "OkB", 0);
            // The only box shown has an empty caption, and a second .eml then appears.
            Assert.Equal(new[] { "" }, captions);
            Assert.Equal(2, NewFiles(Outbox, "*.eml", before).Length);
        }

        // Runs a call on its own thread, as the window's handler does, answering its message boxes.
        bool Call(Func<bool> call)
        {
            bool r = false;
            using (Ui.AnswerMessageBoxes(captions))
                Assert.True(Ui.Start(() => r = call()).Join(30000));
            return r;
        }

        [Fact]
        public void Sending_is_refused_without_agent_or_office_code()
        {
            // An empty agent, an empty office and office 0 each count as no code.
            foreach (var c in new[] { new[] { "", "12" }, new[] { "1234", "" }, new[] { "1234", "0" } })
            {
                data.Buken.DairitenC = c[0];
                data.Buken.JigoC = c[1];
                captions.Clear();
                // MslSend refuses by returning false after one エラー box.
                Assert.False(Call(() => order.MslSend("1")));
                Assert.Equal(new[] { "エラー" }, captions);
            }
        }

        [Fact]
        public void Order_data_is_refused_for_unknown_codes_missing_OEM_codes_mixed_thickness_minus_counts_and_mixed_widths()
        {
            // Setting the name and loading directly opens the project without a window.
            msystem.Mysetup.OpenFileName = file;
            data.Project_Load();
            // Each case is a Jyokn value plus detail rows (code, thickness, width, count, OEM
            // code), and only the last, Jyokn 12 with an OEM code, is valid. The first five are an
            // unknown code, Jyokn 12 without an OEM code, thicknesses 100 and 120 mixed, a count
            // of -2, and widths 250 and 600 mixed.
            var cases = new[] {
                new { Jyokn = "10", Rows = new[] { new[] { "XXXXX", "100", "600", "2", "" } } },
                new { Jyokn = "12", Rows = new[] { new[] { "V1001", "100", "600", "2", "" } } },
                new { Jyokn = "10", Rows = new[] { new[] { "V1001", "100", "600", "2", "" }, new[] { "V1002", "120", "600", "2", "" } } },
                new { Jyokn = "10", Rows = new[] { new[] { "V1001", "100", "600", "-2", "" } } },
                new { Jyokn = "0", Rows = new[] { new[] { "V1001", "100", "250", "2", "" }, new[] { "V1002", "100", "600", "2", "" } } },
                new { Jyokn = "12", Rows = new[] { new[] { "V1001", "100", "600", "2", "OEM01" } } } };
            for (int k = 0; k < cases.Length; k++)
            {
                // One section per case, ID0000 to ID0005.
                string id = "ID000" + k;
                data.Bui_Insert(0, id, "0", "11", "100", "V1001", "0", "0", "0", "20240301", "0900", "104", "",
                    cases[k].Jyokn, "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                // Dtl_Set takes the count before the code, so r[3] comes first.
                foreach (var r in cases[k].Rows)
                    data.Dtl_Set(id, r[3], r[0], r[1], r[2], "1800", "", r[4], "", "", "", "", "", "", "", "", "", null);
            }
            // Reloads the sections so MslData sees the new rows.
            data.Bui_Load();
            var dat = Path.Combine(Order, "masalnet.dat");
            for (int k = 0; k < cases.Length; k++)
            {
                captions.Clear();
                // An empty id deletes masalnet.dat, so each case starts without the file.
                Call(() => order.MslData("", 0, 0, 0));
                bool ok = Call(() => order.MslData("ID000" + k, k + 3, 0, 1));
                Assert.Equal(k == cases.Length - 1, ok);
                Assert.Equal(ok ? new string[0] : new[] { "エラー" }, captions.ToArray());
                // Mixed widths (factory 30) are found after the block is complete; the others stop at a detail line.
                Assert.Equal(k >= 4, Lines(dat).Last() == "END     ");
            }
        }

        [Fact]
        public void Fixed_width_fields_are_cut_from_the_left_or_padded_and_an_empty_id_deletes_the_order_file()
        {
            msystem.Mysetup.OpenFileName = file;
            data.Project_Load();
            // Loads 12345 and 7 are too long and too short for their four-character fields.
            data.Bui_Insert(0, "ID0009", "0", "11", "100", "V1001", "0", "12345", "7", "20240301", "0900", "104", "",
                "0", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            // Every detail value is off-width: count 123456, code AV1001, thickness 1000, width
            // 12000, length 900, joint ABC and kind 25.
            data.Dtl_Set("ID0009", "123456", "AV1001", "1000", "12000", "900", "ABC", "", "", "", "25", "", "", "", "", "", "", null);
            data.Bui_Load();
            Call(() => order.MslData("", 0, 0, 0));
            // The last argument, 1234, ends up as [234] in the header.
            Assert.True(Call(() => order.MslData("ID0009", 3, 0, 1234)));
            Assert.True(Call(() => order.DiffData("ID0009", 3, 0, 1)));
            var dat = Lines(Path.Combine(Order, "masalnet.dat"));
            Assert.EndsWith("[234]", dat[0]);
            // code, loads, thickness, width, width 2, length, joint, count, kind (SHUKN 25), then the defaults
            var fields = "V1001" + "2345" + "0007" + "000" + "2000" + "0000" + "0900" + "BC" + "23456" + "25  ";
            // Values that are too long keep their rightmost characters (12345 to 2345, AV1001 to
            // V1001, 123456 to 23456), short numbers are zero-padded on the left (7 to 0007, 900
            // to 0900) and the kind is space-padded on the right.
            Assert.StartsWith("$%&" + fields, dat[dat.Length - 2]);
            // The diff line carries the same fields, with a space after the code.
            Assert.StartsWith("V1001 " + fields.Substring(5), Lines(Path.Combine(Root, "Temp", "ID0009.txt"))[0]);

            // Once an order file exists, an empty id deletes it.
            Call(() => order.MslData("", 0, 0, 0));
            Assert.False(File.Exists(Path.Combine(Order, "masalnet.dat")));
        }
    }
}
