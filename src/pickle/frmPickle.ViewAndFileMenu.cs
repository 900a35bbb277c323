/*
 * Keeps the main window's menus, toolbar buttons, title and status bar in step with the open
 * project and the active MDI child, and handles the New, Save, Save As, Close, Exit, Undo, Redo,
 * Cut, Copy and Paste commands. UpdateView is the central refresh: it runs at load, when a tab is
 * removed, after a new document is created and after each save, and it branches on the runtime
 * type of the active child. For editor children it hands the editing state to
 * updateEditorTextChange. Saving goes from mnuSave_Click to SaveFile, or to mnuSaveAs_Click when
 * the editor has no file on disk. Results windows are exported through sfdReport in a format
 * picked by the file extension. The handlers share project, config, currPath, exportPath and the
 * two save dialogs, whose filters are set during load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Dynamic;
using pickle.core.tools;

namespace pickle
{
    public partial class frmPickle : Form
    {
        /// <summary>
        /// update the UI toolbar based on context.
        /// </summary>
        public void UpdateView()
        {
            // With no project open, the project tab and menu are hidden and the project-only
            // commands are turned off, so nothing can act on a missing project.
            if (project == null)
            {

                this.tabProject.Visible = false;
                this.mnuViewProject.Visible = false;
                this.mnuFileProjectClose.Enabled = false;
                mnuToolsBehat.Enabled = false;
                this.cmdRunBehatSimple.Visible = false;
            }
            else
            {
                this.tabProject.Visible = true;
                this.mnuViewProject.Visible = true;
                this.mnuFileProjectClose.Enabled = true;
                // Both isPickleOnly checks give the same result: the Behat tools menu and the
                // simple Behat run button are available only when the project is not pickle-only.
                if (project.isPickleOnly)
                {
                    mnuToolsBehat.Enabled = false;
                }
                else
                {
                    mnuToolsBehat.Enabled = true;
                }                
                if (project.isPickleOnly)
                {
                    this.cmdRunBehatSimple.Visible = false;
                }
                else
                {
                    this.cmdRunBehatSimple.Visible = true;
                }
            }
            // Each recent-project entry is split on '|'. Part 0 becomes the menu text and part 1
            // the item's Tag, so every entry must contain a '|' or vals[1] throws. There are five
            // fixed slots, and entries past the fifth are never shown. For example, with three
            // entries the separator and slots 1 to 3 are visible while slots 4 and 5 are hidden.
            List<string> rList = config.RecentProjects;
            this.mnuFileProjectRecentSeperator.Visible = rList.Count() > 0;
            if (rList.Count() > 0)
            {
                string[] vals = rList[0].Split('|');
                this.mnuFileProjectRecent1.Text = vals[0];
                this.mnuFileProjectRecent1.Tag = vals[1];
                this.mnuFileProjectRecent1.Visible = true;
            }
            else
            {
                this.mnuFileProjectRecent1.Visible = false;
            }
            if (rList.Count() > 1)
            {
                string[] vals = rList[1].Split('|');
                this.mnuFileProjectRecent2.Text = vals[0];
                this.mnuFileProjectRecent2.Tag = vals[1];
                this.mnuFileProjectRecent2.Visible = true;
            }
            else
            {
                this.mnuFileProjectRecent2.Visible = false;
            }
            if (rList.Count() > 2)
            {
                string[] vals = rList[2].Split('|');
                this.mnuFileProjectRecent3.Text = vals[0];
                this.mnuFileProjectRecent3.Tag = vals[1];
                this.mnuFileProjectRecent3.Visible = true;
            }
            else
            {
                this.mnuFileProjectRecent3.Visible = false;
            }
            if (rList.Count() > 3)
            {
                string[] vals = rList[3].Split('|');
                this.mnuFileProjectRecent4.Text = vals[0];
                this.mnuFileProjectRecent4.Tag = vals[1];
                this.mnuFileProjectRecent4.Visible = true;
            }
            else
            {
                this.mnuFileProjectRecent4.Visible = false;
            }
            if (rList.Count() > 4)
            {
                string[] vals = rList[4].Split('|');
                this.mnuFileProjectRecent5.Text = vals[0];
                this.mnuFileProjectRecent5.Tag = vals[1];
                this.mnuFileProjectRecent5.Visible = true;
            }
            else
            {
                this.mnuFileProjectRecent5.Visible = false;
            }
            // The neutral state applies when there are no children, no active child, or the active
            // child is none of the four listed form types. A frmBrowse child passes this test but
            // matches none of the three blocks below, so only the window title changes and the
            // other items keep their previous state.
            if ((MdiChildren.Count() == 0) || (this.ActiveMdiChild == null) || ((typeof(frmBrowse) != this.ActiveMdiChild.GetType()) && (typeof(frmGherkinEditor) != this.ActiveMdiChild.GetType()) && (typeof(frmTestPlan) != this.ActiveMdiChild.GetType()) && (typeof(frmResults) != this.ActiveMdiChild.GetType())))
            {
                // Clears the error helper's source and resets every editing, saving and viewing
                // command to off, because there is no document for them to act on.
                ErrHelper.source = "";
                this.Text = "Pickle Test Suite";
                mnuEditGotoLine.Enabled = false;
                mnuSave.Enabled = false;
                cmdSave.Enabled = false;
                mnuSaveAs.Enabled = false;
                mnuCloseFile.Enabled = false;
                mnuUndo.Enabled = false;
                cmdUndo.Enabled = false;
                mnuRedo.Enabled = false;
                cmdRedo.Enabled = false;
                mnuCopy.Enabled = false;
                cmdCopy.Enabled = false;
                mnuCut.Enabled = false;
                cmdCut.Enabled = false;
                mnuPaste.Enabled = false;
                cmdPaste.Enabled = false;
                mnuExecute.Enabled = false;
                cmdExecute.Enabled = false;
                mnuSelectAll.Enabled = false;
                statusTxtPosition.Text = "";
                statusTxtMain.Text = "";
                statusZoom.Text = "";
                statusZoom.Enabled = false;
                mnuViewCS.Enabled = false;
                mnuValidate.Enabled = false;
                cmdValidate.Enabled = false;
                mnuToolsSpell.Enabled = false;
                cmdSpell.Enabled = false;
                mnuPrint.Enabled = false;
                cmdPrint.Enabled = false;
                mnuSnipInsert.Enabled = false;
                mnuSnipManage.Enabled = false;
                cmdSnipInsert.Enabled = false;
                cmdSnipManage.Enabled = false;
                cboSnip.Enabled = false;
                mnuEditFind.Enabled = false;
                mnuEditReplace.Enabled = false;
                this.cmdShowFind.Enabled = false;
                this.cmdShowReplace.Enabled = false;
                this.tsFindReplace.Visible = false;
                this.mnuViewOutput.Visible = false;
                this.mnuViewSplitForm.Visible = false;
                this.mnuViewWhiteSpace.Visible = false;
                this.mnuViewEOL.Visible = false;
                this.mnuViewLineNumbers.Visible = false;
                mnuEditUncomment.Enabled = false;
                mnuEditComment.Enabled = false;
                this.mnuEditCopyReport.Enabled = false;
            }
            else
            {
                // The active child's caption is shown in brackets after the suite name in the main
                // window title.
                this.Text = "Pickle Test Suite [" + this.ActiveMdiChild.Text + "]";
                if (typeof(frmGherkinEditor) == this.ActiveMdiChild.GetType())
                {
                    // updateEditorTextChange runs first so the state that depends on the document
                    // (save, clipboard, undo, comment) comes from the editor, and the lines after
                    // it set the items that depend only on the window type.
                    frmGherkinEditor tab = (frmGherkinEditor)this.ActiveMdiChild;
                    updateEditorTextChange(tab);
                    mnuEditGotoLine.Enabled = true;
                    this.mnuViewOutput.Visible = true;
                    this.mnuViewSplitForm.Visible = true;
                    this.mnuViewWhiteSpace.Visible = true;
                    this.mnuViewEOL.Visible = true;
                    this.mnuViewLineNumbers.Visible = true;
                    // Each zoom step is ten percent around 100. For example, documentZoom 2 gives
                    // "120%" and documentZoom -3 gives "70%".
                    statusZoom.Text = (100 + (tab.documentZoom * 10)).ToString() + "%";
                    statusZoom.Enabled = true;
                    //save & save all
                    mnuCloseFile.Enabled = true;
                    mnuSaveAs.Enabled = true;
                    // Execute, Validate and the snippet commands apply only to gherkin editors.
                    // Other editor types keep Save As, Print, Spell and Find.
                    mnuExecute.Enabled = (tab.type == scite.EditorType.gherkin);
                    cmdExecute.Enabled = tab.type == scite.EditorType.gherkin;
                    mnuViewCS.Enabled = true;
                    mnuValidate.Enabled = (tab.type == scite.EditorType.gherkin);
                    cmdValidate.Enabled = (tab.type == scite.EditorType.gherkin); ;
                    mnuToolsSpell.Enabled = true;
                    cmdSpell.Enabled = true;
                    mnuPrint.Enabled = true;
                    cmdPrint.Enabled = true;
                    mnuSnipInsert.Enabled = (tab.type == scite.EditorType.gherkin);
                    mnuSnipManage.Enabled = (tab.type == scite.EditorType.gherkin);
                    cboSnip.Enabled = (tab.type == scite.EditorType.gherkin);
                    cmdSnipInsert.Enabled = (tab.type == scite.EditorType.gherkin);
                    cmdSnipManage.Enabled = (tab.type == scite.EditorType.gherkin);
                    mnuEditFind.Enabled = true;
                    mnuEditReplace.Enabled = true;
                    this.cmdShowFind.Enabled = true;
                    this.cmdShowReplace.Enabled = true;
                    this.mnuEditCopyReport.Enabled = false;
                }
                // A test plan saves through its own SaveChanges, so Save is enabled without
                // checking for changes. Save As, the editing commands, the clipboard commands and
                // search are all turned off.
                if (typeof(frmTestPlan) == this.ActiveMdiChild.GetType())
                {
                    mnuEditUncomment.Enabled = false;
                    mnuEditComment.Enabled = false;
                    this.mnuViewOutput.Visible = false;
                    this.mnuViewSplitForm.Visible = false;
                    this.mnuViewWhiteSpace.Visible = false;
                    this.mnuViewEOL.Visible = false;
                    this.mnuViewLineNumbers.Visible = false;
                    mnuEditGotoLine.Enabled = false;
                    statusZoom.Text = "";
                    statusZoom.Enabled = false;
                    mnuSnipInsert.Enabled = false;
                    mnuSnipManage.Enabled = false;
                    cboSnip.Enabled = false;
                    cmdSnipInsert.Enabled = false;
                    cmdSnipManage.Enabled = false;

                    //save & save all
                    mnuCloseFile.Enabled = true;
                    mnuSaveAs.Enabled = false;
                    mnuExecute.Enabled = false;
                    cmdExecute.Enabled = false;
                    mnuViewCS.Enabled = false;
                    mnuValidate.Enabled = false;
                    cmdValidate.Enabled = false;
                    mnuToolsSpell.Enabled = false;
                    cmdSpell.Enabled = false;
                    mnuPrint.Enabled = true;
                    cmdPrint.Enabled = true;
                    mnuSave.Enabled = true;
                    cmdSave.Enabled = true;
                    mnuSelectAll.Enabled = false;
                    mnuCopy.Enabled = false;
                    cmdCopy.Enabled = false;
                    mnuCut.Enabled = false;
                    cmdCut.Enabled = false;
                    mnuUndo.Enabled = false;
                    cmdUndo.Enabled = false;
                    mnuRedo.Enabled = false;
                    cmdRedo.Enabled = false;
                    mnuPaste.Enabled = false;
                    cmdPaste.Enabled = false;
                    statusTxtPosition.Text = "";
                    statusTxtMain.Text = "";
                    statusTxtMain.ForeColor = Color.Black;
                    mnuEditFind.Enabled = false;
                    mnuEditReplace.Enabled = false;
                    this.cmdShowFind.Enabled = false;
                    this.cmdShowReplace.Enabled = false;
                    this.tsFindReplace.Visible = false;
                    this.mnuEditCopyReport.Enabled = false;
                }
                // A results window has no file of its own, so Save and Save As both lead to the
                // export dialog. Copy and Copy Report stay on so the report can be placed on the
                // clipboard.
                if (typeof(frmResults) == this.ActiveMdiChild.GetType())
                {
                    mnuEditUncomment.Enabled = false;
                    mnuEditComment.Enabled = false;
                    this.mnuViewOutput.Visible = false;
                    this.mnuViewSplitForm.Visible = false;
                    this.mnuViewWhiteSpace.Visible = false;
                    this.mnuViewEOL.Visible = false;
                    this.mnuViewLineNumbers.Visible = false;
                    mnuEditGotoLine.Enabled = false;
                    statusZoom.Text = "";
                    statusZoom.Enabled = false;
                    mnuSnipInsert.Enabled = false;
                    mnuSnipManage.Enabled = false;
                    cboSnip.Enabled = false;
                    cmdSnipInsert.Enabled = false;
                    cmdSnipManage.Enabled = false;

                    //save & save all
                    mnuCloseFile.Enabled = true;
                    mnuSaveAs.Enabled = true;
                    mnuExecute.Enabled = false;
                    cmdExecute.Enabled = false;
                    mnuViewCS.Enabled = false;
                    mnuValidate.Enabled = false;
                    cmdValidate.Enabled = false;
                    mnuToolsSpell.Enabled = false;
                    cmdSpell.Enabled = false;
                    mnuPrint.Enabled = true;
                    cmdPrint.Enabled = true;
                    mnuSave.Enabled = true;
                    cmdSave.Enabled = true;
                    mnuSelectAll.Enabled = false;
                    mnuCopy.Enabled = true;
                    cmdCopy.Enabled = true;
                    mnuCut.Enabled = false;
                    cmdCut.Enabled = false;
                    mnuUndo.Enabled = false;
                    cmdUndo.Enabled = false;
                    mnuRedo.Enabled = false;
                    cmdRedo.Enabled = false;
                    mnuPaste.Enabled = false;
                    cmdPaste.Enabled = false;
                    statusTxtPosition.Text = "";
                    statusTxtMain.Text = "";
                    statusTxtMain.ForeColor = Color.Black;
                    mnuEditFind.Enabled = false;
                    mnuEditReplace.Enabled = false;
                    this.cmdShowFind.Enabled = false;
                    this.cmdShowReplace.Enabled = false;
                    this.tsFindReplace.Visible = false;
                    this.mnuEditCopyReport.Enabled = true;
                }
            }
            // The window list is refreshed at the end of every branch.
            updateWindowList();
        }
        /// <summary>
        /// update UI related to gherkin editor text change
        /// </summary>
        /// <param name="ge"></param>
        public void updateEditorTextChange(frmGherkinEditor ge)
        {
            // Comment and Uncomment share the editor's CanCommentCode flag, so they are always
            // enabled or disabled together.
            mnuEditUncomment.Enabled = ge.CanCommentCode;
            mnuEditComment.Enabled = ge.CanCommentCode;
            mnuViewOutput.Checked = ge.outputVisible;
            mnuViewWhiteSpace.Checked = ge.whiteSpaceVisible;
            mnuViewEOL.Checked = ge.EOLVisible;
            mnuViewLineNumbers.Checked = ge.LineNoVisible;
            // Save is enabled only while the editor is marked dirty, so an unchanged document
            // cannot be saved from the toolbar or the menu.
            mnuSave.Enabled = ge.dirty;
            cmdSave.Enabled = ge.dirty;
            // Select All needs a non-empty document. Copy and Cut need a selection. Undo, Redo and
            // Paste follow the editor's own capability flags.
            mnuSelectAll.Enabled = ge.document.Length > 0;
            mnuCopy.Enabled = ge.documentHasSelectedText;
            cmdCopy.Enabled = ge.documentHasSelectedText;
            mnuCut.Enabled = ge.documentHasSelectedText;
            cmdCut.Enabled = ge.documentHasSelectedText;
            mnuUndo.Enabled = ge.documentCanUndo;
            cmdUndo.Enabled = ge.documentCanUndo;
            mnuRedo.Enabled = ge.documentCanRedo;
            cmdRedo.Enabled = ge.documentCanRedo;
            mnuPaste.Enabled = ge.documentCanPaste;
            cmdPaste.Enabled = ge.documentCanPaste;
            // The position readout is built as, for example, "L: 12, C:5" from the editor's
            // current line and position values.
            statusTxtPosition.Text = "L: " + ge.documentCurrentLine  + ", C:" + ge.documentCurrentPostion;
            statusTxtMain.Text = ge.statustext;
            statusTxtMain.ForeColor = ge.statusColor;
        }
        /// <summary>
        /// get assembly version
        /// </summary>
        public string AssemblyVersion
        {
            get
            {
                // Returns the executing assembly's four-part version number as a string. The load
                // handler uses it for the version label.
                return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }
        /// <summary>
        /// handler for load form event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmPickle_Load(object sender, EventArgs e)
        {
            // Custom Gherkin statements are initialised before anything else in the load sequence.
            core.CustomGherkinStatements.Init();

            // The raw framework value from utils is compared against a fixed threshold. Below it,
            // a warning is shown but loading continues.
            if (utils.getDotNetVersionRaw() < 394254)
            {
                MessageBox.Show(this, "An early version of the .Net framework was detected [" + utils.getDotNetVersion() + "].  Version 4.6.1 is advised.  You may encounter unepxeteced issues.",".Net Check", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            
            lblVersion.Text = string.Format("Version {0}", AssemblyVersion);

            if (config.isPortable){
                lblVersion.Text += " [Portable]";
            }
            
            // The last-used folder from config becomes the starting folder for the file dialogs,
            // and the recent lists are rebuilt before the first UpdateView reads them.
            currPath = config.path;
            updateRecent();

            ReloadSnippets();
            UpdateView();
            changeColorScheme(config.colorScheme);
            // Processes pending window messages so the form is painted before a file named on the
            // command line is opened.
            Application.DoEvents();
            // args[0] is the program's own path, so args[1] is the first user argument. Only that
            // one argument is opened, and a missing file produces a warning instead of an
            // exception.
            string[] args = Environment.GetCommandLineArgs();
            if (args.Count() > 1)
            {
                string file = args[1];
                if (System.IO.File.Exists(file))
                {
                    openFile(file);
                }
                else
                {
                    MessageBox.Show(this, "The file \"" + file + "\" could not be opened.", "Launch Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            
            // The update helper gets the running version and processor architecture before
            // isUpgrage is read below.
            core.tools.update.currentVerison = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            core.tools.update.BuildArchitecture = System.Reflection.Assembly.GetExecutingAssembly().GetName().ProcessorArchitecture.ToString();

            //run some analytics
            utils.track("Launch", config.installId);
            
            //check for an available upgrade
            if (!config.isPortable){
                // Only non-portable installs look for an upgrade. If the user declines, the Update
                // Now menu item is shown so the upgrade can be started later.
                if (core.tools.update.isUpgrage)
                {
                    if (MessageBox.Show(this, "Upgrade to \"" + core.tools.update.Description + "\" available.  Do you want to update now?", "Update Available", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        UpdatePickle();
                    }
                    else
                    {
                        this.mnuHelpUpdSpacer.Visible = true;
                        this.mnuUpdateNow.Visible = true;
                    }
                }
                
            }
            else
            {
                // Portable installs never offer the update menu item.
                this.mnuHelpUpdSpacer.Visible = false;
                this.mnuUpdateNow.Visible = false;
            }
            refreshFindList();
            refreshReplaceList();


            // FilterIndex is 1-based, so this order fixes the indexes used by Save As: 1 Cucumber,
            // 2 JavaScript, 3 PHP, 4 HTML, 5 JSON, 6 YML, 7 report, 8 all files. The open dialog
            // reuses the same list.
            sfdMain.Filter = "Cucumber Files|*.feature;*.cumber|JavaScript Files|*.js|PHP Files|*.php|HTML Files|*.html|JSON Data Files|*.json|YML Config Files|*.yml|Picle Report|*.PickleRep|All files|*.*";
                        ofdMain.Filter = sfdMain.Filter;
            // Calls the News handler directly with null event args, so the news is shown on every
            // launch.
            MnuHelpNews_Click(this, null);
        }
        /// <summary>
        /// trigger/open update window
        /// </summary>
        private void UpdatePickle()
        {
            // The update dialog is modal. Cancel brings back the Update Now menu item so the
            // update can be tried again. Any other result closes the main window.
            core.tools.frmUpdate fup = new core.tools.frmUpdate();
            if (fup.ShowDialog(this) == DialogResult.Cancel)
            {
                this.mnuHelpUpdSpacer.Visible = true;
                this.mnuUpdateNow.Visible = true;
                return;
            }
            this.Close();
        }
        /// <summary>
        /// capture tab removed event to update UI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void tabMDI_TabControlRemoved(object sender, Syncfusion.Windows.Forms.Tools.TabbedMDITabControlEventArgs args)
        {
            // After a tab closes, the active child may have changed or there may be none, so the
            // menus are recomputed.
            UpdateView();
        }
        /// <summary>
        /// handle new button from the tool strip area
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdNew_Click(object sender, EventArgs e)
        {
            // The toolbar button shares the menu logic, so both behave the same way.
            mnuNew_Click(sender, e);
        }
        /// <summary>
        /// handle new menu item clicks
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuNew_Click(object sender, EventArgs e)
        {
            // The dialog returns the chosen editor type and a template. Cancel leaves everything
            // unchanged.
            frmNew fn = new frmNew();
            if (fn.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }
            // A test plan does not open an editor. It is created inside the open project, the
            // project is saved, and the tree nodes are rebuilt. The test plan node is then
            // selected and expanded so the new plan is visible. Without a project a message is
            // shown and the action stops.
            if (fn.selectedType == scite.EditorType.testplan)
            {
                //need to create a test plan
                if (project == null)
                {
                    //throw a messagebox and cancel the new action
                    MessageBox.Show(this, "Cannot add test plan.  You need to open/create a project first.", "Create Test Plan", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                project.TestPlans.createPlan("New Test Plan", fn.templateName);
                project.Save();
                project.RefreshTestPlanNodes(this);
                this.tvProject.SelectedNode = project.getTestPlanNode();
                project.getTestPlanNode().ExpandAll();
                this.UpdateProjectDisplay();
                return;
            }
            if (fn.selectedType == scite.EditorType.javascript)
            {
                // JavaScript replaces the template text with a single comment line.
                fn.templateText = "//New Javascript File\r\n";
            }
            frmGherkinEditor newTab = new frmGherkinEditor();
            newTab.document = fn.templateText;
            // Undo history is cleared after the template is loaded, so undo cannot step back past
            // the template.
            newTab.documentClearUndo();
            newTab.fileName = "";
            // The title starts as "[New Document]" and is replaced only for the types checked
            // below. The gherkin check sets the same default again.
            newTab.Text = "[New Document]";
            if (fn.selectedType == scite.EditorType.gherkin)
            {
                newTab.Text = "[New Document]";
            }
            if (fn.selectedType == scite.EditorType.php)
            {
                newTab.Text = "[New PHP Document]";
            }
            if (fn.selectedType == scite.EditorType.hmtl)
            {
                newTab.Text = "[New HTML Document]";
            }
            if (fn.selectedType == scite.EditorType.json)
            {
                newTab.Text = "[New JSON Document]";
            }
            if (fn.selectedType == scite.EditorType.yml)
            {
                newTab.Text = "[New YML Document]";
            }
            if (fn.selectedType == scite.EditorType.javascript)
            {
                newTab.Text = "[New JavaScript Document]";
            }
            // The type is set after the text is loaded, and it is also used in the tracked event
            // name, for example "Create[php]".
            newTab.type = fn.selectedType;
            utils.track("Create[" + newTab.type.ToString() + "]", config.installId);
            newTab.MdiParent = this;
            newTab.Show();
            // The document is marked dirty after Show, so the new document counts as unsaved and
            // the following UpdateView enables Save.
            newTab.dirty = true;
            UpdateView();
        }

        /// <summary>
        /// save a file bound to the current MDI tab
        /// </summary>
        public void SaveFile()
        {
            // Assumes the active child is a gherkin editor, since the cast throws for any other
            // form. An unchanged document or an empty document shows a message and writes nothing.
            frmGherkinEditor t = (frmGherkinEditor)this.ActiveMdiChild;
            if (!t.dirty || t.document == "")
            {
                MessageBox.Show(this, "There is nothing to save.", "Save Changes", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            var txt = t.document;
            try
            {
                // The old .bak is removed first because File.Copy without overwrite throws if the
                // target exists. The current file is then copied, so for example login.feature.bak
                // holds the contents from before this save.
                if (System.IO.File.Exists(t.fileName + ".bak"))
                {
                    System.IO.File.Delete(t.fileName + ".bak");
                }
                if (System.IO.File.Exists(t.fileName))
                {
                    System.IO.File.Copy(t.fileName, t.fileName + ".bak");
                }
                // Recent files, the current folder and the folder stored in config are updated
                // only after the write succeeds. Dirty is cleared last, so any failure in this
                // block leaves the document marked unsaved and shows the full exception text.
                System.IO.File.WriteAllText(t.fileName, txt);
                config.addRecentFile(t.fileName);
                updateRecent();
                currPath = System.IO.Path.GetDirectoryName(t.fileName);
                config.path = currPath;
                t.dirty = false;
                t.updateMD5();
                UpdateView();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Save failed.\r\n\r\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        ///  method to emulate the save action from another form (should be changed to an event callback)
        /// </summary>
        /// <param name="sender"></param>
        public void emulateSaveClick(object sender)
        {
            ((Form)sender).Activate();
            // The sender is activated first so that ActiveMdiChild is that form when mnuSave_Click
            // checks it.
            mnuSave_Click(sender, new EventArgs());
        }
        /// <summary>
        /// handler for menu save click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuSave_Click(object sender, EventArgs e)
        {
            // The three type checks are independent, and each save path matches one form type.
            if (typeof(frmGherkinEditor) == this.ActiveMdiChild.GetType())
            {
                frmGherkinEditor tab = (frmGherkinEditor)this.ActiveMdiChild;
                // An editor with no file name, or whose file no longer exists on disk, goes to
                // Save As so the user picks a path.
                if (tab.fileName == "" || !System.IO.File.Exists(tab.fileName))
                {
                    mnuSaveAs_Click(sender, e);
                    return;
                }
                else
                {
                    SaveFile();
                }
            }
            // A test plan persists itself through SaveChanges.
            if (typeof(frmTestPlan) == this.ActiveMdiChild.GetType())
            {
                frmTestPlan tab = (frmTestPlan)this.ActiveMdiChild;
                tab.SaveChanges();
            }
            // A results window has no file of its own, so Save always opens the export dialog.
            if (typeof(frmResults) == this.ActiveMdiChild.GetType())
            {
                mnuSaveAs_Click(sender,e);
            }
            
        }
        /// <summary>
        /// handler for menu save as click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuSaveAs_Click(object sender, EventArgs e)
        {
            if (typeof(frmGherkinEditor) == this.ActiveMdiChild.GetType())
            {
                frmGherkinEditor tab = (frmGherkinEditor)this.ActiveMdiChild;
                // The dialog opens in the last-used folder with the current file name as the
                // suggested name.
                sfdMain.InitialDirectory = currPath;
                sfdMain.FileName = tab.fileName;

                // A new document gets a placeholder name that matches its editor type. Types not
                // listed keep "New Document.txt".
                if (tab.fileName == "")
                {
                    sfdMain.FileName = "New Document.txt";

                    if (tab.type == scite.EditorType.gherkin)
                    {
                        sfdMain.FileName = "New Test.feature";
                    }
                    if (tab.type == scite.EditorType.php)
                    {
                        sfdMain.FileName = "New Script.php";
                    }
                    if (tab.type == scite.EditorType.hmtl)
                    {
                        sfdMain.FileName = "New Page.html";
                    }
                    if (tab.type == scite.EditorType.json)
                    {
                        sfdMain.FileName = "New Data.json";
                    }
                    if (tab.type == scite.EditorType.yml)
                    {
                        sfdMain.FileName = "New Config.yml";
                    }
                    if (tab.type == scite.EditorType.javascript)
                    {
                        sfdMain.FileName = "New Script.js";
                    }
                }
                // The default extension comes from the current file name. For example,
                // "tests/a.feature" gives ".feature", and a new document with an empty name gives
                // an empty extension.
                sfdMain.DefaultExt = Path.GetExtension(tab.fileName);
                
                // The filter index starts at 6 and is then set per type to match the filter order
                // set at load. For example, a gherkin editor opens on Cucumber files (1) and a PHP
                // editor on PHP files (3).
                sfdMain.FilterIndex = 6;
                if (tab.type == scite.EditorType.gherkin)
                {
                    sfdMain.FilterIndex = 1;
                }
                if (tab.type == scite.EditorType.php)
                {
                    sfdMain.FilterIndex = 3;
                }
                if (tab.type == scite.EditorType.javascript)
                {
                    sfdMain.FilterIndex = 2;
                }
                if (tab.type == scite.EditorType.hmtl)
                {
                    sfdMain.FilterIndex = 4;
                }
                if (tab.type == scite.EditorType.json)
                {
                    sfdMain.FilterIndex = 5;
                }
                if (tab.type == scite.EditorType.yml)
                {
                    sfdMain.FilterIndex = 6;
                }
                try
                {
                    if (sfdMain.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        // The chosen path is stored on the tab before SaveFile runs, so SaveFile
                        // writes there. Dirty is forced on so an unchanged document still passes
                        // SaveFile's check, although an empty one is still refused.
                        tab.fileName = sfdMain.FileName;
                        tab.Text = System.IO.Path.GetFileName(sfdMain.FileName);
                        tab.dirty = true;
                        SaveFile();
                        // After saving, the editor type is derived again from the new extension.
                        // For example, saving a gherkin document as script.js switches the type,
                        // and FileTypeChanged tells the editor about the change.
                        if (tab.type != getFileType(tab.fileName))
                        {
                            tab.type = getFileType(tab.fileName);
                            tab.FileTypeChanged();
                        }
                    }
                }
                catch (PathTooLongException)
                {
                    MessageBox.Show(this, "The path & filename selected is too long.  Please select another path.", "File Save Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            if (typeof(frmResults) == this.ActiveMdiChild.GetType())
            {
                frmResults tab = (frmResults)this.ActiveMdiChild;
                // Report exports start in the last export folder with a default report file name.
                sfdReport.InitialDirectory = exportPath;
                sfdReport.FileName = "NewReport.PickleRep";
                try
                {
                    if (sfdReport.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        // The export folder is remembered as soon as a file is chosen, even if the
                        // save that follows fails.
                        exportPath = Path.GetDirectoryName(Path.GetFullPath(sfdReport.FileName));
                        // Extensions are compared in upper case, so ".PickleRep" and ".picklerep"
                        // both take this branch. The report file manager writes the results
                        // window's test plan, and a false return is shown as a failure.
                        if (Path.GetExtension(sfdReport.FileName).ToUpper() == ".PICKLEREP")
                        {
                            try
                            {
                                if (!pickle.core.testPlanFileMgr.Save(sfdReport.FileName, tab.testplan))
                                {
                                    MessageBox.Show(this, "The report could not be saved.", "Could not save.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(this, "The report could not be saved.\r\n\r\n" + ex.Message, "Could not save.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else if (Path.GetExtension(sfdReport.FileName).ToUpper() == ".HTML")
                        {
                            try
                            {
                                // An existing file is deleted before each write. HTML export
                                // writes the window's HTML source unchanged.
                                if (System.IO.File.Exists(sfdReport.FileName))
                                {
                                    System.IO.File.Delete(sfdReport.FileName);
                                }
                                System.IO.File.WriteAllText(sfdReport.FileName, tab.source);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(this, "The report could not be saved.\r\n\r\n" + ex.Message, "Could not save.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else if (Path.GetExtension(sfdReport.FileName).ToUpper() == ".RTF")
                        {
                            try
                            {
                                if (System.IO.File.Exists(sfdReport.FileName))
                                {
                                    System.IO.File.Delete(sfdReport.FileName);
                                }
                                // RTF export writes the report text that GetReport produces in RTF
                                // format.
                                System.IO.File.WriteAllText(sfdReport.FileName, tab.GetReport(frmResults.reportFormats.rtf));
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(this, "The report could not be saved.\r\n\r\n" + ex.Message, "Could not save.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else if (Path.GetExtension(sfdReport.FileName).ToUpper() == ".DOCX")
                        {
                            // DOCX is built from an intermediate RTF temp file that Syncfusion
                            // DocIO loads as RTF and saves as Docx. The temp file is removed on
                            // both success and failure.
                            string tmpReport = System.IO.Path.GetTempFileName();
                            Syncfusion.DocIO.DLS.WordDocument wordDocument = null;
                            try
                            {
                                System.IO.File.WriteAllText(tmpReport, tab.GetReport(frmResults.reportFormats.rtf));
                                wordDocument = new Syncfusion.DocIO.DLS.WordDocument(tmpReport, Syncfusion.DocIO.FormatType.Rtf);

                                if (System.IO.File.Exists(sfdReport.FileName))
                                {
                                    System.IO.File.Delete(sfdReport.FileName);
                                }
                                wordDocument.Save(sfdReport.FileName, Syncfusion.DocIO.FormatType.Docx);
                                wordDocument.Close();
                                System.IO.File.Delete(tmpReport);
                                
                            }
                            catch (Exception ex)
                            {
                                // A failed save still closes the document and removes the temporary file.
                                if (wordDocument != null) wordDocument.Close();
                                System.IO.File.Delete(tmpReport);
                                MessageBox.Show(this, "The report could not be saved.\r\n\r\n" + ex.Message, "Could not save.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else if (Path.GetExtension(sfdReport.FileName).ToUpper() == ".PDF")
                        {
                            // PDF export uses the same RTF temp file and Word document, then
                            // converts the document with the DocToPDF converter. The PDF and Word
                            // documents are closed before the temp file is deleted.
                            string tmpReport = System.IO.Path.GetTempFileName();
                            Syncfusion.DocIO.DLS.WordDocument wordDocument = null;
                            try
                            {
                                System.IO.File.WriteAllText(tmpReport, tab.GetReport(frmResults.reportFormats.rtf));
                                wordDocument = new Syncfusion.DocIO.DLS.WordDocument(tmpReport, Syncfusion.DocIO.FormatType.Rtf);

                                if (System.IO.File.Exists(sfdReport.FileName))
                                {
                                    System.IO.File.Delete(sfdReport.FileName);
                                }
                                var renderer = new Syncfusion.DocToPDFConverter.DocToPDFConverter();
                                var pdfDocument = renderer.ConvertToPDF(wordDocument);

                                pdfDocument.Save(sfdReport.FileName);
                                pdfDocument.Close();
                                wordDocument.Close();
                                System.IO.File.Delete(tmpReport);
                            }
                            catch (Exception ex)
                            {
                                if (wordDocument != null) wordDocument.Close();
                                System.IO.File.Delete(tmpReport);
                                MessageBox.Show(this, "The report could not be saved.\r\n\r\n" + ex.Message, "Could not save.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            // Any other extension is passed to the results window's sheet export
                            // with the chosen path.
                            tab.ExportAsSheets(sfdReport.FileName);
                        }
                    }
                }
                catch (PathTooLongException)
                {
                    // Catches only a PathTooLongException that reaches this level. Each format
                    // branch catches its own failures, so the user sees one message per failed
                    // export.
                    MessageBox.Show(this, "The path & filename selected is too long.  Please select another path.", "File Save Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
        }
        /// <summary>
        /// handle close form actions
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuCloseFile_Click(object sender, EventArgs e)
        {
            // Closes whatever child is active, and that form's own closing logic runs.
            this.ActiveMdiChild.Close();
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            // Closing the main window ends the application's main form.
            this.Close();
        }

        private void mnuUndo_Click(object sender, EventArgs e)
        {
            // UpdateView turns this item off for the test plan, results and empty states and takes
            // its state from the editor otherwise. The cast assumes an editor is active. Redo, Cut
            // and Paste below follow the same pattern.
            frmGherkinEditor ge = (frmGherkinEditor)this.ActiveMdiChild;
            ge.documentUndo();
        }

        private void mnuRedo_Click(object sender, EventArgs e)
        {
            frmGherkinEditor ge = (frmGherkinEditor)this.ActiveMdiChild;
            ge.documentRedo();
        }

        private void mnuCut_Click(object sender, EventArgs e)
        {
            frmGherkinEditor ge = (frmGherkinEditor)this.ActiveMdiChild;
            ge.documentCut();
        }

        private void mnuCopy_Click(object sender, EventArgs e)
        {
            // Copy works for both editors and results windows. Any other child type does nothing.
            if (typeof(frmGherkinEditor) == this.ActiveMdiChild.GetType())
            {
                frmGherkinEditor ge = (frmGherkinEditor)this.ActiveMdiChild;
                ge.documentCopy();
            }
            if (typeof(frmResults) == this.ActiveMdiChild.GetType())
            {
                frmResults rep = (frmResults)this.ActiveMdiChild;

                // The results window first tries its own RTF copy. If that returns false, the
                // clipboard gets HTML in clipboard format plus plain and Unicode text, so the
                // pasting program can pick the richest format it understands.
                if (!rep.CopyRTF())
                {
                    var html = core.tools.utils.HTMLtoClipboardFormat(rep.source);

                    DataObject dataObject = new DataObject();

                    dataObject.SetData(DataFormats.Html, html);
                    dataObject.SetData(DataFormats.Text, rep.sourceAsText);
                    dataObject.SetData(DataFormats.UnicodeText, rep.sourceAsText);

                    Clipboard.SetDataObject(dataObject);
                }
            }
        }

        private void mnuPaste_Click(object sender, EventArgs e)
        {
            frmGherkinEditor ge = (frmGherkinEditor)this.ActiveMdiChild;
            ge.documentPaste();
        }
    }
}
