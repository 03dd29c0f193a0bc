using System;
using System.Collections.Generic;
using System.Linq;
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
                var f = OpenForms().OfType<T>().FirstOrDefault(x => x.Visible && (ready == null || ready(x)));
                if (f != null) return f;
                Thread.Sleep(100);
            }
            throw new TimeoutException(typeof(T).Name + " did not open");
        }

        /// <summary>Runs action on the thread that owns the form.</summary>
        public static void On(Control c, Action action) { c.Invoke(action); }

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
