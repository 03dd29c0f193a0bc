/*
 * Drives the section editor Form200 through a running main window, using one project file per test
 * held in its own temporary folder. The constructor creates the project with the section ID
 * 20240101000000001 and opens it in Form010. Each test then opens an editor through a menu item
 * and checks the fields the editor shows. B2_partner_mode changes shared settings through
 * msystem.Setup_Read and data.Buken.AllSend, so Dispose rereads setup.xml and puts AllSend back to
 * "0" before the next test reads them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace bririmex.Tests
{
    /// <summary>The section editor Form200 and the import screen Form290, opened from the main window.</summary>
    public class EditorTests : IDisposable
    {
        /// <summary>
        /// The Guid in "N" format (32 hex digits) gives each test instance its own folder, so runs
        /// never share a project file.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "editor-" + Guid.NewGuid().ToString("N"));
        readonly Form010 main;
        readonly Thread thread;
        readonly List<string> captions = new List<string>();
        readonly IDisposable answers;

        public EditorTests()
        {
            Directory.CreateDirectory(dir);
            // The fixed section ID written here is what B2_existing_section later expects in
            // label_ID.
            var file = ProjectTests.NewProject(Path.Combine(dir, "p.MSL"), "20240101000000001");
            msystem.Mysetup.OpenFileName = "";
            main = Ui.StartMain(out thread);
            Ui.ChooseFile(main, "OpenItem", "openFileDialog1", file);
            Ui.Settle();
            // Set up last, once the project is open; Dispose releases it in a finally, so it is
            // released even if closing the main window throws.
            answers = Ui.AnswerMessageBoxes(captions);
        }

        public void Dispose()
        {
            try { Ui.CloseMain(main, thread); }
            finally { answers.Dispose(); }
            // Undoes the roles.xml read by the partner-mode test, which would otherwise still be
            // in force for later tests.
            msystem.Setup_Read(Application.StartupPath + "/setup.xml");
            data.Buken.AllSend = "0";
        }

        Form200 Open(string item)
        {
            // The menu click is queued on the main window rather than run here.
            Ui.Post(main, () => Ui.Get<ToolStripMenuItem>(main, item).PerformClick());
            // Ready once Load has filled the header (the thickness box).
            return Ui.WaitForm<Form200>(f => (string)f.Invoke(new Func<string>(() => Ui.Get<ComboBox>(f, "AtuT").Text)) != "");
        }

        [Fact]
        public void B2_new_section_opens_with_the_defaults()
        {
            var f = Open("NewBui0");
            Ui.On(f, () =>
            {
                Assert.Equal("100", Ui.Get<ComboBox>(f, "AtuT").Text);
                Assert.Equal("V1001", f.BuiT.Text);
                // Only the date part is compared: a new section's due date is expected to be today
                // plus 20 days.
                Assert.Equal(DateTime.Today.AddDays(20), Ui.Get<DateTimePicker>(f, "dateTimePicker13").Value.Date);
                // A new ID has the same 17 characters as the fixed ID 20240101000000001.
                Assert.Equal(17, Ui.Get<Label>(f, "label_ID").Text.Length);
                // A new section is expected to report SelectNo 0, while editing the first listed
                // section reports 1.
                Assert.Equal(0, data.Bui.SelectNo);
            });
        }

        [Fact]
        public void B2_existing_section_opens_with_its_values_and_lines()
        {
            // Selects the grid's first cell so that EditItem works on the project's only section.
            Ui.On(main, () => Ui.Get<DataGridView>(main, "dataGridView1").CurrentCell = Ui.Get<DataGridView>(main, "dataGridView1")[0, 0]);
            var f = Open("EditItem");
            Ui.On(f, () =>
            {
                Assert.Equal("20240101000000001", Ui.Get<Label>(f, "label_ID").Text);
                Assert.Equal("V1001", f.BuiT.Text);
                Assert.Equal("V1001", f.dataGridView1[1, 0].Value.ToString());
                Assert.Equal(1, data.Bui.SelectNo);
            });
        }

        [Fact]
        public void B2_partner_mode_shows_the_partners_menu()
        {
            var roles = Path.Combine(dir, "roles.xml");
            // The roles file switches AllClionChk on, and AllSend "13" puts the editor into a
            // partner mode.
            File.WriteAllText(roles, "<setup><AllClionChk>1</AllClionChk></setup>");
            msystem.Setup_Read(roles);
            data.Buken.AllSend = "13";
            var f = Open("NewBui0");
            Ui.On(f, () =>
            {
                var b = Ui.Get<ToolStripDropDownButton>(f, "toolStripDropDownButton4");
                Assert.Equal("乙社", b.Text);
                Assert.NotNull(b.Image);
                Assert.Equal("1001", Ui.Get<ComboBox>(f, "SCodeT").Text);
            });
        }

        [Fact]
        public void B24_import_screen_opens_from_the_section_editor()
        {
            var f = Open("NewBui0");
            Ui.Post(f, () => Ui.Get<ToolStripMenuItem>(f, "Import").PerformClick());
            var imp = Ui.WaitForm<Form290>();
            // While the import screen is open the editor is expected to be hidden, and closing the
            // import screen brings it back.
            Ui.On(f, () => Assert.False(f.Visible));
            Ui.On(imp, imp.Close);
            Ui.WaitForm<Form200>();
        }
    }
}
