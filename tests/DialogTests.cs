/*
 * Drives Form200's dialogs end to end. The constructor uses data to write a project file holding
 * one section and one line, and opens that file in the main window on its own thread. Each test
 * opens Form200 from a menu, fills in a dialog, then reads the result back from the project's
 * SQLite file. Clicks that open a dialog are started with BeginInvoke so the test thread can reach
 * the dialog, and Done waits for the click to return before anything is asserted. The last two
 * tests call HaikinCalc and MageCalc directly, with no window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace bririmex.Tests
{
    /// <summary>
    /// Form200's dialogs: the hole check Form250 (HaikinCalc, MageCalc), the catalogue picker Form400 and the
    /// OEM code Form280, opened from the main window.
    /// </summary>
    public class DialogTests : IDisposable
    {
        /// <summary>
        /// Passed to both Bui_NewWork and Bui_Save, so the section that is created and the one that
        /// is saved are the same record.
        /// </summary>
        const string Id = "20240101000000001";
        /// <summary>
        /// A GUID in "N" format (32 hex digits, no hyphens) gives each test instance its own
        /// folder, so parallel or repeated runs never share a project file.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "dialog-" + Guid.NewGuid().ToString("N"));
        readonly string file;
        readonly Form010 main;
        readonly Thread thread;
        /// <summary>
        /// Collects the captions of the message boxes answered through the answers hook; B11 checks
        /// that the hole-information box appeared.
        /// </summary>
        readonly List<string> captions = new List<string>();
        readonly IDisposable answers;

        public DialogTests()
        {
            Directory.CreateDirectory(dir);
            // One section of 3D panels (code 11), loads +2000/-1600, one line 600 x 3000 with anchors at 150.
            file = Path.Combine(dir, "p.MSL");
            // The file must exist and be set as OpenFileName before the section and line are
            // written. OpenFileName is cleared again before the main window starts, so the file
            // comes in only through the OpenItem menu.
            data.Db_Create(file);
            msystem.Mysetup.OpenFileName = file;
            data.Bui_NewWork("0", Id);
            data.Bui.SelectNo = 0;
            data.Bui.SeihinNo[0] = "11";
            data.Bui.SeihinMei[0] = "3D ﾊﾟﾈﾙ";
            data.Bui.MSWarifu[0] = "V1001";
            data.Bui.MJatu[0] = "100";
            data.Bui.MSeikajyuN[0] = "2000";
            data.Bui.MFukajyuN[0] = "1600";
            // Loads line work for section 0, the one picked by SelectNo. The line fields are then
            // filled in and inserted before the section is saved.
            data.Dtl_WorkLoad(0);
            data.Dtl.Warifu = "V1001";
            data.Dtl.MJatu = "100";
            data.Dtl.Haba1 = "600";
            data.Dtl.Nagasa1 = "3000";
            data.Dtl.Meji = "HH";
            data.Dtl.Anc_Kjn = "150";
            data.Dtl.Anc_Khn = "150";
            data.Dtl.Su = "1";
            data.Dtl_WorkInsert();
            data.Bui_Save(Id);
            msystem.Mysetup.OpenFileName = "";
            main = Ui.StartMain(out thread);
            Ui.ChooseFile(main, "OpenItem", "openFileDialog1", file);
            Ui.Settle();
            // Message boxes are answered "Yes" only once the file is already open in the main
            // window.
            answers = Ui.AnswerMessageBoxes(captions, "Yes");
        }

        public void Dispose()
        {
            // The finally disposes the answers hook even if closing the main window throws.
            // Settings and AllSend are then restored, because msystem and data keep their state
            // across tests.
            try { Ui.CloseMain(main, thread); }
            finally { answers.Dispose(); }
            msystem.Setup_Read(Application.StartupPath + "/setup.xml");
            data.Buken.AllSend = "0";
        }

        /// <summary>
        /// Wraps the given elements in a setup root, writes them to roles.xml in the test folder
        /// and loads them as the settings. Dispose loads setup.xml back.
        /// </summary>
        void Roles(string xml)
        {
            var roles = Path.Combine(dir, "roles.xml");
            File.WriteAllText(roles, "<setup>" + xml + "</setup>");
            msystem.Setup_Read(roles);
        }

        Form200 Open(string item)
        {
            // EditItem works on the grid's current row, so cell [0,0] is selected first; NewBui0
            // needs no selection.
            if (item == "EditItem")
                Ui.On(main, () => Ui.Get<DataGridView>(main, "dataGridView1").CurrentCell = Ui.Get<DataGridView>(main, "dataGridView1")[0, 0]);
            Ui.Post(main, () => Ui.Get<ToolStripMenuItem>(main, item).PerformClick());
            return Ui.WaitForm<Form200>();
        }

        /// <summary>Clicks on the form's thread and returns when the click (and the dialog it opened) has returned.</summary>
        static IAsyncResult Click(Control c, Action a) { return c.BeginInvoke(a); }

        /// <summary>
        /// Waits at most 30 seconds, so a dialog left open fails the test instead of hanging it.
        /// </summary>
        static void Done(IAsyncResult click) { Assert.True(click.AsyncWaitHandle.WaitOne(30000)); }

        /// <summary>Picks the catalogue entry whose text starts with entry.</summary>
        static void Pick(string entry)
        {
            var f = Ui.WaitForm<Form400>();
            Ui.On(f, () =>
            {
                var list = Ui.Get<ListBox>(f, "listBox1");
                list.SelectedIndex = list.Items.Cast<string>().ToList().FindIndex(s => s.StartsWith(entry));
                Ui.Get<Button>(f, "OkB").PerformClick();
            });
        }

        /// <summary>Presses 確定 and returns the value of the last saved section.</summary>
        string Saved(Form200 f, string column)
        {
            // After OK has been processed, reads the newest row of PB_MKJUH_TBL from the file
            // rather than from the form.
            Ui.Post(f, () => Ui.Get<Button>(f, "OkB").PerformClick());
            Ui.Settle();
            return Cell("PB_MKJUH_TBL", column);
        }

        /// <summary>The value in the project file's last row of table.</summary>
        string Cell(string table, string column)
        {
            // Opens its own connection, so only what the application has written to the file is
            // seen. Because column is spliced straight into the SQL, callers can join several
            // columns with || and check them as one string, such as "A1836/12A".
            using (var con = new System.Data.SQLite.SQLiteConnection("Data Source=" + file))
            {
                con.Open();
                // ORDER BY rowid DESC LIMIT 1 returns the most recently inserted row. On an empty
                // table ExecuteScalar returns null and ToString throws, which fails the test.
                return new System.Data.SQLite.SQLiteCommand("SELECT " + column + " FROM " + table + " ORDER BY rowid DESC LIMIT 1", con).ExecuteScalar().ToString();
            }
        }

        [Fact]
        public void B11_hole_check_writes_the_specified_rebar_and_the_hole()
        {
            // With AnaHole_Chk set the Anahole item can be used; the next test shows it disabled
            // without this role.
            Roles("<AnaHole_Chk>1</AnaHole_Chk>");
            var f = Open("EditItem");
            Ui.On(f, () => f.dataGridView1.CurrentCell = f.dataGridView1[0, 0]);
            // Anahole only returns once Form250 is closed, so the click runs asynchronously and is
            // awaited later with Done.
            var click = Click(f, () => Ui.Get<ToolStripMenuItem>(f, "Anahole").PerformClick());
            var h = Ui.WaitForm<Form250>();
            string haikin = null, mage = null, msg = null;
            Ui.On(h, () =>
            {
                // These three inputs reappear in MJWORKD_TBL as "22/100/300" after the specified
                // rebar.
                Ui.Get<TextBox>(h, "KeiT").Text = "22";
                Ui.Get<TextBox>(h, "W1T").Text = "100";
                Ui.Get<TextBox>(h, "L1T").Text = "300";
                // The labels are read on the dialog's thread after the calculation and before OK
                // closes the dialog.
                Ui.Get<Button>(h, "CalcB").PerformClick();
                haikin = Ui.Get<Label>(h, "HaikinL").Text;
                mage = Ui.Get<Label>(h, "MageL").Text;
                msg = Ui.Get<Label>(h, "MsgL").Text;
                Ui.Get<Button>(h, "OkB").PerformClick();
            });
            Done(click);
            Assert.StartsWith("標準配筋：45-50（Ａ側 4本　Ｈ側 5本　φ5）", haikin);
            Assert.Contains("穴あけ後：Ａ側 3本　Ｈ側 4本　φ5", haikin);
            Assert.StartsWith("◎：曲げＯＫ！", mage);
            // The specified rebar 4550 is the value that is later stored in HAIKIN_MC8.
            Assert.Equal("指定配筋：4550", msg);
            Assert.Contains("穴情報の確認", captions);
            Assert.Equal("4550/22/100/300", Cell("MJWORKD_TBL", "HAIKIN_MC8 || '/' || DRENKEI1_MC8 || '/' || DRENWICHI1_MC8 || '/' || DRENLICHI1_MC8"));
        }

        [Fact]
        public void B11_hole_check_needs_the_role_and_another_factory()
        {
            var f = Open("EditItem");
            Ui.On(f, () => Assert.False(Ui.Get<ToolStripMenuItem>(f, "Anahole").Enabled));
            Ui.On(f, f.Close);
            Roles("<AllClionChk>1</AllClionChk>");
            // The factory code is saved and then put back, because data.Buken outlives the test.
            var kojo = data.Buken.KojoC;
            data.Buken.KojoC = "26";
            f = Open("EditItem");
            Ui.On(f, () => Assert.False(Ui.Get<ToolStripMenuItem>(f, "Anahole").Enabled));
            data.Buken.KojoC = kojo;
        }

        [Fact]
        public void B14_catalogue_pick_sets_product_thickness_and_part()
        {
            var f = Open("NewBui0");
            var click = Click(f, () => Ui.Get<ToolStripDropDownButton>(f, "toolStripDropDownButton1").PerformClick());
            Pick("511　DSパネル");
            Done(click);
            Ui.On(f, () =>
            {
                Assert.Equal("511", Ui.Get<ComboBox>(f, "SCodeT").Text);
                Assert.Equal("DS ﾊﾟﾈﾙ", Ui.Get<ComboBox>(f, "comboBox1").Text);
                // The part V5101, together with thickness 100, is what gets saved as
                // "511/V5101/100".
                Assert.Equal("V5101", f.BuiT.Text);
            });
            Assert.Equal("511/V5101/100", Saved(f, "SEIHINNO_MC7 || '/' || MSWARIFU_MC7 || '/' || MJATU_MC7"));
        }

        [Fact]
        public void B15_option_type_pick_fills_the_option_field()
        {
            var f = Open("NewBui0");
            var click = Click(f, () => Ui.Get<ToolStripDropDownButton>(f, "toolStripDropDownButton1").PerformClick());
            Pick("12　3Dファッション");
            Done(click);
            // With a blank part the option field opens no picker.
            Ui.On(f, () => { var part = f.BuiT.Text; f.BuiT.Text = ""; Ui.Get<TextBox>(f, "textBox22").Focus(); f.BuiT.Text = part; f.BuiT.Focus(); });
            Assert.DoesNotContain(Ui.OpenForms(), x => x is Form400);
            // 3D fashion (code 12, thickness 100): html\0fashion\100.html
            click = Click(f, () => Ui.Get<TextBox>(f, "textBox22").Focus());
            var o = Ui.WaitForm<Form400>();
            // The four option types must appear in exactly this order.
            Ui.On(o, () => Assert.Equal(new[] { "DL01", "DW01", "ZY01", "RI01" }, Ui.Get<ListBox>(o, "listBox1").Items.Cast<string>()));
            Pick("DW01");
            Done(click);
            Ui.On(f, () => Assert.Equal("DW01", Ui.Get<TextBox>(f, "textBox22").Text));
            Assert.Equal("DW01", Saved(f, "MTYPE01_MC7"));
        }

        [Fact]
        public void B16_oem_code_is_written_to_the_line()
        {
            Roles("<AllClionChk>1</AllClionChk>");
            // With AllClionChk set and AllSend at "11", the WarifuChg item opens Form280. Dispose
            // resets AllSend to "0".
            data.Buken.AllSend = "11";
            var f = Open("EditItem");
            Ui.On(f, () => f.dataGridView1.CurrentCell = f.dataGridView1[0, 0]);
            var click = Click(f, () => Ui.Get<ToolStripMenuItem>(f, "WarifuChg").PerformClick());
            var o = Ui.WaitForm<Form280>();
            Ui.On(o, () =>
            {
                // The code is typed in lower case; both the grid and the file store "A1836".
                Ui.Get<TextBox>(o, "OemT").Text = "a1836";
                Ui.Get<Button>(o, "OkB").PerformClick();
            });
            Done(click);
            Ui.On(f, () => Assert.Equal("A1836", f.dataGridView1["OEMWARIFU", 0].Value.ToString()));
            // The first line had no check mark, so it is taken from the piece-code master (bukenno + schk2).
            Assert.Equal("A1836/12A", Cell("MJWORKD_TBL", "OEMWARIFU_MC8 || '/' || MCHK_MC8"));
        }

        [Fact]
        public void HaikinCalc_standard_and_cut_rebar()
        {
            var h = new HaikinCalc
            {
                Kcode = "20", seihin = 1, FaCode = 1, Bui = "V", Meji = "HH", Atsu = 100, BHaba = 600, PLength = 3000,
                AncL1 = 150, AncL2 = 150, Wp = 2000, Wm = 1600, Ana_h = 300, Ana_c = 35
            };
            // The clear span is 3000 - 150 - 150 = 2700, which is the value the expected bar
            // counts depend on.
            var r = h.GetHaikin("Haikin_Std.xml");
            // Clear span 2700: +2000 needs 5 bars (A5_50 2850), -1600 4 bars (A4_50 2860), diameter 5.
            Assert.Equal("45-50", h.StdHaikin);
            Assert.Equal("A20", h.Anctype);
            // The hole band 300 ± 30 (from the lower edge, mark 0) cuts the H side's middle bar (60,180,300,420,540)
            // and misses the A side's (60,220,380,540).
            Assert.Equal(new[] { 4, 5, 5, 4, 4, 5 }, r.Cast<int>());
            Assert.Equal(0, h.Marking);

            // +3000 at the same span needs diameter 7 (A5_70): the A side turns to 7 too, 5 bars at width 600.
            h = new HaikinCalc { Kcode = "30", seihin = 1, FaCode = 1, Bui = "V", Meji = "EE", Atsu = 100, BHaba = 600, PLength = 3000, AncL1 = 150, AncL2 = 150, Wp = 3000, Wm = 1600, Ana_h = 100, Ana_c = 35 };
            r = h.GetHaikin("Haikin_Std.xml");
            Assert.Equal("55-70", h.StdHaikin);
            Assert.Equal(1, h.Marking);
        }

        [Fact]
        public void MageCalc_capacity_against_moment_and_the_judge()
        {
            // A 100 x 600 panel, clear span 270 cm, 4 + 4 bars of diameter 5, cover 1.5 cm (N and cm).
            var m = new MageCalc { Wp = 2000, Wm = 1600, BHaba = 60, AncL1 = 15, Ana_n = 150 };
            // M- equals M+ scaled by 1600/2000: 109350 × 0.8 = 87480.
            var c = m.Mage_Value(1, 10, 60, 270, 4, 4, 5, 1.5, 1.5);
            // Hole at mid-span: M+ = 1200 N/m x 2.7^2 / 8 = 109350 N·cm and M- = 87480 both exceed the
            // capacity, which the indexK limit caps at 76542.
            Assert.Equal(new double[] { 109350, 87480 }, new[] { c[5], c[6] });
            Assert.Equal(new double[] { 76542, 76542 }, new[] { c[1], c[2] });
            Assert.False(m.MageResult);
            Assert.Equal("×：曲げＮＧ！", m.Message);
            // Both values are 1300 and SResult still holds, even though the bending check failed.
            Assert.Equal(new double[] { 1300, 1300 }, new[] { c[7], c[8] });
            Assert.True(m.SResult);

            // Near the anchor the moment is small enough.
            m = new MageCalc { Wp = 2000, Wm = 1600, BHaba = 60, AncL1 = 15, Ana_n = 40 };
            c = m.Mage_Value(1, 10, 60, 270, 4, 4, 5, 1.5, 1.5);
            Assert.True(m.MageResult);
            Assert.Equal("◎：曲げＯＫ！", m.Message);
            Assert.Equal(2000, c[7]);
        }
    }
}
