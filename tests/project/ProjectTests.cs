/*
 * Drives the main window's project features end to end inside PickleUi.Run. The facts create
 * projects from each template, open, close and reopen them through the recent list, and work the
 * project tree's menus, keys, drag and drop, and folder watcher. Small helpers find tree nodes by
 * a backslash path under the root node, which carries the project's name. They select the node and
 * pump the message loop so its handlers have run before the next assertion. Each fact makes its
 * project in a fresh temporary folder, mostly through pickleProjectCreator, and several reload the
 * saved project with pickleProject.Load afterwards to check what reached disk.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using pickle.Tests.pickle;
using Xunit;

namespace pickle.Tests.project
{
    using core = global::pickle.core;
    using automation = global::pickle.automation;

    /// <summary>
    /// Every fact makes its folders with TempDir, so no two facts write into the same project
    /// folder.
    /// </summary>
    public class ProjectTests
    {
        /// <summary>
        /// Returns the full path of a new empty folder under the system temp directory;
        /// GetRandomFileName gives a name unlikely to clash, and CreateDirectory both makes the
        /// folder and returns its info.
        /// </summary>
        static string TempDir()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        }

        /// <summary>
        /// The main window's project tree, looked up by its member name on each call rather than
        /// kept in a field.
        /// </summary>
        static TreeViewAdv Tree(PickleUi ui)
        {
            return PickleUi.Get<TreeViewAdv>(ui.Main, "tvProject");
        }

        /// <summary>Selects the tree node at the given path under the project's root node.</summary>
        static TreeNodeAdv Select(PickleUi ui, string path)
        {
            // The tree path is the project name, then a backslash and the relative path; an empty
            // path gives the root itself, e.g. for project P, "features\\example.feature" becomes
            // P\features\example.feature.
            TreeNodeAdv node = Tree(ui).GetNodeFromPath(ui.Main.project.name + (path == "" ? "" : "\\" + path));
            // A missing node fails the test here, not later as a null reference.
            Assert.NotNull(node);
            Tree(ui).SelectedNode = node;
            // DoEvents lets the selection handlers run, so menus and commands clicked next act on
            // this node.
            Application.DoEvents();
            return node;
        }

        static string[] Children(PickleUi ui, string path)
        {
            // Selects the node first, then returns the Text of its direct children only, in the
            // tree's order.
            return ((TreeNode)Select(ui, path)).Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        /// <summary>Renames the selected node by its editor, as typing the name and pressing Enter does.</summary>
        static void Rename(PickleUi ui, string menuItem, string name)
        {
            // The menu item puts the selected node into edit mode, and the tree then holds its
            // editor as a child TextBox; Single fails the test unless there is exactly one.
            ui.Click(menuItem);
            Tree(ui).Controls.OfType<TextBox>().Single().Text = name;
            // EndEdit(false) commits the edit instead of cancelling it, so the rename handling
            // receives the text typed above.
            Tree(ui).SelectedNode.EndEdit(false);
            Application.DoEvents();
        }

        static void OpenProject(PickleUi ui, string dir)
        {
            // Calls the main window's openProject member by name with the folder, so no open
            // dialog has to be answered.
            PickleUi.Call(ui.Main, "openProject", dir);
            Application.DoEvents();
        }

        [Fact]
        public void NewProjectMakesEachKindOfProjectAndOpensIt()
        {
            // Index i matches item i of the lstTemplate list; the template at index 0 has no fixed
            // name, so the project takes its folder's name, Kind0.
            string[] names = { null, "Basic Pickle Project", "Basic Behat Project", "Basic Mink Project", "Basic seWinium Project" };
            // The files each template must write, relative to the project folder; the first
            // template writes none.
            string[][] files = {
                new string[0],
                new[] { "features/example.feature" },
                new[] { "features/example.feature", "behat.yml", "features/bootstrap/FeatureContext.php", "composer.json" },
                new[] { "features/example.feature", "behat.yml", "features/bootstrap/FeatureContext.php", "composer.json" },
                new[] { "features/example.feature", "behat.yml", "features/bootstrap/FeatureContext.php", "composer.json", "sewinium.json" } };
            PickleUi.Run(ui =>
            {
                // Each kind gets its own new temporary folder, so the New Project dialog never
                // lands on an existing project.
                for (int kind = 0; kind < names.Length; kind++)
                {
                    string dir = Path.Combine(TempDir(), "Kind" + kind);
                    // A for loop shares one variable across all iterations, so this copy makes the
                    // answer lambda, which runs only when the dialog shows, see this kind's index.
                    int index = kind;
                    // The answer fills the folder and template and presses OK; it is registered
                    // before the click that brings up the dialog.
                    ui.Answer(f =>
                    {
                        PickleUi.Get<TextBox>(f, "txtFolder").Text = dir;
                        PickleUi.Get<ListBox>(f, "lstTemplate").SelectedIndex = index;
                        PickleUi.Get<Button>(f, "cmdOK").PerformClick();
                    });
                    ui.Click("mnuFileProjectNew");
                    // Last gives the title of the most recent dialog, which must be the New
                    // Project dialog.
                    Assert.Equal("New Project", ui.Dialogs.Last());
                    Assert.Equal(dir, ui.Main.project.fullPath);
                    Assert.Equal(names[kind] ?? "Kind0", ui.Main.project.name);
                    foreach (string file in files[kind])
                    {
                        // The file name is passed as the assertion message, so a failure names the
                        // missing file.
                        Assert.True(File.Exists(Path.Combine(dir, file)), file);
                        Assert.NotNull(Tree(ui).GetNodeFromPath(ui.Main.project.name + "\\" + file));
                    }
                    // Only the templates that write files open the example feature in a Gherkin
                    // editor.
                    if (files[kind].Length > 0)
                    {
                        // Backslashes in the editor's file name become slashes, so either
                        // separator matches the slash-joined expected path.
                        Assert.Contains(ui.Main.MdiChildren.OfType<frmGherkinEditor>(), e => e.fileName.Replace('\\', '/') == dir + "/features/example.feature");
                    }
                }
                // The kinds are told apart by the packages of composer.json.
                Assert.True(ui.Main.project.isSeWinium && ui.Main.project.isBehat && !ui.Main.project.isMink);
                // After the loop the open project is the last kind, the seWinium one, and its
                // sewinium.json must begin with an opening brace.
                Assert.StartsWith("{", File.ReadAllText(Path.Combine(ui.Main.project.fullPath, "sewinium.json")));
            });
        }

        [Fact]
        public void OpenRecentAndCloseKeepTheOpenFilesAndPlans()
        {
            string dir = TempDir();
            // The basic Pickle project is written before the window starts, so it is opened as an
            // existing project.
            Assert.True(new pickleProjectCreator().PickleBasic(dir));
            PickleUi.Run(ui =>
            {
                // The open dialog is answered with the project file .pickle.prjx inside the
                // folder.
                ui.AnswerFile(Path.Combine(dir, ".pickle.prjx"));
                ui.Click("mnuFileProjectOpen");
                Assert.Equal("Basic Pickle Project", ui.Main.project.name);
                // Under the root, Test Plans comes before the folders.
                Assert.Equal(new[] { "Test Plans", "features" }, Children(ui, ""));
                Assert.Equal(new[] { "example.feature" }, Children(ui, "features"));
                // Opening this project brings its example feature up in an editor.
                Assert.Contains(ui.Main.MdiChildren.OfType<frmGherkinEditor>(), e => e.Text == "example.feature");

                Select(ui, "Test Plans");
                ui.Click("ctxmenuPlansNew");
                // ctxmenuPlansNew adds a plan named New Test Plan; its node's TagObject is a
                // pickleProjectItem whose fullPath identifies the plan and is matched against
                // frmTestPlan.testPlanID.
                string plan = ((pickleProjectItem)Select(ui, "Test Plans\\New Test Plan").TagObject).fullPath;
                ui.Click("ctxmnuTestPlanOpen");
                Assert.Equal(plan, ui.Child<frmTestPlan>().testPlanID);
                // Adds a script to the form's plan member, fetched by name, so the plan has
                // unsaved content; the reload at the end checks it was saved.
                PickleUi.Get<core.testPlan>(ui.Child<frmTestPlan>(), "plan").Scripts.Add(new core.testPlanScript() { Name = "edited" });

                // The close button of the project tab closes the project, asking to save the open plan.
                ui.Answer(DialogResult.Yes);
                var tabs = PickleUi.Get<TabControlAdv>(ui.Main, "tabProject");
                // The header rectangle of the project tab page within the tab control.
                var tab = tabs.GetTabRect(tabs.TabPages.IndexOf(PickleUi.Get<TabPageAdv>(ui.Main, "tpProject")));
                // Where the close button sits in the header is not known here, so mouse-ups go at
                // mid-height from the right edge leftwards, one pixel at a time, until the project
                // is gone or the left edge is reached.
                for (int x = tab.Right - 1; x > tab.Left && ui.Main.project != null; x--)
                {
                    PickleUi.Call(tabs, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x, tab.Top + tab.Height / 2, 0));
                }
                // The Yes given above saves the plan, and the close goes through.
                Assert.Null(ui.Main.project);
                Assert.Equal("Close Project", ui.Dialogs.Last());
                Assert.Empty(ui.Main.MdiChildren.OfType<frmTestPlan>());
                Assert.False(PickleUi.Get<Control>(ui.Main, "tabProject").Visible);

                // The first recent-projects item reopens the closed project, and with it the plan
                // window open at closing.
                ui.Click("mnuFileProjectRecent1");
                Assert.Equal(dir, ui.Main.project.fullPath);
                Assert.Equal(plan, ui.Child<frmTestPlan>().testPlanID);

                // Cancel on the save prompt keeps the project and its plan when another project is opened.
                ui.Answer(DialogResult.Cancel);
                // Any empty temporary folder serves as the other project; the asserts below show
                // it never replaces the current one.
                OpenProject(ui, TempDir());
                Assert.Equal(dir, ui.Main.project.fullPath);
                Assert.Equal(plan, ui.Child<frmTestPlan>().testPlanID);

                // No leaves the plan unsaved, so the disk keeps the version saved at the first
                // close, with the edited script.
                ui.Answer(DialogResult.No);
                ui.Click("mnuFileProjectClose");
                Assert.Null(ui.Main.project);
            });
            // Read back after the window has gone: the plan saved at the first close and the
            // open-file list written when the project closed.
            var saved = new pickleProject(dir);
            Assert.True(saved.Load());
            Assert.Equal("edited", saved.TestPlans.Single().Scripts.Single().Name);
            // Open plan windows are listed with a $testplan| prefix, files by their path.
            Assert.Contains(saved.OpenFiles, f => f.StartsWith("$testplan|"));
            Assert.Contains(saved.OpenFiles, f => f.Replace('\\', '/') == dir + "/features/example.feature");
        }

        [Fact]
        public void TheTreeOpensRenamesCopiesMakesFoldersAndDeletes()
        {
            string dir = TempDir();
            Assert.True(new pickleProjectCreator().PickleBasic(dir));
            PickleUi.Run(ui =>
            {
                OpenProject(ui, dir);
                // Closes the editors the project reopened, so the editor checked below can only
                // come from the tree.
                foreach (Form f in ui.Main.MdiChildren) f.Close();
                Select(ui, "features\\example.feature");
                // Double-click and the Return key both open the selected file; the editor is
                // closed in between so the second way is proven too.
                PickleUi.Call(Tree(ui), "OnDoubleClick", EventArgs.Empty);
                Assert.Equal("example.feature", ui.Editor.Text);
                ui.Editor.Close();
                PickleUi.Call(Tree(ui), "OnKeyUp", new KeyEventArgs(Keys.Return));
                Assert.Equal("example.feature", ui.Editor.Text);

                // Copy and paste into the same folder twice.
                ui.Click("cmdProjCopy");
                // Pasting with the file selected and then with its folder selected both land in
                // features; the second copy gets (1) before its extension because the first name
                // is taken.
                ui.Click("cmdProjPaste");
                Select(ui, "features");
                ui.Click("ctxmnuFolderPaste");
                // Ordinal order puts capital C before lower-case e, giving a fixed order to
                // compare.
                Assert.Equal(new[] { "Copy Of example(1).feature", "Copy Of example.feature", "example.feature" }, Children(ui, "features").OrderBy(n => n, StringComparer.Ordinal));

                // A file renamed in place keeps its open editor.
                Select(ui, "features\\example.feature");
                Rename(ui, "renameToolStripMenuItem", "till.feature");
                Assert.True(File.Exists(Path.Combine(dir, "features", "till.feature")));
                // The expected path comes from Path.Combine, so this match depends on a slash
                // being the separator.
                Assert.Equal(Path.Combine(dir, "features", "till.feature"), ui.Editor.fileName.Replace('\\', '/'));

                Select(ui, "features");
                ui.Click("ctxmnuFolderNewDir");
                Select(ui, "features");
                ui.Click("ctxmnuFolderNewDir");
                // The second new folder is named New Folder(1) because New Folder already exists.
                Assert.True(Directory.Exists(Path.Combine(dir, "features", "New Folder(1)")));
                Select(ui, "features");
                // Renaming the folder moves everything in it, and the open editor's file name
                // follows to specs.
                Rename(ui, "ctxmnuFolderRename", "specs");
                Assert.True(Directory.Exists(Path.Combine(dir, "specs", "New Folder")));
                Assert.Equal(Path.Combine(dir, "specs", "till.feature"), ui.Editor.fileName.Replace('\\', '/'));
                // A folder renamed beside one whose name begins the same leaves the other's open file alone.
                string near = Path.Combine(dir, "specs", "New Folder(1)", "near.feature");
                File.WriteAllText(near, "Feature: Near\r\n");
                // ui.Open returns the editor of the new file.
                var nearEditor = ui.Open(near);
                // New Folder is a prefix of New Folder(1), the sibling that holds near.feature.
                Select(ui, "specs\\New Folder");
                Rename(ui, "ctxmnuFolderRename", "Old Folder");
                Assert.Equal(near, nearEditor.fileName);

                Select(ui, "");
                // Renaming the root renames the project, and the first recent-projects item shows
                // the new name.
                Rename(ui, "ctxmnuRootRename", "Till Project");
                Assert.Equal("Till Project", ui.Main.project.name);
                Assert.Equal("Till Project", PickleUi.Get<ToolStripMenuItem>(ui.Main, "mnuFileProjectRecent1").Text);

                Select(ui, "specs\\Copy Of example.feature");
                // No answer is queued for the file's delete, while the folder's delete below is
                // preceded by Yes and shows a Delete Folder dialog.
                ui.Click("ctxmnuFileDelete");
                Assert.False(File.Exists(Path.Combine(dir, "specs", "Copy Of example.feature")));
                Select(ui, "specs\\Old Folder");
                ui.Answer(DialogResult.Yes);
                ui.Click("cmdProjDelete");
                Assert.Equal("Delete Folder", ui.Dialogs.Last());
                // Left in specs: the second copy, the untouched new folder and the renamed file.
                Assert.Equal(new[] { "Copy Of example(1).feature", "New Folder(1)", "till.feature" }, Children(ui, "specs").OrderBy(n => n, StringComparer.Ordinal));
            });
        }

        [Fact]
        public void TheTreeFollowsTheDiskByRefreshAndByTheWatcher()
        {
            string dir = TempDir();
            Assert.True(new pickleProjectCreator().PickleBasic(dir));
            PickleUi.Run(ui =>
            {
                OpenProject(ui, dir);
                // The project's FileSystemWatcher must be raising events for the tree to follow
                // files written from outside.
                var watcher = PickleUi.Get<FileSystemWatcher>(ui.Main, "fswProject");
                Assert.True(watcher.EnableRaisingEvents);
                File.WriteAllText(Path.Combine(dir, "features", "watched.feature"), "Feature: Watched\r\n");
                // Polls up to 100 times at 50 ms, about five seconds, pumping messages each round
                // so the watcher's event reaches the tree; it stops once features has two
                // children.
                for (int i = 0; i < 100 && Children(ui, "features").Length < 2; i++)
                {
                    System.Threading.Thread.Sleep(50);
                    Application.DoEvents();
                }
                Assert.Equal(new[] { "example.feature", "watched.feature" }, Children(ui, "features").OrderBy(n => n, StringComparer.Ordinal));

                // With auto refresh off, new folders and files stay out of the tree; the 300 ms
                // wait and DoEvents give any watcher event time to land, so the null check means
                // none was applied.
                ui.Main.EnableAutoRefreshProjectStructure = false;
                Directory.CreateDirectory(Path.Combine(dir, "reports"));
                File.WriteAllText(Path.Combine(dir, "reports", "notes.txt"), "");
                File.WriteAllText(Path.Combine(dir, "reports", "notes.xml"), "");
                System.Threading.Thread.Sleep(300);
                Application.DoEvents();
                Assert.Null(Tree(ui).GetNodeFromPath(ui.Main.project.name + "\\reports"));
                Select(ui, "");
                // Refresh, run with the root selected, rebuilds the tree, which now holds reports
                // and both its files.
                ui.Click("cmdProjRefresh");
                Assert.Equal(new[] { "notes.txt", "notes.xml" }, Children(ui, "reports").OrderBy(n => n, StringComparer.Ordinal));
            });
        }

        [Fact]
        public void TheTreeShowsAMenuPerNodeOpensAConsoleAndResizes()
        {
            string dir = TempDir();
            Assert.True(new pickleProjectCreator().PickleBasic(dir));
            PickleUi.Run(ui =>
            {
                OpenProject(ui, dir);
                // The menu key shows the menu of the selected node.
                string[] paths = { "", "features", "features\\example.feature", "Test Plans" };
                string[] menus = { "ctxmnuRoot", "ctxmnuFolder", "ctxmnuFile", "ctxmenuPlans" };
                for (int i = 0; i < paths.Length; i++)
                {
                    Select(ui, paths[i]);
                    // Keys.Apps is the menu key; OnKeyUp is called on the tree directly.
                    PickleUi.Call(Tree(ui), "OnKeyUp", new KeyEventArgs(Keys.Apps));
                    var menu = PickleUi.Get<ContextMenuStrip>(ui.Main, menus[i]);
                    Assert.True(menu.Visible, menus[i]);
                    // Each menu is closed before the next node is tried.
                    menu.Close();
                }

                Select(ui, "");
                ui.Click("ctxmnuRootConsole");
                // The console's command line is expected to hold this title, with two spaces after
                // the dash.
                string title = "Pickle Console -  " + ui.Main.project.name;
                Process console = null;
                for (int i = 0; i < 100 && console == null; i++)
                {
                    // Scans each numbered folder under /proc for a process whose cmdline contains
                    // the title, retrying up to 100 times at 50 ms; entries that can't be read are
                    // skipped.
                    foreach (string cmd in Directory.GetDirectories("/proc").Where(p => char.IsDigit(Path.GetFileName(p)[0])))
                    {
                        try
                        {
                            if (File.ReadAllText(cmd + "/cmdline").Contains(title)) console = Process.GetProcessById(int.Parse(Path.GetFileName(cmd)));
                        }
                        catch (Exception) { }
                    }
                    System.Threading.Thread.Sleep(50);
                }
                Assert.NotNull(console);
                // Waits for a $ prompt in the console, with 20000 as the limit passed, then closes
                // it.
                Assert.True(pickleConsole.Console.ConEmuReadFindConsoleText(console, "$", 20000));
                Assert.True(pickleConsole.Console.ConEmuCloseConsole(console));

                // Dragging the pane's right edge widens it; a double click gives back the default width.
                var pane = PickleUi.Get<Control>(ui.Main, "tabProject");
                int width = pane.Width;
                // The press is two pixels inside the right edge and the move goes to 38 past the
                // old edge, so the 40-pixel distance between them is added to the width.
                PickleUi.Call(pane, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, width - 2, 100, 0));
                PickleUi.Call(pane, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, width + 38, 100, 0));
                Assert.Equal(width + 40, pane.Width);
                PickleUi.Call(pane, "OnDoubleClick", EventArgs.Empty);
                // The double click sets the width to 255, the value this test expects as the
                // default.
                Assert.Equal(255, pane.Width);
            });
        }

        [Fact]
        public void ProjectSettingsTurnTheWatcherOffAndAreSaved()
        {
            string dir = TempDir();
            Assert.True(new pickleProjectCreator().AddOnly(dir));
            PickleUi.Run(ui =>
            {
                OpenProject(ui, dir);
                // Records the check box's state inside the dialog, so the test can assert it was
                // on when the dialog opened.
                bool shown = false;
                ui.Answer(f =>
                {
                    shown = PickleUi.Get<CheckBox>(f, "chkAutoUpdate").Checked;
                    PickleUi.Get<CheckBox>(f, "chkAutoUpdate").Checked = false;
                    // Setting DialogResult on a modal form closes it with OK, so the change is
                    // applied.
                    f.DialogResult = DialogResult.OK;
                });
                ui.Click("cmdProjectConfig");
                Assert.True(shown);
                // Clearing the box stops the watcher at once, and the reload below finds the
                // setting saved.
                Assert.False(PickleUi.Get<FileSystemWatcher>(ui.Main, "fswProject").EnableRaisingEvents);
            });
            var saved = new pickleProject(dir);
            Assert.True(saved.Load());
            Assert.False(saved.autoUpdateFolderStructure);
        }

        [Fact]
        public void TestPlansAreMadeClonedRenamedAndDeletedInTheTree()
        {
            string dir = TempDir();
            Assert.True(new pickleProjectCreator().AddOnly(dir));
            PickleUi.Run(ui =>
            {
                OpenProject(ui, dir);
                // A project with no plans shows one <None> placeholder node.
                Assert.Equal(new[] { "<None>" }, Children(ui, "Test Plans"));
                ui.Click("ctxmenuPlansNew");
                Select(ui, "Test Plans\\New Test Plan");
                // Cloning the selected plan adds a second plan to both the project and the tree.
                ui.Click("ctxmnuTestPlanClone");
                Assert.Equal(2, ui.Main.project.TestPlans.Count);
                Assert.Equal(2, Children(ui, "Test Plans").Length);
                Select(ui, "Test Plans\\New Test Plan");
                // The assertion expects the typed $ to show as £ in the tree.
                Rename(ui, "ctxmnuTestPlanRename", "Till $5");
                Assert.Contains("Till £5", Children(ui, "Test Plans"));
                Select(ui, "Test Plans\\Till £5");
                // The menu's delete removes the renamed plan and its node.
                ui.Click("ctxmnuTestPlanDelete");
                Assert.Equal(1, ui.Main.project.TestPlans.Count);
                Assert.DoesNotContain("Till £5", Children(ui, "Test Plans"));
                // The Delete key takes the other way, through DeleteProjectItem.
                Select(ui, "Test Plans\\" + Children(ui, "Test Plans")[0]);
                PickleUi.Call(Tree(ui), "OnKeyUp", new KeyEventArgs(Keys.Delete));
                Assert.Equal(0, ui.Main.project.TestPlans.Count);
                // With no plans left, the <None> node comes back, and the reload below finds none
                // saved.
                Assert.Equal(new[] { "<None>" }, Children(ui, "Test Plans"));
            });
            var saved = new pickleProject(dir);
            Assert.True(saved.Load());
            Assert.Equal(0, saved.TestPlans.Count);
        }

        [Fact]
        public void APlanTakesFeaturesFromTheTreeIsSavedAndRunsInOrder()
        {
            // Linux's file names keep their case.
            string dir = Directory.CreateDirectory(Path.Combine(TempDir(), "PlanA")).FullName;
            Assert.True(new pickleProjectCreator().AddOnly(dir));
            // open.feature stores 3 into {count}; close.feature has an @till scenario expecting 3
            // and an untagged one expecting 4, so with open run first and only the @till scenario
            // run, close passes.
            File.WriteAllText(Path.Combine(dir, "open.feature"), "Feature: open\r\n  Scenario: open\r\n    Given I record 3 into {count}\r\n");
            File.WriteAllText(Path.Combine(dir, "close.feature"), "Feature: close\r\n  @till\r\n  Scenario: close\r\n    Then \"{count}\" equals \"3\"\r\n  Scenario: other\r\n    Then \"{count}\" equals \"4\"\r\n");
            PickleUi.Run(ui =>
            {
                OpenProject(ui, dir);
                ui.Click("ctxmenuPlansNew");
                Select(ui, "Test Plans\\New Test Plan");
                // Double-clicking the plan node opens it in a frmTestPlan window.
                PickleUi.Call(Tree(ui), "OnDoubleClick", EventArgs.Empty);
                frmTestPlan form = ui.Child<frmTestPlan>();
                var scripts = PickleUi.Get<TreeView>(form, "tvScripts");

                // Feature files pressed on and dragged from the tree: the first becomes the root, the second follows it.
                foreach (string file in new[] { "open.feature", "close.feature" })
                {
                    // Finds the file's row and presses two pixels inside its bounds, where a drag
                    // begins.
                    var row = (TreeNode)Tree(ui).GetNodeFromPath(ui.Main.project.name + "\\" + file);
                    PickleUi.Call(Tree(ui), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, row.Bounds.Left + 2, row.Bounds.Top + 2, 0));
                    // Escape, waiting in the queue, ends the drag once it has started; the drop is made below.
                    var forms = typeof(Control).Assembly;
                    // Posts the Escape key message to the tree's handle through the non-public
                    // XplatUI.PostMessage of the WinForms assembly, found by reflection; the Msg
                    // argument is built with Enum.ToObject.
                    forms.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(IntPtr), forms.GetType("System.Windows.Forms.Msg"), typeof(IntPtr), typeof(IntPtr) }, null)
                        .Invoke(null, new object[] { Tree(ui).Handle, Enum.ToObject(forms.GetType("System.Windows.Forms.Msg"), 0x100), (IntPtr)Keys.Escape, IntPtr.Zero });
                    // OnItemDrag starts the tree's drag, which waits for a drop; the queued Escape
                    // ends it so the call returns.
                    PickleUi.Call(Tree(ui), "OnItemDrag", new ItemDragEventArgs(MouseButtons.Left, row));
                    // Drop points are in screen coordinates: an empty scripts tree takes the drop
                    // near its bottom-left, otherwise on its first node, so the second file goes
                    // under the first.
                    System.Drawing.Point at = scripts.Nodes.Count == 0 ? scripts.PointToScreen(new System.Drawing.Point(5, scripts.Height - 5))
                        : scripts.PointToScreen(new System.Drawing.Point(scripts.Nodes[0].Bounds.Left + 2, scripts.Nodes[0].Bounds.Top + 2));
                    // The drag data is the project tree's selected node.
                    var drop = new DragEventArgs(new DataObject(Tree(ui).SelectedNode), 0, at.X, at.Y, DragDropEffects.All, DragDropEffects.None);
                    PickleUi.Call(scripts, "OnDragEnter", drop);
                    // OnDragEnter must accept the node as a copy before the drop is sent.
                    Assert.Equal(DragDropEffects.Copy, drop.Effect);
                    PickleUi.Call(scripts, "OnDragDrop", drop);
                }
                // The second dropped feature, close, is selected and sits under open, the first.
                Assert.Equal("close", scripts.SelectedNode.Text);
                Assert.Equal("open", scripts.SelectedNode.Parent.Text);
                // Rule, condition, parameters and browser are set while close is the selected
                // script; mnuSave then writes them to the project file.
                PickleUi.Get<ComboBox>(form, "cboRule").SelectedItem = core.testPlanScriptRules.PassOnly;
                PickleUi.Get<TextBox>(form, "txtCondition").Text = "{count} = 3";
                PickleUi.Get<TextBox>(form, "txtCMDParams").Text = "@till";
                PickleUi.Get<ComboBox>(form, "cboBrowser").SelectedItem = automation.SeleniumTarget.firefox;
                ui.Click("mnuSave");
                var saved = new pickleProject(dir);
                Assert.True(saved.Load());
                // Only close is checked, since the values were set while it was selected.
                var close = saved.TestPlans[0].Scripts.Single(s => s.Name == "close");
                Assert.Equal(new object[] { core.testPlanScriptRules.PassOnly, "{count} = 3", "@till", automation.SeleniumTarget.firefox },
                    new object[] { close.rule, close.Condition, close.CMDParams, close.browser });

                // Without a printer the preview says so.
                ui.Click("mnuPrint");
                Assert.Equal("Print Preview", ui.Dialogs.Last());

                // The run's bar closes itself when the plan is done.
                PickleUi.Get<ToolStripButton>(form, "cmdRun").PerformClick();
                // The run opens a frmResults window for the finished plan.
                var results = ui.Child<frmResults>();
                Assert.NotNull(results);
                // Execution orders follow the tree: open, the root, is 0 and close is 1.
                Assert.Equal(new[] { 0, 1 }, results.testplan.Scripts.Select(s => s.ExecutionOrder));
                Assert.Equal(core.testStatus.Passed, results.testplan.Scripts[1].testCycle.status);

                // A run in which no script runs (the first one's file is gone) opens no results.
                File.Delete(Path.Combine(dir, "open.feature"));
                // Yes answers a prompt of this run, which ends in a Compile Error dialog.
                ui.Answer(DialogResult.Yes);
                PickleUi.Get<ToolStripButton>(form, "cmdRun").PerformClick();
                Assert.Equal("Compile Error", ui.Dialogs.Last());
                // On a list of titles DoesNotContain looks for an item equal to Error, so Compile
                // Error does not trip it.
                Assert.DoesNotContain("Error", ui.Dialogs);
                // The first run's results window is still the one shown, as none was opened.
                Assert.Same(results, ui.Child<frmResults>());
            });
        }
    }
}
