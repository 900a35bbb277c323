using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace pickle.Tests.pickle
{
    /// <summary>
    /// Runs the main window on an STA thread with a message loop, answers the dialogs it opens in
    /// turn, and reaches the window's parts by name.
    /// </summary>
    internal class PickleUi
    {
        private readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        private readonly Dictionary<Form, int> sightings = new Dictionary<Form, int>();

        /// <summary>Captions of the dialogs that opened, in order.</summary>
        public readonly List<string> Dialogs = new List<string>();

        public frmPickle Main;

        static PickleUi()
        {
            // The window reports its start and close to the tracking address; here it points at a
            // closed port of this machine.
            Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Software\pelmelia-net\pickle", "TrackURL", "http://127.0.0.1:9/track");
        }

        public static void Run(Action<PickleUi> body)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                // Mono's WindowsFormsSynchronizationContext posts to the first thread that made a
                // control in the process, so this thread gets its own: awaited work comes back here
                // as under Application.Run.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                var poster = new Control();
                IntPtr handle = poster.Handle;
                SynchronizationContext.SetSynchronizationContext(new ThreadContext(poster));
                var ui = new PickleUi();
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => ui.Tick();
                timer.Start();
                try
                {
                    ui.Main = new frmPickle();
                    ui.Main.Show();
                    Application.DoEvents();
                    body(ui);
                }
                catch (Exception e)
                {
                    error = e;
                }
                finally
                {
                    foreach (Form child in ui.Main.MdiChildren)
                    {
                        var editor = child as frmGherkinEditor;
                        if (editor != null)
                        {
                            editor.dirty = false;
                        }
                    }
                    ui.Main.Close();
                    ui.Main.Dispose();
                    timer.Dispose();
                    poster.Dispose();
                    WindowsFormsSynchronizationContext.AutoInstall = true;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(180000))
            {
                throw new TimeoutException("The main window did not finish.");
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        private class ThreadContext : SynchronizationContext
        {
            private readonly Control poster;

            public ThreadContext(Control poster)
            {
                this.poster = poster;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                if (!poster.IsDisposed)
                {
                    poster.BeginInvoke(d, state);
                }
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                poster.Invoke(d, state);
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }

        /// <summary>Queues the answer for the next dialog that opens.</summary>
        public void Answer(Action<Form> answer)
        {
            answers.Enqueue(answer);
        }

        /// <summary>Queues a plain answer (OK, Yes, No, Cancel) for the next dialog or message box.</summary>
        public void Answer(DialogResult result)
        {
            Answer(f => f.DialogResult = result);
        }

        /// <summary>Queues the answer for a file dialog: the file name is typed and Open or Save pressed.</summary>
        public void AnswerFile(string path)
        {
            Answer(f =>
            {
                f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                f.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            });
        }

        /// <summary>
        /// A dialog is answered on its second sighting, once it is shown and laid out. A run's bar
        /// is left alone: it closes itself when the run is done, often before a second sighting.
        /// </summary>
        private void Tick()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Modal || !f.Visible || f is global::pickle.core.execution.frmExecuteBar)
                {
                    continue;
                }
                int seen;
                sightings.TryGetValue(f, out seen);
                sightings[f] = ++seen;
                if (seen != 2)
                {
                    continue;
                }
                Dialogs.Add(f.Text);
                if (answers.Count > 0)
                {
                    answers.Dequeue()(f);
                }
                else
                {
                    f.DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// Clicks a menu item or tool button of the main window by its name, after the menus are
        /// brought up to date as a move of the caret would.
        /// </summary>
        public void Click(string item)
        {
            Main.UpdateView();
            Get<ToolStripItem>(Main, item).PerformClick();
            Application.DoEvents();
        }

        public frmGherkinEditor Editor
        {
            get { return (frmGherkinEditor)Main.ActiveMdiChild; }
        }

        public T Child<T>() where T : Form
        {
            return Main.MdiChildren.OfType<T>().LastOrDefault();
        }

        public static T Get<T>(object owner, string name)
        {
            var field = owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (field == null)
            {
                throw new MissingFieldException(owner.GetType().FullName + " (" + ((owner as Form)?.Text ?? "") + ")", name);
            }
            return (T)field.GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(owner, args);
        }

        /// <summary>Opens a file the way the main window does, and gives its editor.</summary>
        public frmGherkinEditor Open(string path)
        {
            Call(Main, "openFile", path);
            Application.DoEvents();
            return Editor;
        }

        public static string TempFile(string name, string text)
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, text);
            return path;
        }
    }
}
