/*
 * Exercises the project file end to end: creating it, saving and reloading sections with their
 * detail rows, and driving the main window. NewProject creates the database, records it in
 * msystem.Mysetup.OpenFileName and adds one section per id through NewSection. NewSection fills
 * the work section, then AddRow loads and inserts a detail row, and only then is the section
 * saved. OpenFileName is static state shared by all tests, so Dispose blanks it. The window tests
 * start the main form on its own thread and close it at the end.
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
    /// <summary>The project file, its sections and details, and the main window.</summary>
    public class ProjectTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own folder under the temp path, named with a GUID in "N"
        /// form (32 hex digits, no hyphens), so project files from different tests never collide.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "project-" + Guid.NewGuid().ToString("N"));

        public ProjectTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // OpenFileName is static, so a path left here would carry into the next test.
            msystem.Mysetup.OpenFileName = "";
        }

        /// <summary>A new project file with the given sections, each with one detail row.</summary>
        internal static string NewProject(string path, params string[] ids)
        {
            data.Db_Create(path);
            msystem.Mysetup.OpenFileName = path;
            // Every section gets the same single row: V1001, haba 600, naga 1800, su 2.
            foreach (var id in ids) NewSection(id, "V1001", "600", "1800", "2");
            return path;
        }

        internal static void NewSection(string id, string warifu, string haba, string naga, string su)
        {
            // Bui_NewWork starts the work section and SelectNo 0 picks its first slot; the array
            // fields below are written at that index.
            data.Bui_NewWork("0", id);
            data.Bui.SelectNo = 0;
            data.Bui.SeihinNo[0] = "11";
            data.Bui.SeihinMei[0] = "3D ﾊﾟﾈﾙ";
            data.Bui.MSWarifu[0] = warifu;
            data.Bui.MJatu[0] = "100";
            // The row is inserted before Bui_Save, so the saved section includes it.
            AddRow(warifu, haba, naga, su);
            data.Bui_Save(id);
        }

        static void AddRow(string warifu, string haba, string naga, string su)
        {
            // Dtl_WorkLoad(0) must run first: as Empty_row_load_gives_defaults shows, it resets
            // Warifu to "" and Su to "0", so fields set earlier would be lost.
            data.Dtl_WorkLoad(0);
            data.Dtl.Warifu = warifu;
            data.Dtl.MJatu = "100";
            data.Dtl.Haba1 = haba;
            data.Dtl.Nagasa1 = naga;
            data.Dtl.Su = su;
            data.Dtl_WorkInsert();
        }

        static string[] Rows(DataTable t, string col)
        {
            // Returns the column's values as strings in table row order.
            return t.Rows.Cast<DataRow>().Select(r => r[col].ToString()).ToArray();
        }

        string[] Grid(Form010 f)
        {
            string[] ids = null;
            // Reads cell 10 of every main-grid row; the tests compare these values with the
            // section ids they created.
            Ui.On(f, () => ids = Ui.Get<DataGridView>(f, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[10].Value.ToString()).ToArray());
            return ids;
        }

        [Fact]
        public void B1_main_window_opens_a_project_shows_its_values_and_sections_and_keeps_them()
        {
            var file = NewProject(Path.Combine(dir, "a.MSL"), "20240101000000001");
            // Clearing the path makes the window start without a project, so it has to be opened
            // through the OpenItem menu.
            msystem.Mysetup.OpenFileName = "";

            Thread thread;
            var f = Ui.StartMain(out thread);
            Ui.ChooseFile(f, "OpenItem", "openFileDialog1", file);
            Ui.Settle();
            Assert.Equal(file, msystem.Mysetup.OpenFileName);
            Assert.Equal(new[] { "20240101000000001" }, Grid(f));
            Ui.On(f, () =>
            {
                var g = Ui.Get<DataGridView>(f, "BukenGrid");
                // The project grid has one row per name in data.BukenCols, so the row index comes
                // from that array and column 1 holds the value.
                g[1, Array.IndexOf(data.BukenCols, "Bukenmei")].Value = "山田ビル";
                Ui.Get<Button>(f, "BukenSaveB").PerformClick();
            });
            Ui.CloseMain(f, thread, keepSetup: true);

            // Blanking the in-memory value first means the assertion below can only pass if the
            // restarted window reloads it from the file.
            data.Buken.Bukenmei = "";
            // Restarted with keepSetup, the window is expected to reopen the last file by itself,
            // which the next assertion checks.
            f = Ui.StartMain(out thread, keepSetup: true);
            Assert.Equal(file, msystem.Mysetup.OpenFileName);
            Assert.Equal("山田ビル", data.Buken.Bukenmei);
            Assert.Equal(new[] { "20240101000000001" }, Grid(f));

            var captions = new List<string>();
            // The delete asks for confirmation; its caption is recorded, and the grid is empty
            // afterwards.
            using (Ui.AnswerMessageBoxes(captions))
                Ui.On(f, () => Ui.Get<ToolStripMenuItem>(f, "DelItem").PerformClick());
            Assert.Equal(new[] { "削除確認" }, captions);
            Assert.Empty(Grid(f));
            Ui.CloseMain(f, thread);
            // After the window closes, the deleted section has no detail rows left in the file.
            Assert.Equal(0, data.Dtl_STable("20240101000000001").Rows.Count);
        }

        [Fact]
        public void B4_merge_another_project_file_after_confirming_duplicates()
        {
            // The added file shares section ...001 with the main file and brings the new ...003.
            var add = NewProject(Path.Combine(dir, "add.MSL"), "20240101000000001", "20240101000000003");
            var file = NewProject(Path.Combine(dir, "main.MSL"), "20240101000000001", "20240101000000002");
            msystem.Mysetup.OpenFileName = "";

            Thread thread;
            var f = Ui.StartMain(out thread);
            Ui.ChooseFile(f, "OpenItem", "openFileDialog1", file);
            Ui.Settle();
            var captions = new List<string>();
            using (Ui.AnswerMessageBoxes(captions))
            {
                Ui.ChooseFile(f, "JoinItem", "openFileDialog1", add);
                Ui.Settle();
            }
            Assert.Equal(new[] { "結合確認" }, captions);
            // The join appends the added file's sections after the main file's, and the duplicate
            // ...001 appears twice.
            Assert.Equal(new[] { "20240101000000001", "20240101000000002", "20240101000000001", "20240101000000003" }, Grid(f));
            Ui.CloseMain(f, thread);

            using (var con = new System.Data.SQLite.SQLiteConnection("Data Source=" + file))
            {
                con.Open();
                // Four sections with one detail row each give 4 rows; 4 distinct MJUCHUDNO_MC8
                // values show that the duplicate section's row got its own number.
                var cmd = new System.Data.SQLite.SQLiteCommand("SELECT COUNT(DISTINCT MJUCHUDNO_MC8), COUNT(*) FROM MJUCHUD_TBL", con);
                using (var r = cmd.ExecuteReader())
                {
                    r.Read();
                    Assert.Equal(4L, r.GetInt64(0));
                    Assert.Equal(4L, r.GetInt64(1));
                }
            }
        }

        [Fact]
        public void New_section_saved_and_reloaded_keeps_its_values_and_details()
        {
            NewProject(Path.Combine(dir, "p.MSL"));
            data.Bui_NewWork("4", "20240101000000009");
            // Bui_NewWork with "4" fills ShashuNo as "104" and Kibonyubi as an 8-character value.
            Assert.Equal("104", data.Bui.ShashuNo[0]);
            Assert.Equal(8, data.Bui.Kibonyubi[0].Length);
            data.Bui.SelectNo = 0;
            data.Bui.MAisyou[0] = "南面";
            AddRow("L1001", "300", "2000", "3");
            data.Bui_Save("20240101000000009");

            data.Bui_Load();
            // Reloaded, the saved section sits at index 1 with maxnum 2, and MBunrui keeps the "4"
            // passed to Bui_NewWork.
            Assert.Equal(2, data.Bui.maxnum);
            Assert.Equal("4", data.Bui.MBunrui[1]);
            Assert.Equal("南面", data.Bui.MAisyou[1]);
            // KJGoukeisu equals the su of the single row, 3.
            Assert.Equal("3", data.Bui.KJGoukeisu[1]);
            DataTable t = data.Dtl_Table("20240101000000009", "", "", null);
            Assert.Equal(new[] { "L1001" }, Rows(t, "WARIFU_MC8"));
            // The first column of the detail table numbers the row from "1".
            Assert.Equal("1", t.Rows[0][0].ToString());
        }

        [Fact]
        public void Imported_details_give_the_m3_m2_and_m_totals()
        {
            NewProject(Path.Combine(dir, "p.MSL"));
            // The product name is not passed here, yet Bui_Load reads back the name that goes with
            // product "11".
            data.Bui_Insert(0, "ID0001", "0", "11", "100", "V1001", "0", "1200", "1500", "20240301", "0900", "104", "",
                "0", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            data.Dtl_Set("ID0001", "2", "V1001", "100", "600", "1800", "", "", "", "", "", "", "", "", "", "", "", new string[1]);
            data.Dtl_Set("ID0001", "1", "V1002", "100", "500", "1000", "", "", "", "", "", "", "", "", "", "", "", new string[11]);
            data.Dtl_Table("ID0001", "", "", null);
            // Totals for section index 1, traced: 0.6 × 1.8 × 2 = 2.16 m² plus 0.5 × 1.0 × 1 = 0.5
            // m² gives 2.66 m²; at thickness 100, 2.66 × 0.1 = 0.266 m³; su 2 + 1 = 3.
            data.GokeiM3M2(1);

            data.Bui_Load();
            Assert.Equal("3D ﾊﾟﾈﾙ", data.Bui.SeihinMei[1]);
            Assert.Equal("3", data.Bui.KJGoukeisu[1]);
            Assert.Equal(0.266, double.Parse(data.Bui.KJGoukeiM3[1]));
            Assert.Equal(2.66, double.Parse(data.Bui.KJGoukeiM2[1]));
            DataTable s = data.Dtl_STable("ID0001");
            // 3.6 matches the first row's 1.8 m length times su 2.
            Assert.Equal("3.6", s.Rows[0][19].ToString());
            // Column 1 holds 1200, the value passed to Bui_Insert, not the row's 600.
            Assert.Equal("1200", s.Rows[0][1].ToString());
        }

        [Fact]
        public void Copy_paste_delete_and_sort_renumber_the_rows()
        {
            NewProject(Path.Combine(dir, "p.MSL"));
            data.Bui_NewWork("0", "ID1");
            data.Bui.SelectNo = 0;
            AddRow("V1001", "600", "1800", "1");
            AddRow("V1002", "900", "2400", "1");
            AddRow("V1003", "600", "1800", "1");
            // Row numbers are 1-based: 2 copies V1002, and pasting at 1 puts it before V1001.
            data.DTL_Copy(new[] { 2 });
            data.DTL_Paste(1);
            Assert.Equal(new[] { "V1002", "V1001", "V1002", "V1003" }, Rows(data.WorkDTL_table("", "", ""), "WARIFU_MC8"));
            // Deleting rows 1 and 4 removes the first V1002 and V1003, and the remaining rows are
            // renumbered 1 and 2.
            data.DTL_Delete(new[] { 1, 4 });
            DataTable t = data.WorkDTL_table("", "", "");
            Assert.Equal(new[] { "V1001", "V1002" }, Rows(t, "WARIFU_MC8"));
            Assert.Equal(new[] { "1", "2" }, Rows(t, "GYONO_MC8"));

            AddRow("V1009", "600", "1800", "1");
            // Sorting puts the widest row (900) first and renumbers the codes from V1005; both 600
            // × 1800 rows share V1006.
            data.SortTable("ID1", "V1005");
            t = data.WorkDTL_table("", "", "");
            Assert.Equal(new[] { "900", "600", "600" }, Rows(t, "HABA_MC8"));
            Assert.Equal(new[] { "V1005", "V1006", "V1006" }, Rows(t, "WARIFU_MC8"));
            Assert.Equal(new[] { "1", "2", "3" }, Rows(t, "GYONO_MC8"));
            // Filtering on width 600 returns only the rows coded V1006.
            Assert.Equal(new[] { "V1006" }, Rows(data.WorkDTL_table("600", "", ""), "WARIFU_MC8").Distinct());
        }

        [Fact]
        public void Empty_row_load_gives_defaults_and_imported_literals_are_stored()
        {
            NewProject(Path.Combine(dir, "p.MSL"));
            data.Bui_NewWork("0", "ID2");
            data.Bui.SelectNo = 0;
            data.Bui.MJatu[0] = "120";
            // Setting Warifu before the load shows that Dtl_WorkLoad(0) overwrites it.
            data.Dtl.Warifu = "X";
            data.Dtl_WorkLoad(0);
            Assert.Equal("", data.Dtl.Warifu);
            Assert.Equal("0", data.Dtl.Su);
            Assert.Equal("1", data.Dtl.Mtokushu);
            Assert.Equal("0", data.Dtl.SelectNo);

            var imp = new DataTable();
            foreach (var c in new[] { "a", "b", "c" }) imp.Columns.Add(c);
            // The import table's first row names the target columns; the rows after it are values.
            imp.Rows.Add("WARIFU_MC8", "HABA_MC8", "MEJI_MC8");
            // Values in single quotes are stripped of them and a doubled quote becomes one, so
            // 'V''01' is stored as V'01.
            imp.Rows.Add("'V''01'", "600", "'HH'");
            // The all-blank row adds no line: only one row is read back.
            imp.Rows.Add("", "", "");
            data.Dtl_WorkInsert(imp);
            DataTable t = data.WorkDTL_table("", "", "");
            Assert.Equal(new[] { "V'01" }, Rows(t, "WARIFU_MC8"));
            Assert.Equal("HH", t.Rows[0]["MEJI_MC8"]);
            // ATSU_MC8 is not in the import, so it takes the section's MJatu of 120.
            Assert.Equal("120", t.Rows[0]["ATSU_MC8"]);
        }
    }
}
