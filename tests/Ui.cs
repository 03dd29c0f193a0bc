using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The forms share one process: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace bririmex.Tests
{
    /// <summary>Drives the program's windows as a user would, from the test thread.</summary>
    static class Ui
    {
        /// <summary>Runs body on a new STA thread, as a program's Main runs.</summary>
        public static Thread Start(Action body)
        {
            var t = new Thread(() => body()) { IsBackground = true };
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            return t;
        }

        public static Form[] OpenForms()
        {
            for (; ; )
            {
                try { return Application.OpenForms.Cast<Form>().ToArray(); }
                catch (InvalidOperationException) { }
            }
        }

        public static T WaitForm<T>(Func<T, bool> ready = null, int ms = 30000) where T : Form
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                var f = OpenForms().OfType<T>().FirstOrDefault(x => x.Visible && x.IsHandleCreated);
                if (f != null)
                {
                    // Let the form finish Load and Shown before it is used.
                    for (int i = 0; i < 3; i++) { Thread.Sleep(100); f.Invoke(new Action(() => { })); }
                    if (ready == null || ready(f)) return f;
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException(typeof(T).Name + " did not open");
        }

        /// <summary>Runs action on the thread that owns the form.</summary>
        public static void On(Control c, Action action) { c.Invoke(action); }

        /// <summary>Starts action on the form's thread without waiting (for clicks that open a dialog).</summary>
        public static void Post(Control c, Action action) { Posted.Add(c.BeginInvoke(action)); }

        static readonly List<IAsyncResult> Posted = new List<IAsyncResult>();

        /// <summary>A control or other field of a form, by its name.</summary>
        public static T Get<T>(object owner, string name)
        {
            for (var t = owner.GetType(); ; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(owner);
            }
        }

        /// <summary>Calls a handler or other method of a form, by its name.</summary>
        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        static readonly string SetupFile = Path.Combine(Application.StartupPath, "setup.xml");
        static readonly string Setup = File.ReadAllText(SetupFile);

        /// <summary>
        /// Starts bririmex as a user does and waits for its main window; the settings file is the
        /// shipped one unless keepSetup.
        /// </summary>
        public static Form010 StartMain(out Thread main, bool keepSetup = false)
        {
            if (!keepSetup) File.WriteAllText(SetupFile, Setup);
            main = Start(() => typeof(Form010).Assembly.EntryPoint.Invoke(null, null));
            return WaitForm<Form010>();
        }

        public static void CloseMain(Form010 f, Thread main, bool keepSetup = false)
        {
            foreach (var d in OpenForms().Where(x => x != f)) On(d, d.Close);
            Settle();
            On(f, f.Close);
            Assert.True(main.Join(10000));
            if (!keepSetup) File.WriteAllText(SetupFile, Setup);
        }

        /// <summary>
        /// Clicks the menu item (or button) of the form that opens the named file dialog, and
        /// answers that dialog with path.
        /// </summary>
        public static void ChooseFile(Form owner, string item, string dialog, string path)
        {
            var d = Get<FileDialog>(owner, dialog);
            Post(owner, () => Get<ToolStripItem>(owner, item).PerformClick());
            var end = DateTime.Now.AddSeconds(30);
            Form f = null;
            while ((f = Get<Form>(d, "form")) == null || !f.Visible)
            {
                if (DateTime.Now > end) throw new TimeoutException(dialog + " did not open");
                Thread.Sleep(100);
            }
            On(f, () =>
            {
                Get<ComboBox>(d, "fileNameComboBox").Text = path;
                Get<Button>(d, "openSaveButton").PerformClick();
            });
        }

        /// <summary>Waits until the posted clicks have returned (their dialogs and message boxes closed).</summary>
        public static void Settle()
        {
            foreach (var p in Posted) p.AsyncWaitHandle.WaitOne(30000);
            Posted.Clear();
        }

        /// <summary>
        /// Puts an xdg-open on PATH that records what the program opens; returns the log file.
        /// </summary>
        public static string FakeOpen()
        {
            var dir = Path.Combine(Path.GetTempPath(), "bririmex-open-" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(dir);
            var log = Path.Combine(dir, "opened.log");
            File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$@\" >> \"" + log + "\"\n");
            Process.Start("chmod", "+x " + Path.Combine(dir, "xdg-open")).WaitForExit();
            var path = Environment.GetEnvironmentVariable("PATH");
            if (!path.StartsWith(dir)) Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            File.Delete(log);
            return log;
        }

        public static string WaitFile(string path, int ms = 10000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while ((!File.Exists(path) || new FileInfo(path).Length == 0) && DateTime.Now < end) Thread.Sleep(100);
            return File.ReadAllText(path);
        }

        /// <summary>
        /// Answers every message box that opens while the result is not disposed: presses the button
        /// whose text starts with answer (the first button when null) and records the caption.
        /// </summary>
        public static IDisposable AnswerMessageBoxes(List<string> captions, string answer = null)
        {
            var stop = new ManualResetEvent(false);
            var t = new Thread(() =>
            {
                while (!stop.WaitOne(100))
                {
                    foreach (var f in OpenForms().Where(x => x.GetType().Name == "MessageBoxForm" && x.Visible))
                    {
                        try
                        {
                            f.Invoke(new Action(() =>
                            {
                                if (!f.Visible) return;
                                lock (captions) captions.Add(f.Text);
                                var b = f.Controls.OfType<Button>().FirstOrDefault(x => answer == null || x.Text.StartsWith(answer));
                                if (b != null) b.PerformClick(); else f.Close();
                            }));
                        }
                        catch (Exception) { }
                    }
                }
            }) { IsBackground = true };
            t.Start();
            return new Stopper(() => { stop.Set(); t.Join(); });
        }

        class Stopper : IDisposable
        {
            readonly Action _a;
            public Stopper(Action a) { _a = a; }
            public void Dispose() { _a(); }
        }
    }
}
