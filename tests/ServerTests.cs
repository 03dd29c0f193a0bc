/*
 * Calls msystem's network helpers against fixed server addresses and checks what they return.
 * Url2Dt turns a named query's rows into a DataTable and gives an empty table when the query
 * matches nothing or the host cannot be reached. WarifuDt takes a number and a quoted,
 * comma-separated code list. The setup test downloads the installer, runs it with HOME pointed at
 * a temp folder, and waits for the two scripts it writes.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace bririmex.Tests
{
    /// <summary>The program against the server stand-in; start it first with stubs/server/start.sh.</summary>
    public class ServerTests
    {
        [Fact]
        public void Url2Dt_returns_the_rows_of_a_named_query_and_an_empty_table_otherwise()
        {
            var dt = msystem.Url2Dt("https://orders.example/G21con/Ora2Dt.aspx?file=Bririmex/f55_juchuh&data1=24017&data2=TK24017");
            Assert.Equal(new[] { "TK24017", "TK24017B" }, dt.AsEnumerable().Select(r => r["renraktel"].ToString()).ToArray());
            Assert.Equal("20250415", dt.Rows[0]["nounyubi"]);
            var none = msystem.Url2Dt("https://orders.example/G21con/Ora2Dt.aspx?file=Bririmex/f55_juchuh&data1=99999&data2=");
            Assert.Equal(0, none.Rows.Count);
            // A connection to port 9 on the local machine still yields an empty table, not an
            // exception.
            Assert.Equal(0, msystem.Url2Dt("http://127.0.0.1:9/G21con/ora2dt.aspx?file=bririmex/eigyono&data1=").Rows.Count);
        }

        [Fact]
        public void WarifuDt_returns_the_rows_for_a_quoted_code_list()
        {
            var dt = msystem.WarifuDt(0, "'A1836','C1224'");
            // Sorting makes the check independent of row order; with 0, only A1836 returns rows.
            Assert.Equal(new[] { "A1836:20", "A1836:30" }, dt.AsEnumerable().Select(r => r["oemwarifu"] + ":" + r["syukkono"]).OrderBy(s => s).ToArray());
            Assert.Equal("V1001", dt.Rows[0]["warifu"]);
            dt = msystem.WarifuDt(3, "'C1224'");
            // With 3, C1224 returns a single row whose syukkono is "0".
            Assert.Equal("0", dt.AsEnumerable().Single()["syukkono"]);
        }

        [Fact]
        public void Csetup_downloads_and_installs_both_scripts()
        {
            var dir = Path.Combine(Path.GetTempPath(), "bririmex-csetup");
            // A leftover folder from an earlier run is removed, so the checks below only see files
            // from this run.
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            var exe = Path.Combine(dir, "csetup.exe");
            Assert.True(msystem.download("http://bririmex.example/soft/down/csetup.exe", exe, 2));
            var home = Environment.GetEnvironmentVariable("HOME");
            Environment.SetEnvironmentVariable("HOME", dir);   // Documents of the installer
            try { Assert.True(msystem.ProcessStart(exe, "")); }
            finally { Environment.SetEnvironmentVariable("HOME", home); }
            var d2txt = Path.Combine(dir, "BELROVIK", "BRIRIMEX", "d2txt", "d2txt.bat");
            var unlha = Path.Combine(dir, "BELROVIK", "BRIRIMEX", "lha", "unlha.bat");
            // Polls up to 100 times at 100 ms, about 10 seconds, for both scripts to appear.
            for (int i = 0; i < 100 && !(File.Exists(d2txt) && File.Exists(unlha)); i++) Thread.Sleep(100);
            Assert.Contains("pdftotext", File.ReadAllText(d2txt));
            Assert.Contains("lha", File.ReadAllText(unlha));
        }
    }
}
