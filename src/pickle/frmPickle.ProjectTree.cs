/*
 * Runs the project tree panel of the main form. It renames the project, test plans, folders and
 * files in place, and its context menus, toolbar buttons and shortcut keys open, refresh, copy,
 * paste, create and delete items. Each tree node carries a pickleProjectItem in TagObject, and
 * that item's type decides which action applies; most handlers do nothing unless exactly one node
 * is selected. Copy keeps only a path in projectCopyCache, and paste copies that file later into
 * the target folder. A file system watcher refreshes the parent node of changed files, and it is
 * switched off around the form's own moves through EnableAutoRefreshProjectStructure. The rest of
 * the file resizes the project panel by dragging its right edge and passes view and edit menu
 * commands to the active editor or results window.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

using NetSpell;

using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms;

using pickleConsole;
using pickle.core.tools;

namespace pickle
{
    public partial class frmPickle : Form
    {
        /// <summary>
        /// Checks a finished label edit and applies it according to the node's item type. Setting
        /// e.Cancel rejects the new label, and ContinueEditing false closes the editor instead of
        /// reopening it.
        /// </summary>
        private void tvProject_NodeEditorValidating(object sender, TreeNodeAdvCancelableEditEventArgs e)
        {
            if (e.Label == "")
            {
                //  can't have a blank label
                e.Cancel = true;

                return;
            }
            // The comparison ignores case, so changing only the case counts as no change. For
            // example, "Login.feature" to "login.feature" is cancelled and nothing on disk is
            // touched.
            if (e.Label.ToLower() == e.Node.Text.ToLower())
            {
                //  Canceled without perils
                e.Cancel            = true;
                e.ContinueEditing   = false;
                return;
            }

            // The cast assumes every node's TagObject is a pickleProjectItem; any other tag would
            // throw here.
            pickleProjectItem item = (pickleProjectItem)e.Node.TagObject;

            // Renaming the root changes only the project name, not any directory. The project is
            // then saved and passed to the recent-projects list again under its new name.
            if (item.type == NodeType.root)
            {
                project.name = e.Label;
                project.Save();
                config.addRecentProject(project);
                UpdateView();
                return;
            }
            if (item.type == NodeType.testPlan)
            {
                // A "$" in the label is replaced by "£" both in the node text and in the stored
                // plan name, so the two stay identical.
                e.Node.Text     = e.Label.Replace("$", "£");

                // The plan is looked up from the item's project path, and then renamed by its ID.
                project.TestPlans.RenamePlan(project.GetTestPlanFromProjectPath(item).ID, e.Label.Replace("$", "£"));
                project.Save();
                config.addRecentProject(project);
                UpdateView();
                return;
            }
            else if( item.type == NodeType.folder )
            {
                try
                {
                    // The new path is the old folder's parent plus the label. For example,
                    // C:\proj\specs renamed to "api" becomes C:\proj\api.
                    String newdir = Directory.GetParent(item.fullPath).FullName + "\\" + e.Label;
                    // With the watcher off, the move raises no refresh events of its own. It is
                    // switched back on only after Directory.Move returns.
                    EnableAutoRefreshProjectStructure = false;
                    Directory.Move(item.fullPath,  newdir);
                    EnableAutoRefreshProjectStructure = true;
                    // The old and new paths go to UpdateOpenDocsforRename before item.fullPath
                    // changes; this branch passes true and the file branch passes false.
                    UpdateOpenDocsforRename(item.fullPath, newdir, true);
                    item.fullPath = newdir;

                    e.Node.TagObject = item;

                    // The renamed node is refreshed with the updated item already in its tag, so
                    // its children are rebuilt under the new path.
                    project.RefreshTreeviewNode(e.Node, this, true);
                    UpdateView();
                }
                catch (Exception ex )
                {
                    // Reached when the move throws before the watcher was switched back on, so it
                    // is restored here before the warning is shown.
                    EnableAutoRefreshProjectStructure = true;
                    MessageBox.Show(this, "Failed to rename folder. " + ex.Message, "Rename Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    e.Cancel            = true;
                    e.ContinueEditing   = false;
                }
            }
            else if (item.type != NodeType.folder && item.type!= NodeType.root )
            {
                try
                {
                    // The extension check ignores case. "a.feature" to "a.txt" asks for
                    // confirmation, while "a.feature" to "a.FEATURE" does not.
                    String newFile = Directory.GetParent(item.fullPath).FullName + "\\" + e.Label;
                    if (Path.GetExtension(item.fullPath).ToLower() != Path.GetExtension(newFile).ToLower())
                    {
                        if (MessageBox.Show(this, "Renaming this file will change the file type.  Continue?", "rename File", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                        {
                            // Declining rejects the label but leaves ContinueEditing untouched.
                            e.Cancel = true;
                            return;
                        }
                    }

                    // The watcher is suspended around the move for the same reason as in the
                    // folder branch. If File.Move throws, the catch switches it back on.
                    EnableAutoRefreshProjectStructure = false;
                    File.Move(item.fullPath, newFile);
                    EnableAutoRefreshProjectStructure = true;
                    UpdateOpenDocsforRename(item.fullPath, newFile, false);
                    item.fullPath = newFile;

                    // updateType derives the item type again from the new path. The chained
                    // assignment then puts the icon for that type on all four image slots, so a
                    // file whose extension changed also changes icon.
                    item.updateType();
                    e.Node.CollapseImageIndex   =
                    e.Node.ExpandImageIndex     =
                    e.Node.NoChildrenImgIndex   =
                    e.Node.ClosedImgIndex       =

                    item.getTreeIcon();

                    e.Node.TagObject = item;
                    UpdateView();
                }
                catch (Exception ex)
                {
                    EnableAutoRefreshProjectStructure = true;
                    MessageBox.Show(this, "Failed to rename folder. " + ex.Message, "Rename Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    e.Cancel            = true;
                    e.ContinueEditing   = false;
                }
            }
        }

        /// <summary>
        /// Starts in-place editing, which ends in tvProject_NodeEditorValidating. It is ignored
        /// unless exactly one node is selected.
        /// </summary>
        private void ctxmnuRename_Click(object sender, EventArgs e)
        {
            if (tvProject.SelectedNodes.Count != 1)
                return;

            tvProject.BeginEdit(tvProject.SelectedNode);
        }

        //  File System Changed
        private void fswProject_Changed(object sender, System.IO.FileSystemEventArgs e)
        {
            // Content-only Changed events are dropped. Any other change type is passed on with its
            // path.
            if (e.ChangeType == WatcherChangeTypes.Changed)
                return;

            ProjectFileSystemChanged(e.ChangeType, e.FullPath);
        }

        //  File System renamed
        private void fswProject_Renamed(object sender, System.IO.RenamedEventArgs e)
        {
            if (e.ChangeType == WatcherChangeTypes.Changed)
                return;

            // Both the old and the new path are processed, so the folder holding each name gets
            // refreshed.
            ProjectFileSystemChanged(e.ChangeType, e.OldFullPath);
            ProjectFileSystemChanged(e.ChangeType, e.FullPath);
        }

        //  Update Project
        private void ProjectFileSystemChanged(WatcherChangeTypes type, string path)
        {
            // The node to refresh is the folder that contains the changed path, not the path
            // itself.
            String DirPath = Directory.GetParent(path).FullName;
            String extn = Path.GetExtension(path);

            //  Changes to the project file itself are ignored
            if (path.Contains(".pickle.prjx"))
                return;

            // Only the listed extensions get through, while paths with no extension, such as
            // folders, always do. Both sides are wrapped in semicolons so only whole entries
            // match: ".FEATURE" lowers to ";.feature;" and matches, but ".ph" cannot match inside
            // ";.php;".
            if (extn != "" && ";.feature;.cumber;.php;.html;.htm;.json;;.yml;.txt;.log;.ini;.xml;".Contains(";" + extn.ToLower() + ";") == false)
                return;

            // Builds the tree path key from the project name plus the folder path relative to the
            // project root. For example, with name "Shop", root C:\work\shop and folder
            // C:\work\shop\features\login, the key is "Shop\features\login".
            String dirKey = project.name + DirPath.Replace(project.fullPath, "").Replace(Path.DirectorySeparatorChar, '\\');

            TreeNodeAdv node = tvProject.GetNodeFromPath(dirKey);

            // If no node matches the key, nothing is refreshed.
            if (node != null)
            {
                project.RefreshTreeviewNode(node, this, true);
            }
        }

        #region Context Menu
        /// <summary>
        /// Folders and the root open through the folder handler. Every other type, test plans
        /// included, goes to the file handler.
        /// </summary>
        private void cmdProjOpen_Click(object sender, EventArgs e)
        {
            if (tvProject.SelectedNodes.Count != 1)
                return;

            pickleProjectItem item = (pickleProjectItem)tvProject.SelectedNode.TagObject;

            if (item.type == NodeType.folder || item.type == NodeType.root)
            {
                ctxmnuFolderOpen_Click(this, e);
                return;
            }

            ctxmnuFileOpen_Click(this, e);
        }

        /// <summary>
        /// Only folder and root nodes are refreshed from disk; any other selection is ignored.
        /// </summary>
        private void ProjectRefreshNode()
        {
            if (tvProject.SelectedNodes.Count != 1)
                return;

            pickleProjectItem item = (pickleProjectItem)tvProject.SelectedNode.TagObject;

            if (item.type == NodeType.folder || item.type == NodeType.root)
            {
                project.RefreshTreeviewNode(tvProject.SelectedNodes[0], this, false);
            }
        }

        private void cmdProjRename_Click(object sender, EventArgs e)
        {
            ctxmnuRename_Click(this, e);
        }

        /// <summary>
        /// Sets the toolbar buttons for the current selection. With no selection, or more than one
        /// node selected, all six are disabled.
        /// </summary>
        private void UpdateProjectDisplay()
        {
            if (project == null) return;

            tpProject.Text = "Project [" + project.name + "]";

            if (tvProject.SelectedNodes.Count != 1)
            {
                cmdProjOpen.Enabled         = false;
                cmdProjRefresh.Enabled      = false;
                cmdProjRename.Enabled       = false;
                cmdProjCopy.Enabled         = false;
                cmdProjPaste.Enabled        = false;
                cmdProjDelete.Enabled       = false;
                return;
            }

            pickleProjectItem item = (pickleProjectItem)tvProject.SelectedNode.TagObject;

            // For example, a selected .feature file enables open, rename, delete and copy, but not
            // refresh. The test plans container enables only rename and refresh.
            cmdProjOpen.Enabled         = (item.type != NodeType.root  && item.type != NodeType.testPlans);
            cmdProjRename.Enabled       = true;
            cmdProjRefresh.Enabled      = (item.type==NodeType.folder || item.type == NodeType.root || item.type == NodeType.testPlans);
            cmdProjDelete.Enabled       = (item.type != NodeType.root && item.type != NodeType.testPlans);
            cmdProjCopy.Enabled         = (item.type!=NodeType.folder && item.type!=NodeType.root && item.type != NodeType.testPlans);
            // Paste depends only on the cache. A file selection is still a valid target, because
            // paste then uses that file's folder.
            cmdProjPaste.Enabled        = (projectCopyCache != null);
        }

        private void tvProject_AfterSelect(object sender, EventArgs e)
        {

            UpdateProjectDisplay();
        }

        private void cmdProjRefresh_Click(object sender, EventArgs e)
        {
            if (tvProject.SelectedNodes.Count != 1)
                return;

            pickleProjectItem item = (pickleProjectItem)tvProject.SelectedNode.TagObject;

            // The test plans container has its own refresh; folders and the root fall through to
            // ProjectRefreshNode.
            if (item.type == NodeType.testPlans)
            {
                ctxmenuPlansRefresh_Click(sender, e);
                return;
            }

            ProjectRefreshNode();
        }

        private void ctxmnuRootRefresh_Click(object sender, EventArgs e)
        {
            ProjectRefreshNode();
        }

        private void ctxmenuFolderRefresh_Click(object sender, EventArgs e)
        {
            ProjectRefreshNode();
        }

        private void cmdProjectConfig_Click(object sender, EventArgs e)
        {
            ctxmnuRootConfig_Click(this, e);
        }

        /// <summary>
        /// Shows the project settings dialog. After OK, the watcher state follows the project's
        /// autoUpdateFolderStructure flag and the project is saved.
        /// </summary>
        private void ctxmnuRootConfig_Click(object sender, EventArgs e)
        {
            frmProjConfig dlg = new frmProjConfig();
            if (dlg.ShowDialog(this, project ) == DialogResult.OK)
            {
                EnableAutoRefreshProjectStructure = project.autoUpdateFolderStructure;
                project.Save();
            }
        }

        /// <summary>
        /// Write-only switch for the watcher. Events are raised only when the value is true, a
        /// project is loaded and its autoUpdateFolderStructure is set; any other case turns them
        /// off. So setting true on a project with auto update off still leaves the watcher off.
        /// </summary>
        public bool EnableAutoRefreshProjectStructure
        {
            set
            {
                if (project != null && project.autoUpdateFolderStructure == true)
                {
                    if (value == true)
                    {
                        fswProject.EnableRaisingEvents = true;
                        return;
                    }
                }

                fswProject.EnableRaisingEvents = false;
            }
        }

        /// <summary>
        /// Stores only the path and type in a new item; the file contents are read when paste runs.
        /// The root and folders cannot be copied.
        /// </summary>
        private void CopyProjectItem()
        {
            if (tvProject.SelectedNodes.Count != 1)
                return;

            pickleProjectItem item = (pickleProjectItem)tvProject.SelectedNode.TagObject;

            if (item.type != NodeType.root && item.type != NodeType.folder)
            {
                projectCopyCache            = new pickleProjectItem();
                projectCopyCache.fullPath   = item.fullPath;
                projectCopyCache.type       = item.type;
                UpdateProjectDisplay();
            }
        }

        private void cmdProjCopy_Click(object sender, EventArgs e)
        {
            if (tvProject.SelectedNodes.Count != 1)
                return;

            pickleProjectItem item = (pickleProjectItem)tvProject.SelectedNode.TagObject;

            // A copied test plan is cloned through the plan menu instead of going through the file
            // copy cache.
            if (item.type == NodeType.testPlan)
            {
                ctxmnuTestPlanClone_Click(sender, e);
                return;
            }

            CopyProjectItem();
        }

        private void ctxmnuFileCopy_Click(object sender, EventArgs e)
        {
            CopyProjectItem();
        }

        /// <summary>
        /// Copies the cached file into the selected folder or root, or into the folder of the
        /// selected file, choosing a free name. The affected node is then refreshed.
        /// </summary>
        private void PasteProjectItem()
        {
            if (projectCopyCache == null)
                return;

            if (tvProject.SelectedNodes.Count != 1)
                return;

            // If the source file no longer exists, the cache is cleared so the paste commands
            // become disabled.
            if (!File.Exists(projectCopyCache.fullPath))
            {
                projectCopyCache = null;
                UpdateProjectDisplay();
                return;
            }

            pickleProjectItem item  = (pickleProjectItem)tvProject.SelectedNode.TagObject;

            TreeNodeAdv node        = tvProject.SelectedNode;
            String folder = "";

            // For a file selection, the target is the file's parent directory and the node to
            // refresh is the file node's parent.
            if (item.type == NodeType.root || item.type == NodeType.folder)
            {
                folder = item.fullPath + "\\";
            }
            else
            {
                folder      = Directory.GetParent(item.fullPath)?.ToString() + "\\";
                node        = tvProject.SelectedNode.Parent;
            }

            String filename = Path.GetFileNameWithoutExtension(projectCopyCache.fullPath);
            String fileext  = Path.GetExtension(projectCopyCache.fullPath);

            //  Copy the damn file
            try
            {
                // Names are tried in order, stopping at the first free one. For example, if
                // login.feature and "Copy Of login.feature" both exist, the result is "Copy Of
                // login(1).feature". The tree is refreshed after the copy whether or not it
                // succeeded.
                if (!File.Exists(folder + filename + fileext))
                {
                    File.Copy(projectCopyCache.fullPath, folder + filename + fileext);
                }
                else
                {
                    filename = "Copy Of " + filename;
                    if (!File.Exists(folder + filename + fileext))
                    {
                        File.Copy(projectCopyCache.fullPath, folder + filename + fileext);
                    }
                    else
                    {
                        // Setting i to 99999 ends the loop after a successful copy, and the i++
                        // that follows leaves it at 100000.
                        int i = 1;
                        while (i < 10000)
                        {
                            if (!File.Exists(folder + filename + "(" + i.ToString() + ")" + fileext))
                            {
                                File.Copy(projectCopyCache.fullPath, folder + filename + "(" + i.ToString() + ")" + fileext);
                                i = 99999;
                            }
                            i++;
                        }

                        // An exhausted loop leaves i at 10000, below 99999, so every name from (1)
                        // to (9999) was taken and no copy was made.
                        if (i < 99999)
                        {
                            MessageBox.Show(this, "Failed to copy file. A suitable file name could not be found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                }
                
            }catch ( Exception e)
            {
                MessageBox.Show(this, "Failed to copy file. " + e.Message, "Error",  MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //  Refresh Project
            project.RefreshTreeviewNode(node, this, true);
            UpdateProjectDisplay();
        }

        private void ctxmnuFilePaste_Click(object sender, EventArgs e)
        {
            PasteProjectItem();
        }

        private void cmdProjPaste_Click(object sender, EventArgs e)
        {
            PasteProjectItem();
        }

        private void ctxmnuRootPaste_Click(object sender, EventArgs e)
        {
            PasteProjectItem();
        }

        private void ctxmnuFolderPaste_Click(object sender, EventArgs e)
        {
            PasteProjectItem();
        }
     
        /// <summary>
        /// Creates "New Folder" in the selected folder or root, or beside the selected file. When
        /// that name exists it tries "New Folder(1)" up to "New Folder(9999)", with the same 99999
        /// marker as paste.
        /// </summary>
        private void AddNewFolder()
        {
            if (tvProject.SelectedNodes.Count != 1)
                return;

            pickleProjectItem item = (pickleProjectItem)tvProject.SelectedNode.TagObject;

            TreeNodeAdv node = tvProject.SelectedNode;

            String folder = "";

            if (item.type == NodeType.root || item.type == NodeType.folder)
            {
                folder = item.fullPath + "\\";
            }
            else
            {
                folder      = Directory.GetParent(item.fullPath)?.ToString() + "\\";
                node        = tvProject.SelectedNode.Parent;
            }

            String folderName = "New Folder";

            
            try
            {
                // An existing "New Folder" leads to the numbered names; for example, with "New
                // Folder" and "New Folder(1)" present, "New Folder(2)" is created.
                if (!Directory.Exists(folder + folderName))
                    Directory.CreateDirectory(folder + folderName);

                else
                { 
                    int i = 1;
                    while (i < 10000)
                    {
                        if (!Directory.Exists(folder + folderName + "(" + i.ToString() + ")"))
                        {
                            Directory.CreateDirectory(folder + folderName + "(" + i.ToString() + ")");
                            i = 99999;
                        }
                        i++;
                    }

                    if (i < 99999)
                    {
                        MessageBox.Show(this,"Failed to create folder. A suitable file name could not be found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
            }
            catch (Exception e)
            {
                MessageBox.Show(this, "Failed to create folder. " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //  Refresh Project
            project.RefreshTreeviewNode(node, this, true);
            UpdateProjectDisplay();
        }

        private void ctxmnuRootNewDir_Click(object sender, EventArgs e)
        {
            AddNewFolder();
        }

        private void ctxmnuFolderNewDir_Click(object sender, EventArgs e)
        {
            AddNewFolder();
        }

        private void cmdProjDelete_Click(object sender, EventArgs e)
        {
            if (tvProject.SelectedNodes.Count != 1)
                return;

            pickleProjectItem item = (pickleProjectItem)tvProject.SelectedNode.TagObject;

            // Test plans are deleted through the plan menu handler; every other type goes to
            // DeleteProjectItem.
            if (item.type == NodeType.testPlan)
            {
                ctxmnuTestPlanDelete_Click(sender, e);
                return;
            }

            DeleteProjectItem();
        }

        private void ctxmnuFolderDelete_Click(object sender, EventArgs e)
        {
            DeleteProjectItem();
        }

        private void ctxmnuFileDelete_Click(object sender, EventArgs e)
        {
            DeleteProjectItem();
        }

        /// <summary>
        /// Deletes the selected item and then refreshes its parent node. Folders are removed
        /// recursively only after a Yes. Files are deleted without confirmation.
        /// </summary>
        private void DeleteProjectItem()
        {
            if (tvProject.SelectedNodes.Count != 1)
                return;

            pickleProjectItem item = (pickleProjectItem)tvProject.SelectedNode.TagObject;

            // The parent is captured before deleting, because the selected node goes away once its
            // file or folder is gone.
            TreeNodeAdv node = tvProject.SelectedNode.Parent;

            try
            {
                // These returns sit inside the try and come before the refresh, so refusing the
                // root or the plans container leaves the tree untouched.
                if (item.type == NodeType.root)
                    return;  //              we can't delete this!

                if (item.type == NodeType.testPlans)
                    return; //               we really can't delete this!

                if (item.type == NodeType.folder)
                {
                    // Answering No deletes nothing, but the parent node is still refreshed below.
                    if (MessageBox.Show(this, "Deleting a folder will remove all files and sub-folders.  Are you sure? ", "Delete Folder", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                        Directory.Delete(item.fullPath, true);
                }
                else if (item.type == NodeType.testPlan)
                {
                    // DeleteTestPlan rebuilds the plan nodes itself, which detaches the parent captured above.
                    DeleteTestPlan(item);
                    return;
                }
                else
                    File.Delete(item.fullPath);
            }
            catch (Exception e)
            {
                MessageBox.Show(this, "Deletion Failed. " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //  Refresh Project
            project.RefreshTreeviewNode(node, this, true);

            UpdateProjectDisplay();
        }

        private void tvProject_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Shortcuts act on a single selection: Delete deletes, Ctrl+Shift+C copies, Ctrl+Shift+V
        /// pastes, Enter opens, and Ctrl+Shift+F5 refreshes. Each check is a separate if, so every
        /// key runs through all of them.
        /// </summary>
        private void tvProject_KeyUp(object sender, KeyEventArgs e)
        {
            if (tvProject.SelectedNodes.Count != 1)
                return;

            if (e.KeyCode == Keys.Delete )
            {
                DeleteProjectItem();
                e.SuppressKeyPress = true;
                e.Handled = true;
            }

            if (e.KeyCode == Keys.C && e.Control && e.Shift )
            {
                CopyProjectItem();
                e.SuppressKeyPress  = true;
                e.Handled           = true;
            }

            if (e.KeyCode == Keys.V && e.Control && e.Shift)
            {
                PasteProjectItem();
                e.SuppressKeyPress = true;
                e.Handled = true;
            }

            if (e.KeyCode == Keys.Return)
            {
                OpenSelectedNode(false);
                e.SuppressKeyPress = true;
                e.Handled = true;
            }

            if (e.KeyCode == Keys.F5 && e.Control && e.Shift)
            {
                // Unlike ProjectRefreshNode, this refresh is not limited to folder and root nodes.
                project.RefreshTreeviewNode(tvProject.SelectedNode, this, false);
                e.SuppressKeyPress = true;
                e.Handled = true;
            }

        }

        /// <summary>
        /// Drag-resizes the project panel from a 5-pixel zone at its right edge. ProjResizeBasis
        /// holds the last mouse X during a drag, and -1 means no drag is active.
        /// </summary>
        private void tabProject_MouseMove(object sender, MouseEventArgs e)
        {
            //  Resize of project window
            if (e.Location.X > tabProject.Width - 5)
            {
                Cursor = Cursors.SizeWE;

                // A positive basis means a MouseDown in the edge zone has started a drag. For
                // example, with width 255 and a drag started at X 252, moving to 262 gives delta
                // 10, so the width becomes 265 and the basis 262.
                if (e.Button == MouseButtons.Left && ProjResizeBasis > 0)
                {
                    int delta =  e.Location.X - ProjResizeBasis;

                    // The new width must stay above 50 and below the form width minus 200; a move
                    // outside that range is ignored and the basis is not advanced.
                    if (tabProject.Width + delta > 50 && tabProject.Width + delta < ( this.Width - 200))
                    {
                        tabProject.Width      += delta;
                        ProjResizeBasis     = e.Location.X;
                    }
                }
            }
            else
            {
                // Leaving the edge zone ends any drag in progress.
                Cursor              = Cursors.Default;
                ProjResizeBasis     = -1;
            }
        }

        private void tvProject_MouseLeave(object sender, EventArgs e)
        {
            Cursor              = Cursors.Default;
            ProjResizeBasis     = -1;
        }

        private void tabProject_MouseLeave(object sender, EventArgs e)
        {
            Cursor              = Cursors.Default;
            ProjResizeBasis     = -1;
        }

        private void tpProject_MouseLeave(object sender, EventArgs e)
        {
            // Only the cursor is reset here; the drag basis is kept.
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Uses the same drag logic as tabProject_MouseMove, but tests the edge zone against
        /// tpProject's width while still resizing tabProject.
        /// </summary>
        private void tpProject_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Location.X > tpProject.Width - 5)
            {
                Cursor = Cursors.SizeWE;

                if (e.Button == MouseButtons.Left )
                {
                    if (ProjResizeBasis > 0)
                    {
                        int delta = e.Location.X - ProjResizeBasis;

                        if (tabProject.Width + delta > 50 && tabProject.Width + delta < (this.Width - 200))
                        {
                            tabProject.Width += delta;
                            ProjResizeBasis = e.Location.X;
                        }
                    }
                }
            }
            else
            {
                Cursor              = Cursors.Default;
                ProjResizeBasis     = -1;
            }
        }

        #endregion

        /// <summary>
        /// A press inside the edge zone records the start X that the move handlers measure from.
        /// </summary>
        private void tabProject_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Location.X > tabProject.Width - 5)
            {
                ProjResizeBasis = e.Location.X;
            }
        }

        private void tpProject_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Location.X > tpProject.Width - 5)
            {
                ProjResizeBasis = e.Location.X;
            }
        }

        /// <summary>
        /// Releasing the button ends the drag.
        /// </summary>
        private void tpProject_MouseUp(object sender, MouseEventArgs e)
        {
            ProjResizeBasis = -1;
        }

        private void tabProject_MouseUp(object sender, MouseEventArgs e)
        {
            ProjResizeBasis = -1;
        }

        /// <summary>
        /// A double-click resets the panel to a width of 255.
        /// </summary>
        private void tabProject_DoubleClick(object sender, EventArgs e)
        {
            tabProject.Width = 255;
        }

        private void tpProject_DoubleClick(object sender, EventArgs e)
        {
            tabProject.Width = 255;
        }

        /// <summary>
        /// Chooses the context menu by the selected item's type. The paste entries are enabled from
        /// the copy cache before the selection check, so they are set even when no menu is shown.
        /// </summary>
        private void tvProject_ShowContextMenu(object sender, ShowContextMenuEventArgs e)
        {
            ctxmnuFilePaste.Enabled =
            ctxmnuFolderPaste.Enabled =
            ctxmnuRootPaste.Enabled =
                projectCopyCache == null ? false : true;

            if (tvProject.SelectedNodes.Count != 1)
                return;

            pickleProjectItem item  = (pickleProjectItem)tvProject.SelectedNode.TagObject;

            // x,y position of the mouse
            Point p = new Point(e.Point.X - (5 + this.Left), e.Point.Y - (this.Top + tabProject.Top + toolBar.Height + menuMain.Height + 20));

            // If the computed point has X or Y below 1, the menu is placed instead at the selected
            // node's horizontal middle, 5 pixels below its top.
            if (p.Y < 1 || p.X < 1  )
            {
                p.X = tvProject.SelectedNode.Bounds.Left + tvProject.SelectedNode.Bounds.Width / 2;
                p.Y = tvProject.SelectedNode.Bounds.Top + 5;
            }

            if (item.type == NodeType.root)
            {
                ctxmnuRoot.Show(tvProject, p);
                return;
            }

            if (item.type == NodeType.folder)
            {
                ctxmnuFolder.Show(tvProject, p);
                return;
            }

            if (item.type == NodeType.testPlans)
            {
                ctxmenuPlans.Show(tvProject, p);
                return;
            }

            if (item.type == NodeType.testPlan)
            {
                // A test plan item whose fullPath is "$None$" gets no menu.
                if (item.fullPath == "$None$")
                    return;

                ctxmnuTestPlan.Show( tvProject, p);

                return;
            }

            ctxmnuFilePaste.Enabled = projectCopyCache == null ? false : true;
            
            ctxmnuFile.Show(tvProject, p);
        }

        private void mnuViewProject_Click(object sender, EventArgs e)
        {
            tvProject.Focus();
        }

        /// <summary>
        /// Opens a standalone console titled with the project name, passing the selected item's
        /// fullPath.
        /// </summary>
        private void ctxMenuFolderConsole_Click(object sender, EventArgs e)
        {
            if (tvProject.SelectedNodes.Count != 1)
                return;

            pickleProjectItem item = (pickleProjectItem)tvProject.SelectedNode.TagObject;

            pickleConsole.Console.OpenStandaloneConsole("Pickle Console -  " + project.name , item.fullPath);
        }

        private void mnuHelpBug_Click(object sender, EventArgs e)
        {
            frmSuggest suggestion = new frmSuggest();
            suggestion.ShowDialog(this);
        }

        /// <summary>
        /// The help page opens in a browse window as an MDI child, and the window list is then
        /// updated to include it.
        /// </summary>
        private void mnuHelpOnline_Click(object sender, EventArgs e)
        {
            frmBrowse win = new frmBrowse();
            win.MdiParent = this;
            win.Navigate("https://help.example/doku.php?id=wiki:pickle/" ,"Help");
            win.Show();
            updateWindowList();
        }

        /// <summary>
        /// The Behat check dialog receives the current project before it is shown modally.
        /// </summary>
        private void mnuToolsBehat_Click(object sender, EventArgs e)
        {
            frmBehatCheck dlg = new frmBehatCheck();
            dlg.project = project;
            dlg.ShowDialog(this);
        }

        private void mnuToolsBehatInstall_Click(object sender, EventArgs e)
        {            
            // Runs "composer install" through a standalone console, passing the project root path.
            pickleConsole.Console.OpenStandaloneConsole("Install via Composer", project.fullPath , "composer install");
        }

        private void mnuToolsBehatUpdate_Click(object sender, EventArgs e)
        {
            // Runs "composer update" the same way, from the project root path.
            pickleConsole.Console.OpenStandaloneConsole("Update via Composer", project.fullPath, "composer update");
        }

        private void mnuToolsBehatSimpleRun_Click(object sender, EventArgs e)
        {
            // Runs the Behat script under vendor\bin through a standalone console, from the
            // project root path.
            pickleConsole.Console.OpenStandaloneConsole("Run behat script", project.fullPath, "vendor\\bin\\behat");
        }

        private void cmdRunBehatSimple_Click(object sender, EventArgs e)
        {
            mnuToolsBehatSimpleRun_Click( sender, e);
        }

        private void mnuHelpPrivacy_Click(object sender, EventArgs e)
        {
            frmBrowse win = new frmBrowse();
            win.MdiParent = this;
            win.Navigate("https://www.example/privacy-policy", "Privacy Policy");
            win.Show();
            updateWindowList();
        }

        /// <summary>
        /// Shows the exception in a modal error window owned by this form.
        /// </summary>
        public void ReportError( Exception excp)
        {
            frmError window = new frmError();
            window.setError(excp);

            window.ShowDialog(this);
        }

        /// <summary>
        /// View and edit commands act only when the active MDI child's type is exactly
        /// frmGherkinEditor; a subclass would not pass the GetType check. The output toggle is not
        /// saved in config.
        /// </summary>
        private void mnuViewOutput_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild == null)
            {
                return;
            }

            if (typeof(frmGherkinEditor) == ActiveMdiChild.GetType() )
            {
                frmGherkinEditor gherkin = (frmGherkinEditor)ActiveMdiChild;

                gherkin.outputToggle();
                UpdateView();
            }
        }

        private void mnuViewWhiteSpace_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild == null)
            {
                return;
            }

            if (typeof(frmGherkinEditor) == ActiveMdiChild.GetType())
            {
                frmGherkinEditor gherkin = (frmGherkinEditor)ActiveMdiChild;

                gherkin.whiteSpaceToggle();
                // The config takes the editor's state after the toggle, so the next editor shows
                // the same setting.
                config.showWhiteSpace = gherkin.whiteSpaceVisible;
                UpdateView();
            }
        }

        private void mnuViewEOL_Click(object sender, EventArgs e)
        {
            if ( ActiveMdiChild == null )
            {
                return;
            }

            if (typeof( frmGherkinEditor ) == ActiveMdiChild.GetType())
            {
                frmGherkinEditor gherkin = (frmGherkinEditor)ActiveMdiChild;

                gherkin.EOLToggle();
                config.showEOL = gherkin.EOLVisible;
                UpdateView();
            }
        }

        private void mnuViewLineNumbers_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild == null)
            {
                return;
            }


            if (typeof( frmGherkinEditor ) == ActiveMdiChild.GetType())
            {
                frmGherkinEditor gherkin = (frmGherkinEditor)ActiveMdiChild;

                gherkin.LineNoToggle();
                config.showLineNumbers = gherkin.LineNoVisible;
                UpdateView();
            }
        }

        private void mnuEditComment_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild == null)
            {
                return;
            }

            if (typeof( frmGherkinEditor ) == ActiveMdiChild.GetType() )
            {
                frmGherkinEditor gherkin = (frmGherkinEditor)ActiveMdiChild;

                gherkin.commentSelection();
            }
        }

        private void mnuEditUncomment_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild == null)
            {
                return;
            }

            if (typeof( frmGherkinEditor ) == ActiveMdiChild.GetType() )
            {
                frmGherkinEditor gherkin = (frmGherkinEditor)ActiveMdiChild;

                gherkin.uncommentSelection();
            }
        }

        /// <summary>
        /// Each editor keeps its last line, which pre-fills the dialog; a confirmed number is
        /// stored again and highlighted.
        /// </summary>
        private void mnuEditGotoLine_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null && typeof(frmGherkinEditor) == ActiveMdiChild.GetType())
            {
                frmGherkinEditor gherkin    = (frmGherkinEditor)ActiveMdiChild;

                frmGotoLine goto_window     = new frmGotoLine();
                goto_window.LineNumber      = gherkin.lastLineGoto;
                if (goto_window.ShowDialog(this) == System.Windows.Forms.DialogResult.OK ) 
                {
                    gherkin.lastLineGoto = goto_window.LineNumber;
                    gherkin.highlightLine( goto_window.LineNumber );
                }
            }
        }

        /// <summary>
        /// Copies the report from the active results window as RTF. The clipboard is cleared first
        /// so only the RTF data remains.
        /// </summary>
        private void mnuEditCopyReportRTF_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null && typeof(frmResults) == ActiveMdiChild.GetType())
            {
                frmResults results_window   = (frmResults)ActiveMdiChild;

                String rtf                  = results_window.GetReport(frmResults.reportFormats.rtf);

                Clipboard.Clear();
                Clipboard.SetData(DataFormats.Rtf, rtf);
            }
        }

        /// <summary>
        /// The JIRA report is placed on the clipboard as plain text.
        /// </summary>
        private void mnuEditCopyReportJIRA_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null && typeof(frmResults) == ActiveMdiChild.GetType())
            {
                frmResults results_window   = (frmResults)ActiveMdiChild;

                Clipboard.Clear();
                Clipboard.SetText(results_window.GetReport(frmResults.reportFormats.jira));
            }
        }
    }
}
