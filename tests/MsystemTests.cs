/*
 * Unit tests for the static helpers of msystem and calendar. Those helpers read and write shared
 * static settings (Mysetup, Dairiten, data.Buken), so the tests here that change them put back the
 * values the shipped setup.xml gives. The calendar tests check which page address is logged as the
 * factory, the branch and the open project vary. The rest pin number parsing, fixed-width and
 * Shift_JIS byte slicing, kana width conversion, id, date and hash formats, and fixed-width text
 * and CSV files.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace bririmex.Tests
{
    public class MsystemTests
    {
        [Fact]
        public void B3_calendar_opens_the_factory_page_from_the_menu()
        {
            var log = Ui.FakeOpen();
            Thread thread;
            var main = Ui.StartMain(out thread);
            Ui.On(main, () => Ui.Get<ToolStripMenuItem>(main, "CalendarItem").PerformClick());
            Assert.Equal("https://calendar.example/web/tmp/kantou.txt\n", Ui.WaitFile(log));
            Ui.CloseMain(main, thread);
        }

        [Fact]
        public void Calendar_picks_the_file_by_factory_and_branch_and_an_open_project_overrides_them()
        {
            var log = Ui.FakeOpen();
            msystem.Mysetup.Factory = 20;
            msystem.Dairiten.JigoNo = "74";
            // With no project open, factory 20 and branch 74 decide which page file is opened.
            calendar.Cal_Show();
            Assert.Equal("https://calendar.example/web/tmp/qshuu.txt\n", Ui.WaitFile(log));
            File.Delete(log);
            // Once a project file name is set, the project's own factory and branch codes (26, 10)
            // take precedence over the setup values and choose a different file.
            msystem.Mysetup.OpenFileName = "p.MSL";
            data.Buken.KojoC = "26";
            data.Buken.JigoC = "10";
            calendar.Cal_Show();
            Assert.Equal("https://calendar.example/web/tmp/nsiten.txt\n", Ui.WaitFile(log));
            // Puts back the state the shipped setup.xml gives (factory 30, empty branch), so later
            // tests see the defaults.
            msystem.Mysetup.OpenFileName = "";
            msystem.Mysetup.Factory = 30;
            msystem.Dairiten.JigoNo = "";
            data.Buken.KojoC = "30";
            data.Buken.JigoC = "";

            var path = Environment.GetEnvironmentVariable("PATH");
            var captions = new System.Collections.Generic.List<string>();
            // With PATH pointing at the temp folder the page can't be opened, and exactly one box
            // captioned 確認 is expected; the finally puts PATH back even if Cal_Show throws.
            Environment.SetEnvironmentVariable("PATH", Path.GetTempPath());   // nothing can open the page
            try { using (Ui.AnswerMessageBoxes(captions)) calendar.Cal_Show(); }
            finally { Environment.SetEnvironmentVariable("PATH", path); }
            Assert.Equal(new[] { "確認" }, captions);
        }

        [Fact]
        public void Settings_file_sets_the_values_and_the_roles()
        {
            var file = Path.GetTempFileName();
            // Factory and SType land in Mysetup, JigoNo lands in Dairiten, and the 1/0 flags
            // decide what AllClionChk and ObteroChk return.
            File.WriteAllText(file, "<setup><Factory>20</Factory><JigoNo>71</JigoNo><SType>0</SType><AllClionChk>1</AllClionChk><ObteroChk>0</ObteroChk></setup>");
            msystem.Setup_Read(file);
            Assert.Equal(20, msystem.Mysetup.Factory);
            Assert.Equal("71", msystem.Dairiten.JigoNo);
            Assert.Equal(0, msystem.Mysetup.SType);
            Assert.True(msystem.AllClionChk());
            Assert.False(msystem.ObteroChk());
            // Re-reading the shipped setup.xml both checks its defaults and undoes the values
            // above for later tests; AppDbPath is the startup folder joined with a backslash and
            // db.
            msystem.Setup_Read(Application.StartupPath + "/setup.xml");
            Assert.False(msystem.AllClionChk());
            Assert.Equal(30, msystem.Mysetup.Factory);
            Assert.Equal(Application.StartupPath + "\\db", msystem.Mysetup.AppDbPath);
        }

        [Fact]
        public void IsNumeric_gives_the_value_or_zero()
        {
            Assert.Equal(1500, msystem.IsNumeric("1500"));
            // Surrounding spaces are ignored and the fraction is kept; comparing through ToString
            // avoids depending on the numeric type returned.
            Assert.Equal("12.5", msystem.IsNumeric(" 12.5 ").ToString());
            Assert.Equal(-3, msystem.IsNumeric("-3"));
            Assert.Equal(305, msystem.IsNumeric("0305"));
            Assert.Equal(0, msystem.IsNumeric(""));
            Assert.Equal(0, msystem.IsNumeric(null));
            // A trailing non-digit, or full-width digits such as １２, yield 0 rather than a partial
            // value.
            Assert.Equal(0, msystem.IsNumeric("5X"));
            Assert.Equal(0, msystem.IsNumeric("１２"));
            Assert.True(msystem.NumChk("0"));
            Assert.False(msystem.NumChk("A"));
        }

        [Fact]
        public void Fixed_width_helpers_cut_and_pad()
        {
            // right_str keeps the rightmost characters and pads on the left: width 4 of 25 with a
            // space gives two spaces then 25. The pad defaults to 0, and null counts as empty,
            // giving 00.
            Assert.Equal("  25", msystem.right_str(4, "25", " "));
            Assert.Equal("05", msystem.right_str(2, "5"));
            Assert.Equal("234", msystem.right_str(3, "1234"));
            Assert.Equal("00", msystem.right_str(2, null));
            // Right returns the whole string when it is shorter than the count, and an empty
            // string for null.
            Assert.Equal("abc", msystem.Right("abc", 5));
            Assert.Equal("cd", msystem.Right("abcd", 2));
            Assert.Equal("", msystem.Right(null, 2));
            Assert.True(msystem.HasString("ABC", ""));
            Assert.False(msystem.HasString(null, "A"));
        }

        [Fact]
        public void Shift_JIS_byte_functions_count_full_width_as_two()
        {
            // Counting in Shift_JIS bytes, half-width ｱ is 1, full-width ア is 2 and 1 is 1, so the
            // total is 4.
            Assert.Equal(4, msystem.StrByte("ｱア1"));
            Assert.Equal("EFA", msystem.MidB("EFA18", 0, 3));
            Assert.Equal("18", msystem.MidB("EFA18", 3, 2));
            // あいう is 6 bytes; offset 1 with length 4 covers bytes 1 to 4. That cuts あ and う in
            // half, so only the whole い is returned.
            Assert.Equal("い", msystem.MidB("あいう", 1, 4));
            // A negative length, or a start past the end, gives an empty string.
            Assert.Equal("", msystem.MidB("abc", 1, -2));
            Assert.Equal("", msystem.MidB("abc", 5, 2));
            // At most 3 bytes per piece: あ is 2 bytes and adding the next あ would make 4, so the
            // first piece is あ; then あa fills exactly 3.
            Assert.Equal(new[] { "あ", "あa" }, msystem.mbStrSplit("ああa", 3));
        }

        [Fact]
        public void Hankaku_and_Zenkaku_convert_katakana_with_voiced_marks()
        {
            Assert.Equal("ｸﾘｵﾝﾗｲﾄ", msystem.Hankaku("クリオンライト"));
            // Voiced katakana split into a base plus a mark (ガ to ｶﾞ, パ to ﾊﾟ, ヴ to ｳﾞ).
            // Full-width letters, digits and space become ASCII, ー becomes ｰ and － becomes a plain
            // hyphen.
            Assert.Equal("ｶﾞﾊﾟA1 ｰ-ｳﾞ｢｣", msystem.Hankaku("ガパＡ１　ー－ヴ「」"));
            // Zenkaku joins a half-width base and a following ﾞ or ﾟ into one full-width
            // character, and also widens ASCII.
            Assert.Equal("ガパＡ１　ーヴミニ", msystem.Zenkaku("ｶﾞﾊﾟA1 ｰｳﾞﾐﾆ"));
            Assert.Equal("ＤＤＤ", msystem.Zenkaku("DDD"));
        }

        [Fact]
        public void Ids_dates_and_hash()
        {
            // The id is 17 characters: today's yyyyMMdd first and 005 from 1005 last; the middle
            // is not pinned.
            string id = msystem.BRIRIMEX_ID(-12, 1005);
            Assert.Equal(17, id.Length);
            Assert.EndsWith("005", id);
            Assert.StartsWith(DateTime.Now.ToString("yyyyMMdd"), id);
            // This is the standard MD5 of abc as lowercase hex.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", msystem.get_MD5("abc"));
            // An eight-digit date becomes yy/MM/dd, while text already holding slashes comes back
            // unchanged.
            Assert.Equal("24/03/05", msystem.convDate("20240305"));
            Assert.Equal("2024/3/5", msystem.convDate("2024/3/5"));
            Assert.Equal(new DateTime(2024, 3, 5), msystem.Ndate_str("20240305"));
            // An empty string gives today's date instead of throwing.
            Assert.Equal(DateTime.Today, msystem.Ndate_str(""));
        }

        [Fact]
        public void Fixed_width_text_and_csv_files()
        {
            var sjis = Encoding.GetEncoding("Shift_JIS");
            var txt = Path.GetTempFileName();
            // The first line is 10 Shift_JIS bytes, matching the widths 4, 4, 2: ｱｲ plus two
            // spaces (4), あい (4) and 12 (2).
            File.WriteAllText(txt, "ｱｲ  あい12\r\nAB\r\n", sjis);
            DataTable dt = msystem.TextField2Dt(txt, "Shift_JIS", new[] { 4, 4, 2 });
            Assert.Equal(new object[] { "ｱｲ", "あい", "12" }, dt.Rows[0].ItemArray);
            // Fields are trimmed, and a line shorter than the widths leaves the missing fields
            // empty.
            Assert.Equal(new object[] { "AB", "", "" }, dt.Rows[1].ItemArray);
            // A missing file still yields a table, whose third column is named Column002.
            Assert.Equal("Column002", msystem.TextField2Dt(txt + ".none", "Shift_JIS", new[] { 1, 1, 1 }).Columns[2].ColumnName);

            var t = new DataTable();
            t.Columns.Add("名前");
            t.Columns.Add("備考");
            t.Rows.Add("山田", "a,\"b\"");
            var csv = Path.GetTempFileName();
            // With true, the column names come first. A field holding a comma or a quote is quoted
            // with its quotes doubled, lines end in CRLF and the file is written in Shift_JIS.
            new msystem().ConvertDataTableToCsv(t, csv, true);
            Assert.Equal("名前,備考\r\n山田,\"a,\"\"b\"\"\"\r\n", File.ReadAllText(csv, sjis));
        }
    }
}
