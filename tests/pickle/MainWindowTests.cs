/*
 * Each fact checks the main window itself inside PickleUi.Run: what start-up shows, New from each
 * template, opening, saving with a backup, Save As and the recent list, the question on closing
 * unsaved work, an F5 run with a manual step, and opening a saved report. Dialogs are answered in
 * the order the answers are queued, and controls are reached by field name through reflection.
 * Files are written to fresh temporary folders, while recent files, projects and snippets go into
 * the shared config.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace pickle.Tests.pickle
{
    using core = global::pickle.core;

    public class MainWindowTests
    {
        [Fact]
        public void StartShowsTheVersionRecentFilesAndProjectsSnippetsTheNewsAndTheCommandLineFile()
        {
            string recent = PickleUi.TempFile("recent.feature", "Feature: Recent\r\n");
            // The recent file and project are added to config before the window is created, so its
            // start-up menus include them.
            config.addRecentFile(recent);
            config.addRecentProject(new pickleProject(Path.GetDirectoryName(recent)) { name = "Recent Project" });
            PickleUi.Run(ui =>
            {
                Assert.StartsWith("Version 1.0.0.0", PickleUi.Get<Label>(ui.Main, "lblVersion").Text);
                // Recent file items keep the full path in Tag.
                Assert.Contains(PickleUi.Get<ToolStripMenuItem>(ui.Main, "mnuRecent").DropDownItems.Cast<ToolStripItem>(), i => (string)i.Tag == recent);
                // mnuFileProjectRecent1 is the first recent-project slot; it shows the project
                // name and keeps its folder in Tag.
                var project = PickleUi.Get<ToolStripMenuItem>(ui.Main, "mnuFileProjectRecent1");
                Assert.Equal("Recent Project", project.Text);
                Assert.Equal(Path.GetDirectoryName(recent), project.Tag);
                var snippets = PickleUi.Get<ToolStripDropDownButton>(ui.Main, "cboSnip").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text);
                // The snippet drop-down lists config.snippets by name in the same order.
                Assert.Equal(config.snippets.Select(s => s.name), snippets);
                Assert.Contains("Scenario Outline", snippets);
                var news = ui.Main.MdiChildren.OfType<frmBrowse>().Single(f => f.Text == "News");
                var page = PickleUi.Get<Control>(news, "browser").Controls[0];
                // Waits for the News page to report that it could not be loaded, giving up after
                // 3000 rounds of 20 ms, about 60 seconds.
                for (int i = 0; i < 3000 && !page.Text.Contains("could not be loaded"); i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                Assert.StartsWith("The page https://", page.Text);
                Assert.Contains("could not be loaded", page.Text);
                // The first argument the program was started with is opened: here, the test assembly.
                string argument = Environment.GetCommandLineArgs()[1];
                Assert.Contains(ui.Main.MdiChildren, f => f is frmGherkinEditor && ((frmGherkinEditor)f).fileName == argument);
            });
        }

        [Fact]
        public void NewOpensAnEditorForEachTemplate()
        {
            PickleUi.Run(ui =>
            {
                ListViewItem[] templates = null;
                // The first New only reads the template list and then cancels.
                ui.Answer(f => { templates = PickleUi.Get<ListView>(f, "lvNew").Items.Cast<ListViewItem>().ToArray(); f.DialogResult = DialogResult.Cancel; });
                ui.Click("mnuNew");
                Assert.Equal(14, templates.Length);
                for (int i = 0; i < templates.Length; i++)
                {
                    // The loop variable is copied so each queued answer, which runs later from the
                    // timer, selects its own template.
                    int index = i;
                    ui.Answer(f => { PickleUi.Get<ListView>(f, "lvNew").Items[index].Selected = true; f.DialogResult = DialogResult.OK; });
                    // Test-plan templates raise a "Create Test Plan" message when no project is
                    // open; OK is queued for it and no editor is checked.
                    if (templates[i].Group.Name == "TestPlans")
                    {
                        // A test plan needs an open project.
                        ui.Answer(DialogResult.OK);
                        ui.Click("mnuNew");
                        Assert.Equal("Create Test Plan", ui.Dialogs.Last());
                        continue;
                    }
                    ui.Click("mnuNew");
                    var editor = ui.Editor;
                    // A new editor starts dirty and without a file name.
                    Assert.True(editor.dirty);
                    Assert.Equal("", editor.fileName);
                    if (templates[i].Group.Name == "JavaScript")
                    {
                        // JavaScript templates give a fixed line of text rather than their Tag.
                        Assert.Equal(scite.EditorType.javascript, editor.type);
                        Assert.Equal("//New Javascript File\r\n", editor.document);
                    }
                    else
                    {
                        // Every other template's text is kept in its item's Tag.
                        Assert.Equal((string)templates[i].Tag, editor.document);
                    }
                }
                // The third column holds the template's identifier.
                var gherkin = templates.First(t => t.SubItems[2].Text == "blankGherkin");
                Assert.StartsWith("Feature:", (string)gherkin.Tag);
                // The editors from the loop stay open, so the Gherkin and PHP editors can be found
                // afterwards.
                Assert.Contains(ui.Main.MdiChildren.OfType<frmGherkinEditor>(), e => e.type == scite.EditorType.gherkin && e.document == (string)gherkin.Tag);
                Assert.Contains(ui.Main.MdiChildren.OfType<frmGherkinEditor>(), e => e.type == scite.EditorType.php && e.document.StartsWith("<?php"));
            });
        }

        [Fact]
        public void OpenFromTheMenuAndTheRecentListSaveWithABackupAndSaveAs()
        {
            string path = PickleUi.TempFile("open.feature", "Feature: Open\r\n");
            string copy = Path.Combine(Path.GetDirectoryName(path), "copy.feature");
            PickleUi.Run(ui =>
            {
                // AnswerFile types the path into the file dialog and presses Open.
                ui.AnswerFile(path);
                ui.Click("mnuOpen");
                var editor = ui.Editor;
                Assert.Equal(path, editor.fileName);
                Assert.Equal("Feature: Open\r\n", editor.document);
                Assert.False(editor.dirty);

                editor.documentInsertText(editor.document.Length, "  Scenario: Saved\r\n");
                // Save writes the new text and keeps the file's previous content in path + ".bak".
                ui.Click("mnuSave");
                Assert.Equal("Feature: Open\r\n  Scenario: Saved\r\n", File.ReadAllText(path));
                Assert.Equal("Feature: Open\r\n", File.ReadAllText(path + ".bak"));
                Assert.False(editor.dirty);

                ui.AnswerFile(copy);
                ui.Click("mnuSaveAs");
                // After Save As the editor's caption is only the file name.
                Assert.Equal(copy, editor.fileName);
                Assert.Equal("copy.feature", editor.Text);
                Assert.Equal(File.ReadAllText(path), File.ReadAllText(copy));

                // Closed, then opened again from the recent list.
                ui.Click("mnuCloseFile");
                Assert.DoesNotContain(ui.Main.MdiChildren.OfType<frmGherkinEditor>(), e => e.fileName == copy);
                // The recent entry holds the path in Tag; clicking it opens the file again.
                PickleUi.Get<ToolStripMenuItem>(ui.Main, "mnuRecent").DropDownItems.Cast<ToolStripItem>().First(i => (string)i.Tag == copy).PerformClick();
                Assert.Equal(copy, ui.Editor.fileName);
            });
        }

        [Fact]
        public void ClosingAnUnsavedFileAsksFirst()
        {
            string path = PickleUi.TempFile("close.feature", "Feature: Close\r\n");
            PickleUi.Run(ui =>
            {
                var editor = ui.Open(path);
                editor.documentInsertText(0, "# changed\r\n");
                // Cancel on the "Close Script" question keeps the editor open.
                ui.Answer(DialogResult.Cancel);
                ui.Click("mnuCloseFile");
                Assert.Equal("Close Script", ui.Dialogs.Last());
                Assert.Contains(editor, ui.Main.MdiChildren);

                // No closes the editor without saving, so the file keeps its text.
                ui.Answer(DialogResult.No);
                ui.Click("mnuCloseFile");
                Assert.DoesNotContain(editor, ui.Main.MdiChildren);
                Assert.Equal("Feature: Close\r\n", File.ReadAllText(path));

                // Yes saves the editor that asks, when another one is in front.
                var first = ui.Open(path);
                first.documentInsertText(0, "# saved\r\n");
                string other = PickleUi.TempFile("other.feature", "Feature: Other\r\n");
                ui.Open(other).documentInsertText(0, "# not saved\r\n");
                ui.Answer(DialogResult.Yes);
                // Close is called on the first editor directly while the other one is in front;
                // the Yes answer must save only the first.
                first.Close();
                Application.DoEvents();
                Assert.Equal("# saved\r\nFeature: Close\r\n", File.ReadAllText(path));
                Assert.Equal("Feature: Other\r\n", File.ReadAllText(other));
            });
        }

        [Fact]
        public void F5RunsTheFeatureTakesTheTestersTypedCommentAndOpensTheResults()
        {
            string path = PickleUi.TempFile("key.feature", "Feature: Key\r\n  Scenario: Type\r\n    Given the clerk types a note\r\n");
            PickleUi.Run(ui =>
            {
                ui.Open(path);
                // The first dialog of the run chooses to run the step manually.
                ui.Answer(f => PickleUi.Get<Button>(f, "cmdManual").PerformClick());
                // The step window lives on the run's own thread, where each key goes through the shortcuts first.
                ui.Answer(f => f.BeginInvoke(new Action(() =>
                {
                    // The work is posted with BeginInvoke so it runs on the step window's own
                    // thread.
                    var comment = PickleUi.Get<TextBox>(f, "txtComment");
                    // A key-down message for A (0x100) goes through PreProcessMessage, the path of
                    // shortcuts, before the comment text is set.
                    var key = Message.Create(comment.Handle, 0x100, (IntPtr)Keys.A, IntPtr.Zero);
                    comment.PreProcessMessage(ref key);
                    comment.Text = "typed";
                    PickleUi.Get<Button>(f, "cmdPassed").PerformClick();
                })));
                // F5 is sent as a key-down through the main window's PreProcessMessage, where
                // shortcut keys are handled.
                var f5 = Message.Create(ui.Main.Handle, 0x100, (IntPtr)Keys.F5, IntPtr.Zero);
                ui.Main.PreProcessMessage(ref f5);
                Application.DoEvents();
                // The results window holds the plan; the first step of the first script must be
                // marked passed and carry the typed note.
                var step = ui.Child<frmResults>().testplan.Scripts[0].testCycle.testCases[0].testSteps[0];
                Assert.Equal(core.testStatus.Passed, step.status);
                Assert.Equal("typed", step.userNotes);
            });
        }

        [Fact]
        public void AReportFileOpensItsResults()
        {
            string script = "Feature: Run\r\n  Scenario: One\r\n    Given a step\r\n";
            // A plan is built in memory from a script that validates, holding one script named
            // "One".
            var validator = new core.gherkinValidator();
            Assert.True(validator.validateSource(script));
            var cycle = new core.testCycle(validator.results, script) { Source = PickleUi.TempFile("one.feature", script) };
            var plan = new core.testPlan();
            plan.Scripts.Add(new core.testPlanScript { Name = "One", testCycle = cycle, ExecutionOrder = 0 });
            // The report is saved next to the feature file with the .PickleRep extension.
            var report = Path.ChangeExtension(cycle.Source, ".PickleRep");
            Assert.True(core.testPlanFileMgr.Save(report, plan));
            PickleUi.Run(ui =>
            {
                // openFile is invoked by reflection with the report's path, as a menu open would
                // pass it.
                PickleUi.Call(ui.Main, "openFile", report);
                // Opening a report must raise no dialog.
                Assert.Empty(ui.Dialogs);
                var results = ui.Child<frmResults>();
                Assert.NotNull(results);
                // The plan was saved without a name; when it is opened it is named "one", after
                // the report's file name.
                Assert.Equal("one", results.testplan.Name);
                Assert.Equal("One", results.testplan.Scripts[0].Name);
            });
        }
    }
}
