/*
 * Tests of the PDF reports opened from the section editor (Form200) or the main window's menu. The
 * constructor points windir at a stub folder, then builds and saves a project with two sections
 * and its details. Start opens that project in the main window, and message boxes are answered
 * into captions until Dispose. Print clicks a menu item, waits for the log to name the PDF,
 * extracts the PDF's text and collapses blank lines, so the assertions look for fragments. Several
 * tests also read the clipboard the report fills, and Dispose resets the shared project fields and
 * deletes the logged PDFs and the temp folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace bririmex.Tests
{
    /// <summary>The PDF reports: the section editor's print menu and the main window's 印刷 menu.</summary>
    public class PdfTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "pdf-" + Guid.NewGuid().ToString("N"));
        readonly string file;
        readonly string log;
        readonly List<string> captions = new List<string>();
        Form010 main;
        Thread thread;
        /// <summary>
        /// Kept from Start until Dispose, which disposes it in a finally after closing the window.
        /// </summary>
        IDisposable answers;

        public PdfTests()
        {
            // windir is set for the whole process, before any window starts.
            Environment.SetEnvironmentVariable("windir", Path.GetFullPath(Path.Combine(Application.StartupPath, "../../stubs/windir")));
            Directory.CreateDirectory(dir);
            file = ProjectTests.NewProject(Path.Combine(dir, "p.MSL"));
            // Two sections, V1001 600 x 1800 x 2 and V2002 450 x 2400 x 5, which the volume
            // figures below are based on.
            ProjectTests.NewSection("20240101000000001", "V1001", "600", "1800", "2");
            ProjectTests.NewSection("20240101000000002", "V2002", "450", "2400", "5");
            data.Buken.Bukenmei = "山田ビル";
            data.Buken.BukenNo = "K0001";
            data.Buken.Basyo = "千代田区丸の内";
            data.Buken.YubinC = "100-0005";
            data.Buken.Moto = "丸山建設";
            data.Project_Save();
            log = Ui.FakeOpen();
        }

        void Start()
        {
            msystem.Mysetup.OpenFileName = "";
            main = Ui.StartMain(out thread);
            Ui.ChooseFile(main, "OpenItem", "openFileDialog1", file);
            Ui.Settle();
            answers = Ui.AnswerMessageBoxes(captions);
        }

        public void Dispose()
        {
            // Puts back a submission date, since the failure test clears it.
            data.Buken.Teisyutsu = DateTime.Today.ToString("yyyy/MM/dd");
            try { if (main != null) Ui.CloseMain(main, thread); }
            finally { if (answers != null) answers.Dispose(); }
            data.Buken.Bukenmei = data.Buken.BukenNo = data.Buken.Basyo = data.Buken.YubinC = data.Buken.Moto = data.Buken.KojoC = "";
            data.Buken.AllSend = "0";
            // Each log line names an opened PDF, and those files are deleted before the folder is
            // removed.
            if (File.Exists(log)) foreach (var p in File.ReadAllLines(log)) File.Delete(p);
            Directory.Delete(dir, true);
        }

        /// <summary>Clicks a menu item and returns the text of the PDF it opened (pages end with \f, no blank lines).</summary>
        string Print(Form f, string item)
        {
            // With the log deleted first, WaitFile returns only once this click has opened a PDF.
            File.Delete(log);
            Ui.On(f, () => Ui.Get<ToolStripMenuItem>(f, item).PerformClick());
            var pdf = Ui.WaitFile(log).Trim();
            // A failed report would have shown a box, so none may have appeared.
            Assert.Empty(captions);
            var p = Process.Start(new ProcessStartInfo("pdftotext", "-enc UTF-8 \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            var text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            // Runs of newlines collapse to one, so expected fragments can span lines with a single
            // \n.
            return Regex.Replace(text, "\n+", "\n");
        }

        Form200 Edit(int row)
        {
            var g = Ui.Get<DataGridView>(main, "dataGridView1");
            // The current cell picks the section the editor opens.
            Ui.On(main, () => g.CurrentCell = g[0, row]);
            Ui.Post(main, () => Ui.Get<ToolStripMenuItem>(main, "EditItem").PerformClick());
            return Ui.WaitForm<Form200>();
        }

        string Clip()
        {
            string t = null;
            Ui.On(main, () => t = Clipboard.GetText());
            return t;
        }

        static void Has(string text, params string[] parts)
        {
            // Ordinal comparison matches the Japanese and half-width text character by character.
            foreach (var s in parts) Assert.Contains(s, text, StringComparison.Ordinal);
        }

        [Fact]
        public void B40_piece_code_table_from_the_section_editor()
        {
            Start();
            // Row 1 is V2002, so V1001 must not appear.
            var text = Print(Edit(1), "toolStripMenuItem1");
            Has(text, "割符対応表《山田ビル》", "【V2002】", "荷重：1000、 -800", "厚さ：100", "1 V2002", "450 2400", "枚数", "合計", "【部位：1/1】");
            Assert.DoesNotContain("V1001", text);
            Assert.Contains("V2002\n", Clip());
        }

        [Fact]
        public void B41_delivery_drawing_from_the_section_editor()
        {
            Start();
            var text = Print(Edit(1), "ToolStripMenuItem");
            // The hyphen of the postal code comes out as a space in the extracted text.
            Has(text, "山田ビル", "K0001", "千代田区丸の内", "100 0005", "丸山建設", "小型平", "09:00", "V2002", "450", "2400");
            Assert.StartsWith("Warifu\tKazu\t", Clip());
        }

        [Fact]
        public void B42_order_acknowledgement_of_the_selected_sections()
        {
            Start();
            var g = Ui.Get<DataGridView>(main, "dataGridView1");
            Ui.On(main, () => { g.Rows[0].Selected = true; g.Rows[1].Selected = true; });
            // One page per selected section, numbered 1/2 and 2/2.
            var pages = Print(main, "JWarifuItem").Split('\f');
            Has(pages[0], "割符対応表《山田ビル》", "【V1001】", "1 V1001", "600 1800", "枚数", "【部位：1/2】");
            Has(pages[1], "【V2002】", "1 V2002", "450 2400", "【部位：2/2】");
        }

        [Fact]
        public void B43_project_control_sheet()
        {
            Start();
            var text = Print(main, "BukenKanriItem");
            // The report is saved next to the project as Buken001.pdf.
            Assert.True(File.Exists(Path.Combine(dir, "Buken001.pdf")));
            // At thickness 100, 0.1 x 0.6 x 1.8 x 2 = 0.216 m3 and 0.1 x 0.45 x 2.4 x 5 = 0.54,
            // which together make 0.756.
            Has(text, "山田ビル《》 ：K0001", "場所：千代田区丸の内", "元請：丸山建設", "物件管理表（", "0011 V1001 3D ﾊﾟﾈﾙ", "V2002", "正荷重", "納入日", "合計", "0.216", "0.756", "7.56");
        }

        [Fact]
        public void B44_quantity_by_kind()
        {
            Start();
            var text = Print(main, "KubunItem");
            Assert.True(File.Exists(Path.Combine(dir, "Kubun001.pdf")));
            Has(text, "山田ビル《》 ：K0001", "使用数量（", "品種Ａ", "総量[m3]", "割合(%)", "V1001 3D ﾊﾟﾈﾙ", "0.216", "0.756");
        }

        [Fact]
        public void B45_amount_summary()
        {
            Start();
            // The two amounts add up to 11,232 + 28,080 = 39,312.
            var text = Print(main, "KaneItem");
            Assert.True(File.Exists(Path.Combine(dir, "Kane001.pdf")));
            // 52000 yen/m3: 0.216 → 11,232 and 0.54 → 28,080 (rounded up, without the float error's extra yen).
            Has(text, "山田ビル《》 ：K0001", "金額（", "工事店：", "A金額", "総額", "11,232", "28,080", "39,312");
        }

        [Fact]
        public void B46_order_history_of_the_sent_sections()
        {
            Start();
            // With no section sent yet, the history only shows a 確認 box and opens no file.
            Ui.On(main, () => Ui.Get<ToolStripMenuItem>(main, "OrderLogItem").PerformClick());
            Assert.Equal(new[] { "確認" }, captions);
            Assert.False(File.Exists(log));
            captions.Clear();

            File.Copy(file, Path.Combine(dir, "send.MSL"));
            // Create_SendData writes section 2 into a copy of the project, which makes it the only
            // sent section.
            data.Create_SendData(new[] { "20240101000000002" }, Path.Combine(dir, "send.MSL"));
            // The history lists only V2002 with its count of 5, under today's date.
            var text = Print(main, "OrderLogItem");
            Has(text, "発注履歴管理表《物件No：K0001》", "■物件名：山田ビル", "■送日時：" + DateTime.Today.ToString("yy/MM/dd"), "製品名称", "割符（数）", "2 0011", "V2002(5)");
            Assert.DoesNotContain("V1001", text);
        }

        [Fact]
        public void B41_delivery_drawing_shows_column_3_for_a_repeated_R_code()
        {
            // A third section with R3003 600 x 1100 x 1, followed below by a second R3003 row of
            // length 1200.
            ProjectTests.NewSection("20240101000000003", "R3003", "600", "1100", "1");
            data.Dtl_WorkLoad(0);
            data.Dtl.Warifu = "R3003";
            data.Dtl.MJatu = "100";
            data.Dtl.Haba1 = "600";
            data.Dtl.Nagasa1 = "1200";
            data.Dtl.Su = "1";
            data.Dtl_WorkInsert();
            data.Bui.MSeikajyuN[0] = "1000";   // column 1; column 3 (MSKajyuN), shown for R codes, stays 0
            data.Bui_Save("20240101000000003");
            Start();
            // Both R3003 clipboard lines must show count 1, an empty field and then two spaces.
            Print(Edit(2), "ToolStripMenuItem");
            // the repeated code still shows column 3 (blank), not column 1's repeat mark
            Assert.Equal(2, Regex.Matches(Clip(), "\nR3003\t1\t\t  \t").Count);
        }

        [Fact]
        public void B41_delivery_drawing_that_fails_is_reported_and_not_joined()
        {
            // Without a submission date the drawing fails.
            data.Buken.Teisyutsu = "";
            data.Project_Save();
            Start();
            File.Delete(log);
            var f = Edit(1);
            Ui.On(f, () => Ui.Get<ToolStripMenuItem>(f, "ToolStripMenuItem").PerformClick());
            // An エラー box is shown and no PDF is logged.
            Assert.Equal(new[] { "エラー" }, captions);
            Assert.False(File.Exists(log));
        }

        [Fact]
        public void Delivery_drawing_pages_hold_ten_rows_with_page_totals_and_partner_11_remarks()
        {
            // 12 rows counting 1 to 12; the last is short (巾 250) with an OEM code the server has a remark for.
            ProjectTests.NewSection("20240101000000003", "V3003", "600", "1100", "1");
            // Rows k = 2 to 12 get count k and length 1000 + 100k, so with row 1 the counts sum to
            // 78.
            for (int k = 2; k <= 12; k++)
            {
                data.Dtl_WorkLoad(0);
                data.Dtl.Warifu = "V3003";
                data.Dtl.MJatu = "100";
                data.Dtl.Haba1 = k == 12 ? "250" : "600";
                data.Dtl.Nagasa1 = (1000 + k * 100).ToString();
                data.Dtl.Su = k.ToString();
                data.Dtl.OemWarifu = k == 12 ? "A1836" : "";
                data.Dtl_WorkInsert();
            }
            data.Bui.Bukenmei[0] = "南棟";
            data.Bui_Save("20240101000000003");
            // Partner 11 and factory 30 are the settings this test prints under.
            data.Buken.AllSend = "11";
            data.Buken.KojoC = "30";
            data.Project_Save();
            Start();
            // Page 1 holds rows 1 to 10: 55 pieces and 0.06 x (1.1 + 1.2·2 + ... + 2.0·10) = 0.06
            // x 93.5 = 5.61 m3. Page 2 holds rows 11 and 12: 23 pieces and 0.06 x 23.1 + 0.025 x
            // 2.2 x 12 = 1.386 + 0.66 = 2.046. The section totals are 78 and 7.656.
            var pages = Print(Edit(2), "ToolStripMenuItem").Split('\f');
            // Ten rows per page give two pages; the text after the last \f is the third piece.
            Assert.Equal(3, pages.Length);
            // Footer: count on the page, page no, m3 on the page, section count, pages, section m3.
            Has(pages[0], "■工事(指図)■", "南棟", "\n2000\n10\n", "\n55\n1\n5.61\n78\n2\n7.656\n");
            // Row 11 (length 2100) starts page 2, and row 12 carries the remark for its OEM code.
            Has(pages[1], "\n2100\n11\n", "12 ｱﾝｶｰ金物250", "\n23\n2\n2.046\n78\n2\n7.656\n");
            Assert.DoesNotContain("2100", pages[0]);
        }
    }
}
