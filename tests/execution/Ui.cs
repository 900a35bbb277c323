using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using pickle.core;

namespace pickle.Tests.execution
{
    /// <summary>
    /// Runs WinForms code on an STA thread and answers the windows the run opens, from a timer on
    /// that thread, by handing each new window once to the form's own thread.
    /// </summary>
    internal static class Ui
    {
        public static void Run(Action action, int timeoutSeconds = 180)
        {
            Exception error = null;
            var t = new Thread(() => { try { action(); } catch (Exception ex) { error = ex; } });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            if (!t.Join(timeoutSeconds * 1000)) throw new TimeoutException("The run did not end.");
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Until disposed, calls answer on each newly shown window that match accepts. Must be
        /// made on the thread that runs the message loop.
        /// </summary>
        public static IDisposable Answer(Func<Form, bool> match, Action<Form> answer)
        {
            var seen = new HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                List<Form> open;
                // Other threads open and close windows meanwhile.
                try { open = Application.OpenForms.Cast<Form>().ToList(); } catch (InvalidOperationException) { return; }
                foreach (Form f in open)
                {
                    if (f.Visible && f.IsHandleCreated && !seen.Contains(f) && match(f))
                    {
                        seen.Add(f);
                        f.BeginInvoke(answer, f);
                    }
                }
            };
            timer.Start();
            return timer;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static IEnumerable<Control> All(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        public static void Type(Form f, string text)
        {
            Find<TextBox>(f, "txtComment").Text = text;
        }

        public static void Click(Form f, string button)
        {
            Find<Button>(f, button).PerformClick();
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "pickle-exec-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Saves the feature as name in dir and compiles it, with that file as the cycle's source.
        /// </summary>
        public static testCycle Compile(string dir, string name, string feature)
        {
            string file = Path.Combine(dir, name);
            File.WriteAllText(file, feature);
            testCycle tc = excute.compileScript(feature);
            tc.Source = file;
            return tc;
        }
    }
}
