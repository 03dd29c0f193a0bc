/*
 * Runs the program's entry points on STA threads through Ui and checks what they leave behind:
 * message box captions gathered by Ui.AnswerMessageBoxes, copied files and new processes. New
 * bririmex processes are found by comparing a /proc scan taken before the run with later scans.
 * Each DbSet test changes Environment.CurrentDirectory for the run and restores it in finally,
 * because the library copy is found relative to it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace bririmex.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Collects the ids of processes whose /proc/&lt;id&gt;/cmdline contains bririmex.exe;
        /// entries whose names are not numbers are skipped.
        /// </summary>
        static int[] BririmexProcesses()
        {
            var ids = new List<int>();
            foreach (var d in Directory.GetDirectories("/proc"))
            {
                int id;
                if (!int.TryParse(Path.GetFileName(d), out id)) continue;
                // A process can exit or become unreadable between the listing and the read, so
                // those errors only drop that entry.
                try { if (File.ReadAllText(d + "/cmdline").Contains("bririmex.exe")) ids.Add(id); }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }
            }
            return ids.ToArray();
        }

        [Fact]
        public void D1_DbSet_copies_the_dll_runs_the_installer_and_starts_bririmex()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            var copied = Path.Combine(dir, "System.Data.SQLite.DLL");
            File.Delete(copied);
            // The processes already running are recorded here, so later scans count only the one
            // this run starts.
            var before = BririmexProcesses();
            var captions = new List<string>();
            var cwd = Environment.CurrentDirectory;
            try
            {
                Environment.CurrentDirectory = dir;
                using (Ui.AnswerMessageBoxes(captions))
                {
                    var main = Ui.Start(() => typeof(DbSet.Form1).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }));
                    Assert.True(main.Join(60000));
                }
            }
            finally { Environment.CurrentDirectory = cwd; }

            Assert.Equal(new[] { "DB更新", "DB更新完了" }, captions);
            // Matching lengths show that the DLL was copied from the inst folder.
            Assert.Equal(new FileInfo(Path.Combine(dir, "inst", "System.Data.SQLite.DLL")).Length, new FileInfo(copied).Length);
            int[] started = null;
            // Checks every 100 ms, at most 100 times (about 10 s), until a new process appears.
            for (int i = 0; i < 100 && (started == null || started.Length == 0); i++)
            {
                Thread.Sleep(100);
                started = BririmexProcesses().Except(before).ToArray();
            }
            Assert.Single(started);
            Process.GetProcessById(started[0]).Kill();
            File.Delete(copied);
        }

        [Fact]
        public void D2_DbSet_reports_a_failed_copy_and_does_not_go_on()
        {
            var dir = Path.Combine(Path.GetTempPath(), "dbset-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var captions = new List<string>();
            var cwd = Environment.CurrentDirectory;
            try
            {
                Environment.CurrentDirectory = dir;   // no inst folder here, so the library copy fails
                using (Ui.AnswerMessageBoxes(captions))
                {
                    // The entry point's exception is swallowed so that the thread ends and Join
                    // succeeds; only the captions decide the test.
                    var main = Ui.Start(() => { try { typeof(DbSet.Form1).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }); } catch (Exception) { } });
                    Assert.True(main.Join(60000));
                }
            }
            finally { Environment.CurrentDirectory = cwd; Directory.Delete(dir, true); }
            Assert.Equal(new[] { "DB更新", "エラー" }, captions);
        }

        [Fact]
        public void B1_start_opens_the_main_window()
        {
            // Form010's entry point is invoked with no arguments, unlike DbSet's Main, which takes
            // a string array.
            var main = Ui.Start(() => typeof(Form010).Assembly.EntryPoint.Invoke(null, null));
            var f = Ui.WaitForm<Form010>();
            Assert.Equal("工程画面", f.Text);
            Ui.On(f, f.Close);
            Assert.True(main.Join(10000));
        }
    }
}
