/*
 * Drives the section editor Form200 through the main window, which runs on its own thread. The
 * constructor builds a project with section ID1 holding three rows, V1001 from NewProject plus
 * V1002 and V1003 with joint FG, and opens it. Each test opens an editor from a menu item and sets
 * values by typing into controls. Actions that open a modal dialog are queued with BeginInvoke so
 * the test thread stays free to answer it; message boxes are answered and their captions
 * collected. Dispose closes the window and undoes the role and project settings the tests change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace bririmex.Tests
{
    /// <summary>The section editor Form200: header rules, lines, filter, save, unlock, joints, workbooks.</summary>
    public class SectionEditorTests : IDisposable
    {
        /// <summary>
        /// A per-instance temp folder keeps each test's project file separate.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "section-" + Guid.NewGuid().ToString("N"));
        readonly string file;
        readonly Form010 main;
        readonly Thread thread;
        /// <summary>
        /// Captions of answered message boxes, in the order they were shown.
        /// </summary>
        readonly List<string> captions = new List<string>();

        public SectionEditorTests()
        {
            Directory.CreateDirectory(dir);
            file = ProjectTests.NewProject(Path.Combine(dir, "p.MSL"), "ID1");
            // The extra rows are V1002 at 900 × 2400 and V1003 at 600 × 3000, both with joint FG;
            // the grid lists V1001, V1002, V1003.
            data.Dtl_Set("ID1", "1", "V1002", "100", "900", "2400", "FG", "", "", "", "", "", "", "", "", "", "", null);
            data.Dtl_Set("ID1", "1", "V1003", "100", "600", "3000", "FG", "", "", "", "", "", "", "", "", "", "", null);
            msystem.Mysetup.OpenFileName = "";
            main = Ui.StartMain(out thread);
            Ui.ChooseFile(main, "OpenItem", "openFileDialog1", file);
            Ui.Settle();
        }

        public void Dispose()
        {
            Ui.CloseMain(main, thread);
            // Re-reading setup.xml undoes any roles loaded by Roles, and the three project fields
            // go back to the values the tests start from.
            msystem.Setup_Read(Application.StartupPath + "/setup.xml");
            data.Buken.AllSend = "0";
            data.Buken.KojoC = "30";
            data.Buken.KajyuKeisan = "0";
        }

        /// <summary>Sets project values in the main window's grid and saves them.</summary>
        void Buken(params string[] nv)
        {
            Ui.On(main, () =>
            {
                var g = Ui.Get<DataGridView>(main, "BukenGrid");
                // Arguments come in name/value pairs; an odd count throws on nv[i + 1], and a name
                // missing from BukenCols gives index -1 and fails in the grid indexer.
                for (int i = 0; i < nv.Length; i += 2) g[1, Array.IndexOf(data.BukenCols, nv[i])].Value = nv[i + 1];
                Ui.Get<Button>(main, "BukenSaveB").PerformClick();
            });
        }

        Form200 Edit()
        {
            Ui.Post(main, () => Ui.Get<ToolStripMenuItem>(main, "EditItem").PerformClick());
            return Ui.WaitForm<Form200>();
        }

        /// <summary>
        /// Shorthand for looking up a named control of type T on the editor.
        /// </summary>
        static T C<T>(Form200 f, string name) { return Ui.Get<T>(f, name); }

        Form200 New(string item)
        {
            Ui.Post(main, () => Ui.Get<ToolStripMenuItem>(main, item).PerformClick());
            return Ui.WaitForm<Form200>();
        }

        /// <summary>Types text into the control and leaves it for the next one.</summary>
        static void Type(Form200 f, Control c, string text, string next = "textBox3")
        {
            // Moving focus to the next control after setting the text lets the edited control's
            // leave handling run, which is where the editor reacts to the input.
            Ui.On(f, () => { c.Focus(); c.Text = text; C<Control>(f, next).Focus(); });
        }

        /// <summary>Runs action on the form's thread without waiting (it may open a dialog).</summary>
        static IAsyncResult Post(Control c, Action action)
        {
            // BeginInvoke queues the action on the control's thread and returns at once; a
            // blocking call would hang while the action waits on a modal dialog.
            return c.BeginInvoke(action);
        }

        static IAsyncResult Click(Form200 f, string item)
        {
            return Post(f, () => C<ToolStripItem>(f, item).PerformClick());
        }

        /// <summary>Waits until the posted action has returned.</summary>
        static void Wait(IAsyncResult r)
        {
            // A 30-second limit turns a hang into a failed assertion.
            Assert.True(r.AsyncWaitHandle.WaitOne(30000));
        }

        /// <summary>Answers the InputBox that the posted action opens with text.</summary>
        static void Answer(IAsyncResult r, string text)
        {
            var end = DateTime.Now.AddSeconds(30);
            Form b;
            // Polls every 100 ms for a visible form with the InputBox title and gives up after 30
            // seconds.
            while ((b = Ui.OpenForms().FirstOrDefault(x => x.Visible && x.Text == "解除パスワード入力")) == null)
            {
                if (DateTime.Now > end) throw new TimeoutException("InputBox did not open");
                Thread.Sleep(100);
            }
            // Fills the first text box and presses the dialog's accept button, then waits for the
            // posted action to finish.
            Ui.On(b, () => { b.Controls.OfType<TextBox>().First().Text = text; ((Button)b.AcceptButton).PerformClick(); });
            Wait(r);
        }

        /// <summary>Waits until the fake xdg-open has been given target.</summary>
        static void Opened(string log, string target)
        {
            var end = DateTime.Now.AddSeconds(10);
            // The log has one opened target per line and the target must match a whole line; the
            // wait ends after 10 seconds.
            while (!(File.Exists(log) && File.ReadAllLines(log).Contains(target)))
            {
                if (DateTime.Now > end) throw new TimeoutException(target + " was not opened");
                Thread.Sleep(100);
            }
        }

        /// <summary>Gives the user the roles in the settings XML fragment.</summary>
        void Roles(string xml)
        {
            var roles = Path.Combine(dir, "roles.xml");
            // The fragment is wrapped in a setup root element and loaded like the normal settings
            // file.
            File.WriteAllText(roles, "<setup>" + xml + "</setup>");
            msystem.Setup_Read(roles);
        }

        /// <summary>The partner workbook the program reads (Master\clionj.xlsx).</summary>
        static readonly string Clionj = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "BELROVIK", "BRIRIMEX", "Master", "clionj.xlsx");

        /// <summary>Enters the product code and leaves it; returns the thickness list.</summary>
        static string Atu(Form200 f, string code)
        {
            // Leaving the product code box refills the AtuT thickness list, which is returned
            // comma-joined.
            Type(f, C<ComboBox>(f, "SCodeT"), code);
            string r = null;
            Ui.On(f, () => r = string.Join(",", C<ComboBox>(f, "AtuT").Items.Cast<object>()));
            return r;
        }

        static string Text(Form200 f, string name)
        {
            string r = null;
            Ui.On(f, () => r = C<Control>(f, name).Text);
            return r;
        }

        static string Password()
        {
            // The day's password: the MD5 of today's date as yyyy/MM/dd, upper-cased, 8 characters
            // from index 1.
            return msystem.get_MD5(DateTime.Now.ToString("yyyy/MM/dd")).ToUpper().Substring(1, 8);
        }

        static string[] Col(DataTable t, string col)
        {
            return t.Rows.Cast<DataRow>().Select(r => r[col].ToString()).ToArray();
        }

        string[] Grid(Form200 f, string col)
        {
            string[] v = null;
            // The new-entry row is skipped since its cells hold no value.
            Ui.On(f, () => v = f.dataGridView1.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[col].Value.ToString()).ToArray());
            return v;
        }

        static void Select(Form200 f, int row)
        {
            // With three lines, row 3 is the grid's new-entry row.
            Ui.On(f, () => f.dataGridView1.CurrentCell = f.dataGridView1[0, row]);
        }

        [Fact]
        public void B5_part_code_is_normalised_and_wind_loads_go_to_the_work_rows()
        {
            // Turns on the load calculation with its inputs, so the editor fills load values for
            // the section.
            Buken("KajyuKeisan", "1", "Sodokubun", "1", "Takasa", "10", "KijyunVo", "34");
            var f = Edit();
            Ui.On(f, () =>
            {
                f.BuiT.Focus();
                f.BuiT.Text = "v1";
                // Entering "v1" and pressing Return upper-cases it and pads the number to V0001,
                // then moves to textBox9 and shows its hint.
                Ui.Call(f, "Form200_KeyDown", f, new KeyEventArgs(Keys.Return));
                Assert.Same(C<TextBox>(f, "textBox9"), f.ActiveControl);
                Assert.Equal("地盤面からのパネル取り付け高さ(ｍ)を入力して下さい", C<Label>(f, "HintLabel1").Text);
            });
            Assert.Equal(new[] { "V0001", "1900", "1600" }, new[] { "BuiT", "textBox11", "textBox12" }.Select(n => Text(f, n)));
            var t = data.WorkDTL_table("", "", "");
            // Every work row is renumbered from the new code, V0001 to V0003, and all get the same
            // two loads.
            Assert.Equal(new[] { "V0001", "V0002", "V0003" }, Col(t, "WARIFU_MC8"));
            Assert.Equal(new[] { "1900" }, Col(t, "SEIKAJYU_MC8").Distinct());
            Assert.Equal(new[] { "1600" }, Col(t, "FUKAJYU_MC8").Distinct());

            using (Ui.AnswerMessageBoxes(captions))
            {
                // Both entries raise a warning; the load is recalculated to 2200 for a height of
                // 12, and comboBox20 goes back to "00".
                Type(f, C<TextBox>(f, "textBox9"), "12");
                Type(f, C<ComboBox>(f, "comboBox20"), "05");
            }
            Assert.Equal(new[] { "えらいこっちゃ", "えらいこっちゃ" }, captions);
            Assert.Equal(new[] { "2200", "1600", "00" }, new[] { "textBox11", "textBox12", "comboBox20" }.Select(n => Text(f, n)));
            Assert.Equal(new[] { "2200" }, Col(data.WorkDTL_table("", "", ""), "SEIKAJYU_MC8").Distinct());
        }

        [Fact]
        public void B8_copy_paste_and_delete_lines()
        {
            var f = Edit();
            // Row 1 is V1002; copying it and pasting at row 0 gives V1002, V1001, V1002, V1003.
            Select(f, 1);
            Ui.On(f, () => C<ToolStripItem>(f, "LCopy").PerformClick());
            Select(f, 0);
            using (Ui.AnswerMessageBoxes(captions, "Yes"))
            {
                Wait(Click(f, "LPaste"));
                // Row 3 is now V1003; deleting it leaves three lines, renumbered 1 to 3.
                Select(f, 3);
                Wait(Post(f, () => Ui.Call(f, "dataGridView1_KeyDown", f.dataGridView1, new KeyEventArgs(Keys.Delete))));
            }
            Assert.Equal(new[] { "貼付の確認", "削除の確認" }, captions);
            Assert.Equal(new[] { "V1002", "V1001", "V1002" }, Grid(f, "Warifu"));
            Assert.Equal(new[] { "1", "2", "3" }, Grid(f, "Column1"));
            Assert.Equal(new[] { "V1002", "V1001", "V1002" }, Col(data.WorkDTL_table("", "", ""), "WARIFU_MC8"));
        }

        [Fact]
        public void Delete_on_the_new_entry_row_keeps_the_lines()
        {
            var f = Edit();
            // Delete on the new-entry row removes nothing, from the grid or from the work rows.
            Select(f, 3);
            using (Ui.AnswerMessageBoxes(captions, "Yes"))
            {
                Ui.On(f, () => Ui.Call(f, "dataGridView1_KeyDown", f.dataGridView1, new KeyEventArgs(Keys.Delete)));
            }
            Assert.Equal(new[] { "V1001", "V1002", "V1003" }, Grid(f, "Warifu"));
            Assert.Equal(new[] { "V1001", "V1002", "V1003" }, Col(data.WorkDTL_table("", "", ""), "WARIFU_MC8"));
        }

        [Fact]
        public void B9_filter_lines_by_width_length_and_joint()
        {
            var f = Edit();
            Ui.On(f, () =>
            {
                // Choosing radioButton3 hides panel2.
                C<RadioButton>(f, "radioButton3").Checked = true;
                Assert.False(C<Panel>(f, "panel2").Visible);
                C<TextBox>(f, "HabaTxBox").Text = "600";
                C<TextBox>(f, "NagaTxBox").Text = "";
                C<TextBox>(f, "MejiBox").Text = "";
                // The filter shows the two rows of width 600, button1 reads ＯＦＦ, and label2 counts
                // 2; a second click shows all rows again.
                C<Button>(f, "button1").PerformClick();
                Assert.Equal("ＯＦＦ", C<Button>(f, "button1").Text);
            });
            Assert.Equal(new[] { "V1001", "V1003" }, Grid(f, "Warifu"));
            Ui.On(f, () => Assert.Equal("2", C<Label>(f, "label2").Text));
            Ui.On(f, () => C<Button>(f, "button1").PerformClick());
            Assert.Equal(new[] { "V1001", "V1002", "V1003" }, Grid(f, "Warifu"));
            Ui.On(f, () =>
            {
                C<TextBox>(f, "HabaTxBox").Text = "";
                C<TextBox>(f, "NagaTxBox").Text = "";
                // The lowercase "fg" matches the rows stored as FG.
                C<TextBox>(f, "MejiBox").Text = "fg";
                C<Button>(f, "button1").PerformClick();
            });
            Assert.Equal(new[] { "V1002", "V1003" }, Grid(f, "Warifu"));
        }

        [Fact]
        public void B10_save_and_close_back_in_the_main_list()
        {
            var f = Edit();
            // Leaving AtuT through AisyouT applies the thickness before the aspect is typed.
            Type(f, C<ComboBox>(f, "AtuT"), "120", "AisyouT");
            Type(f, C<TextBox>(f, "AisyouT"), "南面");
            using (Ui.AnswerMessageBoxes(captions, "Yes"))
            {
                // Character 27 is Escape; answering Yes to the save prompt saves and hides the
                // editor.
                Wait(Post(f, () => Ui.Call(f, "Form200_KeyPress", f, new KeyPressEventArgs((char)27))));
            }
            Assert.Equal(new[] { "保存の確認！" }, captions);
            Assert.False(f.Visible);
            Ui.On(main, () =>
            {
                var g = Ui.Get<DataGridView>(main, "dataGridView1");
                // The main list's columns 5 and 6 show the saved thickness and aspect, and every
                // detail row takes thickness 120.
                Assert.Equal("120", g[5, 0].Value);
                Assert.Equal("南面", g[6, 0].Value);
            });
            Assert.Equal(new[] { "120" }, Col(data.Dtl_STable("ID1"), "ATSU_MC8").Distinct());
        }

        [Fact]
        public void Save_with_a_blank_product_code()
        {
            var f = New("NewBui4");
            // Even with a blank product code, Escape and Yes save and hide the editor, with no
            // message box beyond the save prompt.
            Type(f, C<ComboBox>(f, "SCodeT"), "");
            using (Ui.AnswerMessageBoxes(captions, "Yes"))
            {
                Ui.On(f, () => Ui.Call(f, "Form200_KeyPress", f, new KeyPressEventArgs((char)27)));
            }
            Assert.Equal(new[] { "保存の確認！" }, captions);
            Assert.False(f.Visible);
        }

        [Fact]
        public void B12_unlock_the_options_with_the_days_password()
        {
            var f = Edit();
            // The options group starts disabled.
            Ui.On(f, () => Assert.False(C<GroupBox>(f, "OSgroup").Enabled));
            using (Ui.AnswerMessageBoxes(captions))
            {
                // A wrong password shows one message box and leaves the group disabled.
                Answer(Click(f, "Unlock"), "WRONG");
            }
            Assert.Equal(new[] { "確認" }, captions);
            Ui.On(f, () => Assert.False(C<GroupBox>(f, "OSgroup").Enabled));
            // The lowercase password is accepted and enables the group and checkBox1.
            Answer(Click(f, "Unlock"), Password().ToLower());
            Ui.On(f, () =>
            {
                Assert.True(C<GroupBox>(f, "OSgroup").Enabled);
                Assert.True(C<CheckBox>(f, "checkBox1").Enabled);
            });
        }

        [Fact]
        public void B13_convert_joint_codes_and_back()
        {
            var f = Edit();
            // Converting turns the FG joints into TU and leaves the blank joint of V1001 blank;
            // converting back gives FG. Both menu items ask for the password.
            Answer(Click(f, "MejiReverceItem"), Password());
            Assert.Equal(new[] { "", "TU", "TU" }, Grid(f, "Meji"));
            Assert.Equal(new[] { "", "TU", "TU" }, Col(data.WorkDTL_table("", "", ""), "MEJI_MC8"));
            Answer(Click(f, "MejiChangeItem"), Password());
            Assert.Equal(new[] { "", "FG", "FG" }, Col(data.WorkDTL_table("", "", ""), "MEJI_MC8"));
        }

        [Fact]
        public void B52_wind_pressure_for_a_known_input()
        {
            // WindParameters is set by each WGet call, so it is read right after the call it
            // belongs to.
            double[] q = KazeCalc.WGet(1, 10, 34, 0);
            Assert.Equal(690, Math.Round(KazeCalc.WindParameters.VelocityPressure));
            Assert.Equal(new double[] { 1802, -1517, 345, -2966 }, q);
            // The terrain category is zero-based, as in R1Value: 0 is the first one.
            KazeCalc.WGet(0, 10, 34, 0);
            Assert.Equal(new double[] { 250, 2.2 }, new[] { KazeCalc.WindParameters.GradientHeight, KazeCalc.WindParameters.WallGustFactor });
        }

        [Fact]
        public void Thickness_lists_follow_product_factory_and_type()
        {
            // The editor is reopened after each KojoC change, and the thickness lists follow the
            // new factory value.
            Buken("KojoC", "30");
            var f = New("NewBui0");
            Assert.Equal("100,120,150", Atu(f, "21"));
            Assert.Equal("PA ﾊﾟﾈﾙ", Text(f, "comboBox1"));
            Assert.Equal("100,120", Atu(f, "19"));
            Assert.Equal("80,100,120,150", Atu(f, "5"));
            // A code with one thickness also selects it.
            Assert.Equal("80", Atu(f, "91"));
            Assert.Equal("80", Text(f, "AtuT"));
            Atu(f, "71");
            // For code 71, OS1B is disabled and OS2B is relabelled and checked; code 11 relabels
            // OS2B again.
            Ui.On(f, () =>
            {
                Assert.False(C<RadioButton>(f, "OS1B").Enabled);
                Assert.Equal("下ｲﾝﾋﾞｼﾞ(上3D)", C<RadioButton>(f, "OS2B").Text);
                Assert.True(C<RadioButton>(f, "OS2B").Checked);
            });
            Atu(f, "11");
            Assert.Equal("ＯＳ短辺腰壁", Text(f, "OS2B"));
            Ui.On(f, f.Close);
            Buken("KojoC", "10");
            f = New("NewBui0");
            Assert.Equal("75,100,125,150", Atu(f, "5"));
            Assert.Equal("75", Atu(f, "91"));
            Ui.On(f, f.Close);
            // The NewBui4 editor has its own thickness lists and starts its code at L1001.
            f = New("NewBui4");
            Assert.Equal("100,125,150", Atu(f, "11"));
            Assert.Equal("100,125", Atu(f, "61"));
            Assert.Equal("L1001", f.BuiT.Text);
        }

        [Fact]
        public void Partner_defaults_for_a_new_section()
        {
            // With AllClionChk set and AllSend 12, a new section starts with these partner
            // defaults.
            Roles("<AllClionChk>1</AllClionChk>");
            Buken("AllSend", "12");
            var f = New("NewBui0");
            Assert.Equal(new[] { "ｶﾞｰﾄﾞ ﾊﾟﾈﾙ", "1001", "2", "12", "FX001", "03", "3600" },
                new[] { "comboBox1", "SCodeT", "comboBox18", "textBox3", "BuiT", "comboBox20", "SkajyuT" }.Select(n => Text(f, n)));
            Assert.Equal("75,80,100", Atu(f, "1001"));
            File.Delete(Clionj);   // as on a new machine: the program puts the shipped workbook in place
            // Leaving BuiT at RL001 looks the code up in the workbook, which must exist
            // afterwards, and takes load, thickness, item number and aspect from it.
            Type(f, f.BuiT, "RL001");
            Assert.True(File.Exists(Clionj));
            Assert.Equal(new[] { "2000", "80", "66", "屋根" }, new[] { "SkajyuT", "AtuT", "ShouhinNoT", "AisyouT" }.Select(n => Text(f, n)));
            Type(f, C<ComboBox>(f, "AtuT"), "100");
            // Changing the thickness to 100 sets the load to 3600.
            Assert.Equal("3600", Text(f, "SkajyuT"));
            Ui.On(f, f.Close);
            Buken("AllSend", "15");
            f = New("NewBui0");
            // AllSend 15 gives other defaults; with AllSend 14, thickness 100 leaves the load
            // blank.
            Assert.Equal(new[] { "11", "10", "FX001" }, new[] { "SCodeT", "textBox3", "BuiT" }.Select(n => Text(f, n)));
            Ui.On(f, f.Close);
            Buken("AllSend", "14");
            f = New("NewBui0");
            Type(f, C<ComboBox>(f, "AtuT"), "100");
            Assert.Equal("", Text(f, "SkajyuT"));
        }

        [Fact]
        public void B17_open_the_partner_workbook_portal_and_import_settings()
        {
            Roles("<AllClionChk>1</AllClionChk>");
            Buken("AllSend", "1");
            // The returned path is the log of targets handed to the open command.
            var log = Ui.FakeOpen();
            var f = Edit();
            Ui.On(f, () => C<ToolStripItem>(f, "Dbset").PerformClick());
            // Dbset opens the partner portal's page, and ImportSet_Item opens db/import.xlsx under
            // the program folder.
            Opened(log, "http://portal.example:8080/eMonthly/EMVC0063/EMVC0063Index");
            Ui.On(f, () => C<ToolStripItem>(f, "ImportSet_Item").PerformClick());
            Opened(log, Path.Combine(Application.StartupPath, "db", "import.xlsx"));
            DataImport.Clionj("11", "3600", "FX001", "");   // a lookup puts the workbook in place
            Ui.On(f, () => C<ToolStripItem>(f, "IniItem").PerformClick());
            Opened(log, Clionj);
        }
    }
}
