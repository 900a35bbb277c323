/*
 * Drives the main window through PickleUi to check the Help menu. Its pages open as browser child
 * windows. An installed copy finds a newer version served by a LocalServer, shows its notes, then
 * downloads and starts the installer. Report a Bug posts to an IssueServer. Settings are pointed
 * at these local servers through LocalSetting, and config.isPortable is a shared static that the
 * update test changes and puts back. Dialog handlers given to ui.Answer must be queued before the
 * click that opens the dialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using pickle.Tests.pickle;
using Xunit;

namespace pickle.Tests.tools
{
    public class HelpMenuTests
    {
        [Fact]
        public void HelpPagesOpenInTheBrowserWindow()
        {
            PickleUi.Run(ui =>
            {
                foreach (var item in new[] { "mnuHelpOnline", "mnuHelpNews", "mnuHelpRelNotes", "mnuHelpEULA", "mnuHelpPrivacy" })
                    ui.Click(item);
                var titles = ui.Main.MdiChildren.OfType<frmBrowse>().Select(f => f.Text).ToList();
                foreach (var title in new[] { "Help", "Release Notes", "EULA", "Privacy Policy" })
                    Assert.Contains(title, titles);
                // Exactly two News windows must be open, so this count fails whether one is
                // missing or one too many.
                Assert.Equal(2, titles.Count(t => t == "News"));
            });
        }

        [Fact]
        public void AnInstalledCopyOffersTheUpdateAtStartShowsItsNotesAndDownloadsAndStartsTheInstaller()
        {
            // Kept so the finally block can put the static flag back for later tests.
            bool portable = config.isPortable;
            // The installer served is the console stand-in's window program, which Mono starts as it is.
            byte[] installer = File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(typeof(HelpMenuTests).Assembly.Location), "conEmu", "conEmu.exe"));
            string downloaded = Path.Combine(Path.GetTempPath(), "pickle-setup.exe");
            // A file with other content is left at the download path, so the byte comparison at
            // the end shows the download replaced it.
            File.WriteAllText(downloaded, "an older download");
            string notes = null;
            // Only conEmu.* files written since this moment count as the started window, so files
            // from earlier runs are ignored.
            DateTime before = DateTime.Now;
            using (var server = new LocalServer())
            using (new LocalSetting("UpdateURL", server.Url + "picklever.txt"))
            {
                // Fields are split by '|': the version the check compares, a name, the notes
                // address and the installer address, both addresses pointing back to this server.
                server.Files["/picklever.txt"] = Encoding.UTF8.GetBytes("9.0.0.0|Pickle 9|" + server.Url + "notes.html|" + server.Url + "pickle-setup.exe");
                server.Files["/notes.html"] = Encoding.UTF8.GetBytes("<html><body><p>Pickle 9 brings news.</p></body></html>");
                server.Files["/pickle-setup.exe"] = installer;
                config.isPortable = false;
                try
                {
                    PickleUi.Run(ui =>
                    {
                        using (new ThreadContext(ui.Main))
                        {
                            // The offer at start was declined (the default answer), so Help offers the update.
                            Assert.Contains("Update Available", ui.Dialogs);
                            Assert.True(PickleUi.Get<ToolStripMenuItem>(ui.Main, "mnuUpdateNow").Available);
                            ui.Click("mnuUpdateViewNotes");
                            var page = PickleUi.Get<Control>(ui.Child<frmBrowse>(), "browser").Controls[0];
                            // Waits at most 500 × 20 ms, about 10 seconds, for the notes to
                            // render, pumping messages because the page loads on this same thread.
                            for (int i = 0; i < 500 && !page.Text.Contains("Pickle 9"); i++)
                            {
                                Application.DoEvents();
                                System.Threading.Thread.Sleep(20);
                            }
                            notes = page.Text;
                            ui.Answer(f =>
                            {
                                // Install is enabled once the download is complete.
                                var wait = new Timer { Interval = 100 };
                                // A timer tick rather than a loop keeps the message loop free, so
                                // the download can finish and enable Install.
                                wait.Tick += (s, e) =>
                                {
                                    var install = PickleUi.Get<Button>(f, "cmdInstall");
                                    if (!install.Enabled) return;
                                    wait.Dispose();
                                    install.PerformClick();
                                };
                                wait.Start();
                            });
                            ui.Click("mnuUpdateNow");
                            // Starting the installer is expected to leave the main window hidden.
                            Assert.False(ui.Main.Visible);
                        }
                    });
                }
                finally
                {
                    config.isPortable = portable;
                }
            }
            Assert.Equal("Pickle 9 brings news.", notes);
            Assert.Equal(installer, File.ReadAllBytes(downloaded));
            // The started window notes its port in the temp file "conEmu.<pid>".
            string port = null;
            // Polls for up to 30 seconds for the started window's temp file.
            while (port == null && DateTime.Now.Subtract(before).TotalSeconds < 30)
                port = Directory.GetFiles(Path.GetTempPath(), "conEmu.*").FirstOrDefault(f => File.GetLastWriteTime(f) >= before);
            Assert.NotNull(port);
            // The pid is the file's extension, so conEmu.4242 gives 4242, and the macro call to
            // that window must report success.
            Assert.True(pickleConsole.Console.ConEmuRunMacro(int.Parse(Path.GetExtension(port).Substring(1)), "Close(0, 1)"));
        }

        [Fact]
        public void ReportABugSendsItToTheIssueServerOfTheSetting()
        {
            using (var server = new IssueServer())
            using (new LocalSetting("IssuesURL", server.Url))
            {
                PickleUi.Run(ui =>
                {
                    using (new ThreadContext(ui.Main))
                    {
                        ui.Answer(f =>
                        {
                            PickleUi.Get<TextBox>(f, "txtTitle").Text = "Pickle jar won't open";
                            PickleUi.Get<TextBox>(f, "txtDetail").Text = "1. Open the jar\r\n2. It stays shut";
                            PickleUi.Get<RadioButton>(f, "optBug").Checked = true;
                            PickleUi.Get<Button>(f, "cmdSend").PerformClick();
                        });
                        // Answers are used in order: the form handler above takes the first
                        // dialog, and this OK takes the message shown after sending, whose title
                        // is Report.
                        ui.Answer(DialogResult.OK);
                        ui.Click("mnuHelpBug");
                        Assert.Equal(new[] { "Report a Bug or Make a Suggestion", "Report" }, ui.Dialogs.Skip(ui.Dialogs.Count - 2));
                    }
                });
                var issue = JObject.Parse(File.ReadAllText(Path.Combine(server.Folder, "1.json")));
                // The CRLF typed in the form is stored as a bare LF.
                Assert.Equal("1. Open the jar\n2. It stays shut", (string)issue["body"]);
                Assert.Equal("bug", (string)issue["labels"][0]["name"]);
            }
        }
    }
}
