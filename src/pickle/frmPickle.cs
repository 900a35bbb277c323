/*
 * Main MDI window: it opens files into child windows, keeps the recent-files and window menus in
 * step with config and the open children, and wires up a spell checker and a hidden print browser.
 * Every file opened goes through openFile. It sends .picklerep reports to a frmResults view and
 * every other file to a frmGherkinEditor, whose editor type getFileType picks from the extension.
 * Opening a non-report file records its folder in currPath and config and adds it to the recent
 * list, which updateRecent then rebuilds. Menu items carry their target in Tag: a path for recent
 * files and a child index for windows. The click handlers read that Tag back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using NetSpell.SpellChecker;
using core = pickle.core;
using automation = pickle.automation;
using System.IO;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using pickle.scite;

using pickle.automation;

using Newtonsoft.Json.Linq;
using Syncfusion.DocToPDFConverter;

using pickleConsole;
using System.Xml.Schema;


namespace pickle
{
    public partial class frmPickle : Form
    {
        /// <summary>
        /// Never shown itself. Once content loaded into it completes, its DocumentCompleted handler
        /// opens the print dialog, so printing waits until the page is actually in place.
        /// </summary>
        System.Windows.Forms.WebBrowser webBrowserPrint = new WebBrowser();

        /// <summary>
        /// Folder of the last non-report file opened through openFile. It starts empty and is used
        /// as the open dialog's starting folder.
        /// </summary>
        string currPath = "";
        /// <summary>
        /// Starts as the current user's desktop folder, resolved once when the form is created.
        /// </summary>
        string exportPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

        /// <summary>
        /// Its events are hooked in the constructor. When it reaches the end of the text, the
        /// result is copied back into the active editor window.
        /// </summary>
        internal NetSpell.SpellChecker.Spelling spell = new NetSpell.SpellChecker.Spelling();

        public NodeType ProjectDragFileType = NodeType.other;
        public string snipfilterText = "";
        public bool snipshowStatements = true;
        public bool snipshowSnips = true;
        public bool snipUserOnly;

        /// <summary>
        /// Stays null until a project is assigned, so code reading it must allow for no project
        /// being open.
        /// </summary>
        public pickleProject project = null;

        /// <summary>
        /// Starts null, meaning nothing has been copied yet.
        /// </summary>
        public pickleProjectItem projectCopyCache = null;
        public string ProjectDragFileName = null;

        /// <summary>
        /// InitializeComponent has to run first, because every menu, dialog and MDI field used by
        /// the handlers below is created there.
        /// </summary>
        public frmPickle()
        {
            InitializeComponent();

            spell.MisspelledWord += new Spelling.MisspelledWordEventHandler(SpellChecker_MisspelledWord);
            spell.EndOfText += new Spelling.EndOfTextEventHandler(SpellChecker_EndOfText);
            spell.DoubledWord += new Spelling.DoubledWordEventHandler(SpellChecker_DoubledWord);

            // Set once here, so every check run through this instance skips HTML markup rather
            // than reporting tags as misspellings.
            spell.IgnoreHtml = true;

            // Hooked once, so each document loaded into webBrowserPrint ends in a print dialog.
            webBrowserPrint.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(WebBrowserPrint_DocumentCompleted);
        }

        private void WebBrowserPrint_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Runs on every completed load of the print browser. A page that triggers several
            // completions would therefore open the dialog more than once.
            webBrowserPrint.ShowPrintDialog();
        }

        private void SpellChecker_DoubledWord(object sender, SpellingEventArgs args)
        {

        }

        /// <summary>
        /// Writes the checker's text back over the active editor's document. This requires the
        /// active MDI child to be a frmGherkinEditor: with no active child the cast meets null, and
        /// with another child type it throws.
        /// </summary>
        private void SpellChecker_EndOfText(object sender, EventArgs args)
        {
            ((frmGherkinEditor)ActiveMdiChild).document = spell.Text;
        }

        private void SpellChecker_MisspelledWord(object sender, SpellingEventArgs args)
        {

        }

        /// <summary>
        /// Rebuilds the recent-files submenu from config.RecentPaths each time, clearing old items
        /// first so entries are never duplicated. An empty list disables the menu instead of
        /// showing an empty dropdown.
        /// </summary>
        private void updateRecent()
        {
            List<string> paths = config.RecentPaths;
            mnuRecent.DropDownItems.Clear();

            if (paths.Count()==0)
            {
                mnuRecent.Enabled = false;
                return;
            } else
            {
                mnuRecent.Enabled = true;
            }

            foreach (string path in paths)
            {
                // The menu shows only the file name while Tag keeps the full path. For
                // "C:\proj\login.feature" the item reads "login.feature". Two files with the same
                // name in different folders look alike but still open the right file through their
                // Tag.
                ToolStripMenuItem tsi = new ToolStripMenuItem(Path.GetFileName(path));
                tsi.Tag = path;
                // Each item gets its own handler subscription. Because the old items were cleared
                // above, a rebuild does not leave stale items firing.
                tsi.Click += new System.EventHandler(this.Tsi_Click);
                mnuRecent.DropDownItems.Add(tsi);
            }
        }

        /// <summary>
        /// Rebuilds the Windows submenu from the current MDI children. Only editors, results, test
        /// plans and browse windows are listed, and the active one is checked.
        /// </summary>
        private void updateWindowList()
        {
            int i;
            mnuViewWindows.DropDownItems.Clear();

            int c = 0;
            if (MdiChildren.Count() > 0)
            {
                for (i = 0; i < MdiChildren.Count(); i++)
                {
                    if (typeof(frmGherkinEditor) == MdiChildren[i].GetType() ||
                        typeof(frmResults) == MdiChildren[i].GetType() ||
                        typeof(frmTestPlan) == MdiChildren[i].GetType() ||
                        typeof(frmBrowse) == MdiChildren[i].GetType())
                    {
                        // c numbers only the listed windows from 1, while Tag keeps the real index
                        // i into MdiChildren. For children [editor, other form, results] the items
                        // read "1: …" with Tag 0 and "2: …" with Tag 2.
                        c++;
                        ToolStripMenuItem tsi = new ToolStripMenuItem(c.ToString() + ": " + MdiChildren[i].Text);
                        tsi.Tag = i;
                        if (MdiChildren[i] == this.ActiveMdiChild)
                        {
                            tsi.Checked = true;
                        }
                        tsi.Click += new System.EventHandler(this.TsiWindow_Click);
                        mnuViewWindows.DropDownItems.Add(tsi);
                    }
                }
            }

            // When no child qualifies, a disabled "None" item keeps the submenu from opening
            // empty.
            if (c == 0)
            {
                ToolStripMenuItem tsi = new ToolStripMenuItem("None");
                tsi.Enabled = false;
                mnuViewWindows.DropDownItems.Add(tsi);
            }

        }

        /// <summary>
        /// Activates the child at the index stored in the item's Tag. The index is read against
        /// MdiChildren as it is at click time, so it reaches the listed window only while the set
        /// of children is unchanged since updateWindowList ran.
        /// </summary>
        private void TsiWindow_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsi = (ToolStripMenuItem)sender;

            MdiChildren[(int)tsi.Tag].Activate();
        }

        /// <summary>
        /// Recent-file items carry their full path in Tag, so opening one goes through the same
        /// openFile path as the Open dialog.
        /// </summary>
        private void Tsi_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsi = (ToolStripMenuItem)sender;
            openFile((string)tsi.Tag);
        }

        /// <summary>
        /// Maps a file name to the editor type used by frmGherkinEditor. The extension is
        /// lowercased and given a trailing ";". It is then looked for inside ";"-terminated lists,
        /// so ".HTM" becomes ".htm;" and matches the ".htm;" entry.
        /// </summary>
        private EditorType getFileType(string FileName)
        {
            // other stays the result when no list contains the extension. Each check below
            // overwrites the result, so if an extension appeared in more than one list, the last
            // matching check would decide.
            EditorType result = EditorType.other;
            string ext = Path.GetExtension(FileName).ToLower() + ";";
            // A file without an extension gives just ";", which every list holds, so it stays other.
            if (ext == ";") return result;

            // The extension always begins with "." and ends with ";", and dots only start entries
            // in these lists. A hit therefore has to cover a whole entry, so ".htm;" cannot match
            // inside ".html;" and ".js;" cannot match inside ".json;".
            if (".feature;.cumber;".IndexOf(ext) > -1)
            {
                result = EditorType.gherkin;
            }

            if (".php;".IndexOf(ext) > -1)
            {
                result = EditorType.php;
            }
            if (".html;.htm;".IndexOf(ext) > -1)
            {
                result = EditorType.hmtl;
            }
            if (".json;".IndexOf(ext) > -1)
            {
                result = EditorType.json;
            }
            if (".yml;".IndexOf(ext) > -1)
            {
                result = EditorType.yml;
            }
            if (".yml;".IndexOf(ext) > -1)
            {
                result = EditorType.yml;
            } if (".js;".IndexOf(ext) > -1)
            {
                result = EditorType.javascript;
            }

            return result;
        }

        /// <summary>
        /// Opens one file into the right kind of child window. Report files go to a results view.
        /// Any other file either re-activates an editor that already shows it or is loaded into a
        /// new editor.
        /// </summary>
        private void openFile(string FileName)
        {
            frmGherkinEditor ed;

            // The comparison is on the uppercased extension, so ".picklerep" and ".PickleRep" both
            // take the report path. That path returns early without touching currPath, config or
            // the recent list.
            if (Path.GetExtension(FileName).ToUpper() == ".PICKLEREP")
            {
                core.testPlan tp = core.testPlanFileMgr.load(FileName);

                // A null test plan means the report could not be loaded. The user is warned and no
                // window is created.
                if (tp==null) {
                    MessageBox.Show(this, "The file cannot be open.", "Open Report", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                frmResults rpt = new frmResults();

                // The report's name is taken from the file name without its extension, so
                // "run1.picklerep" is shown as "run1" whatever name was stored inside.
                tp.Name = Path.GetFileNameWithoutExtension(FileName);

                rpt.testplan = tp;
                // Setting MdiParent before Show makes the results window open as a tab inside this
                // form instead of as a separate window.
                rpt.MdiParent = this;
                rpt.GenerateReport();
                rpt.Show();
                UpdateView();
                return;
            }


            // The folder, config.path and the recent list are updated before the file is read. A
            // file that then fails to load still becomes the open dialog's folder and stays in the
            // recent list.
            currPath = Path.GetDirectoryName(FileName);

            config.path = currPath;

            config.addRecentFile(FileName);
            updateRecent();

            try {
                // An editor already showing the file is reused. The match is exact string equality
                // on fileName, so the same file reached through a different path spelling or
                // casing opens a second editor.
                foreach (Form f in tabMDI.MdiChildren)
                {
                    if (typeof(frmGherkinEditor) == f.GetType())
                    {
                        frmGherkinEditor e = (frmGherkinEditor)f;
                        if (e.fileName == FileName)
                        {
                            e.Activate();
                            // Lets the activated editor come to the front and repaint before the
                            // modal question blocks the UI thread.
                            Application.DoEvents();
                            if (MessageBox.Show(this, "The file is already open.  Do you want to reload?", "Open Script", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                e.document = File.ReadAllText(FileName);
                                // Clearing undo after replacing the text stops Undo from stepping
                                // back into the previously loaded content.
                                e.documentClearUndo();
                                // Marks the reloaded text as unchanged. Answering No leaves the
                                // editor, including any unsaved edits, exactly as it was.
                                e.dirty = false;
                                UpdateView();
                            }
                            return;
                        }
                    }
                }

                ed = new frmGherkinEditor();
                // The editor type is chosen from the extension before the text is loaded. Unknown
                // extensions fall back to EditorType.other.
                ed.type = getFileType(FileName);


                ed.Text = Path.GetFileName(FileName);
                ed.document = File.ReadAllText(FileName);
                ed.documentClearUndo();
                ed.fileName = FileName;

                ed.MdiParent = this;
                ed.Show();
                // Clearing dirty last, after the text is set and the form is shown, makes the
                // freshly loaded file count as unsaved-changes-free.
                ed.dirty = false;
                UpdateView();
            } catch (Exception e)
            {
                // Any failure while checking open editors or reading the file ends here. The full
                // exception text, including its stack trace, is shown and no editor is added.
                MessageBox.Show(this, "Failed open file.\r\n\r\n" + e.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }



        }



        private void mnuOpen_Click(object sender, EventArgs e)
        {
            // currPath is empty until a file has been opened, so the first dialog starts in the
            // dialog's own default folder.
            ofdMain.InitialDirectory = currPath;
            try
            {
                if (ofdMain.ShowDialog() == DialogResult.OK)
                {
                    openFile(ofdMain.FileName);
                }
            }
            catch (System.IO.PathTooLongException)
            {
                MessageBox.Show(this, "The path & filename selected is too long.  Please select another path.", "File Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            
        }

        /// <summary>
        /// The toolbar button shares the menu item's logic, so both open files the same way.
        /// </summary>
        private void cmdOpen_Click(object sender, EventArgs e)
        {
            mnuOpen_Click(sender, e);
        }

        /// <summary>
        /// Starts at -1.
        /// </summary>
        private int ProjResizeBasis = -1;

        /// <summary>
        /// Fields for the form's controls. Their values are assigned by InitializeComponent, which
        /// the constructor runs before any handler can use them.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuOpen;
        private System.Windows.Forms.ToolStripMenuItem mnuTools;
        /// <summary>
        /// Shared open dialog. Its InitialDirectory is reset to currPath on every Open.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog ofdMain;
        private System.Windows.Forms.Splitter spProject;
        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.StatusStrip statusBar;
        private System.Windows.Forms.ToolStripMenuItem mnuNew;
        private System.Windows.Forms.ToolStripButton cmdNew;
        private System.Windows.Forms.ToolStripButton cmdOpen;
        private System.Windows.Forms.ToolStripButton cmdSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton cmdCut;
        private System.Windows.Forms.ToolStripButton cmdCopy;
        private System.Windows.Forms.ToolStripButton cmdPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton cmdUndo;
        private System.Windows.Forms.ToolStripButton cmdRedo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton cmdExecute;
        private System.Windows.Forms.ToolStripMenuItem mnuSave;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuCloseFile;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuUndo;
        private System.Windows.Forms.ToolStripMenuItem mnuRedo;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem mnuCut;
        private System.Windows.Forms.ToolStripMenuItem mnuCopy;
        private System.Windows.Forms.ToolStripMenuItem mnuPaste;
        private System.Windows.Forms.ToolStripMenuItem mnuExecute;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem mnuSelectAll;
        /// <summary>
        /// Its MdiChildren are searched by openFile to find an editor that already shows the
        /// requested file.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.TabbedMDIManager tabMDI;
        private System.Windows.Forms.ToolStripMenuItem mnuValidate;
        private System.Windows.Forms.ToolStripStatusLabel statusTxtPosition;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel statusTxtMain;
        private System.Windows.Forms.SaveFileDialog sfdMain;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        /// <summary>
        /// Its dropdown is not fixed. updateRecent clears it and refills it from config on each
        /// file open.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuRecent;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.ToolStripMenuItem mnuView;
        private System.Windows.Forms.ToolStripMenuItem mnuViewCS;
        private System.Windows.Forms.ToolStripMenuItem mnuViewCSStandard;
        private System.Windows.Forms.ToolStripMenuItem mnuViewCSDark;
        private System.Windows.Forms.ToolStripMenuItem mnuViewCSBlue;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel statusZoomImage;
        private System.Windows.Forms.ToolStripSplitButton statusZoom;
        private System.Windows.Forms.ToolStripMenuItem mnuZoon200;
        private System.Windows.Forms.ToolStripMenuItem mnuZoon100;
        private System.Windows.Forms.ToolStripMenuItem mnuZoon50;
        private System.Windows.Forms.ToolStripButton cmdSpell;
        private System.Windows.Forms.ToolStripButton cmdValidate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem mnuToolsSpell;
        private System.Windows.Forms.ToolStripButton cmdPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private System.Windows.Forms.SaveFileDialog sfdReport;
        private System.Windows.Forms.ToolStripDropDownButton cboSnip;
        private System.Windows.Forms.ToolStripButton cmdSnipInsert;
        private System.Windows.Forms.ToolStripButton cmdSnipManage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem mnuScript;
        private System.Windows.Forms.ToolStripMenuItem mnuSnipInsert;
        private System.Windows.Forms.ToolStripMenuItem mnuSnipManage;
        private Syncfusion.Windows.Forms.Tools.SplashControl splash;
        private Syncfusion.Windows.Forms.Tools.SplashPanel splashPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem mnuViewPrefs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton cmdPrefs;
        private System.Windows.Forms.ToolStripSeparator mnuHelpUpdSpacer;
        private System.Windows.Forms.ToolStripMenuItem mnuUpdateNow;
        private System.Windows.Forms.ToolStripMenuItem mnuUpdateViewNotes;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpTELaunch;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem mnuEditFind;
        private System.Windows.Forms.ToolStripMenuItem mnuEditReplace;
        private System.Windows.Forms.ToolStripButton cmdShowFind;
        private System.Windows.Forms.ToolStripButton cmdShowReplace;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStrip tsFindReplace;
        private System.Windows.Forms.ToolStripLabel lblFind;
        private System.Windows.Forms.ToolStripComboBox txtFind;
        private System.Windows.Forms.ToolStripLabel lblReplace;
        private System.Windows.Forms.ToolStripComboBox txtxReplace;
        private Syncfusion.Windows.Forms.Tools.ToolStripCheckBox chkFindExtended;
        private Syncfusion.Windows.Forms.Tools.ToolStripCheckBox chkFindIgnoreCase;
        private System.Windows.Forms.ToolStripButton cmdFind;
        private System.Windows.Forms.ToolStripButton cmdReplace;
        private System.Windows.Forms.ToolStripButton cmdReplaceAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton cmdFindClose;
        private Syncfusion.Windows.Forms.Tools.TabControlAdv tabProject;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tpProject;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem mnuFileProject;
        private System.Windows.Forms.ToolStripMenuItem mnuFileProjectOpen;
        private System.Windows.Forms.ToolStripMenuItem mnuFileProjectNew;
        private System.Windows.Forms.ToolStripMenuItem mnuFileProjectClose;
        private System.Windows.Forms.FolderBrowserDialog fdbCreateProject;
        private Syncfusion.Windows.Forms.Tools.TreeViewAdv tvProject;
        private System.Windows.Forms.ImageList imlIcons;
        /// <summary>
        /// These five fixed items are separate from mnuRecent, whose dropdown items updateRecent
        /// builds at run time.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator mnuFileProjectRecentSeperator;
        private System.Windows.Forms.ToolStripMenuItem mnuFileProjectRecent1;
        private System.Windows.Forms.ToolStripMenuItem mnuFileProjectRecent2;
        private System.Windows.Forms.ToolStripMenuItem mnuFileProjectRecent3;
        private System.Windows.Forms.ToolStripMenuItem mnuFileProjectRecent4;
        private System.Windows.Forms.ToolStripMenuItem mnuFileProjectRecent5;
        private System.Windows.Forms.OpenFileDialog ofdProject;
        private System.Windows.Forms.ContextMenuStrip ctxmnuFile;
        private System.Windows.Forms.ToolStripMenuItem ctxmnuFileOpen;
        private System.Windows.Forms.ContextMenuStrip ctxmnuFolder;
        private System.Windows.Forms.ToolStripMenuItem ctxmnuFolderOpen;
        private System.Windows.Forms.ContextMenuStrip ctxmnuRoot;
        private System.Windows.Forms.ToolStripMenuItem ctxmnuRootRename;
        private System.Windows.Forms.ToolStripMenuItem ctxmnuRootExplore;
        private System.Windows.Forms.ToolStripMenuItem ctxmnuFolderRename;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        private System.IO.FileSystemWatcher fswProject;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton cmdProjOpen;
        private System.Windows.Forms.ToolStripButton cmdProjRename;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton cmdProjRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem ctxmnuRootRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem ctxmenuFolderRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        protected internal System.Windows.Forms.ToolStripButton cmdProjectConfig;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem ctxmnuRootConfig;
        private System.Windows.Forms.ToolStripMenuItem ctxmnuFileCopy;
        private System.Windows.Forms.ToolStripMenuItem ctxmnuFilePaste;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem15;
        private System.Windows.Forms.ToolStripButton cmdProjCopy;
        private System.Windows.Forms.ToolStripButton cmdProjPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem ctxmnuFolderPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem ctxmnuRootPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem ctxmnuFolderNewDir;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem16;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem ctxmnuRootNewDir;
        private System.Windows.Forms.ToolStripMenuItem ctxmnuFolderDelete;
        private System.Windows.Forms.ToolStripMenuItem ctxmnuFileDelete;
        private System.Windows.Forms.ToolStripButton cmdProjDelete;
        private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel1;
        private System.Windows.Forms.PictureBox pbSelenium;
        private System.Windows.Forms.PictureBox pbMink;
        private System.Windows.Forms.PictureBox pbSewinium;
        private System.Windows.Forms.PictureBox pbBehat;
        private System.Windows.Forms.PictureBox pbPickle;
        private System.Windows.Forms.ToolTip projTypeTT;
        /// <summary>
        /// Its dropdown is rebuilt by updateWindowList. Each item's Tag holds an index into
        /// MdiChildren rather than a reference to the window.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuViewWindows;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem17;
        private System.Windows.Forms.ToolStripMenuItem mnuViewProject;
        private System.Windows.Forms.ToolStripMenuItem ctxMenuFolderConsole;
        private System.Windows.Forms.ToolStripMenuItem ctxmnuRootConsole;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpBug;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpOnline;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem18;
        private System.Windows.Forms.ToolStripMenuItem mnuToolsBehatCheck;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem19;
        private System.Windows.Forms.ToolStripMenuItem mnuToolsBehat;
        private System.Windows.Forms.ToolStripMenuItem mnuToolsBehatInstall;
        private System.Windows.Forms.ToolStripMenuItem mnuToolsBehatUpdate;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem20;
        private System.Windows.Forms.ToolStripMenuItem mnuToolsBehatSimpleRun;
        private System.Windows.Forms.ToolStripButton cmdRunBehatSimple;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpPrivacy;
        private System.Windows.Forms.ToolStripMenuItem mnuViewOutput;
        private System.Windows.Forms.ToolStripSeparator mnuViewSplitForm;
        private System.Windows.Forms.ToolStripMenuItem mnuViewWhiteSpace;
        private System.Windows.Forms.ToolStripMenuItem mnuViewEOL;
        private System.Windows.Forms.ToolStripMenuItem mnuViewLineNumbers;
        private System.Windows.Forms.ToolStripMenuItem mnuEditComment;
        private System.Windows.Forms.ToolStripMenuItem mnuEditUncomment;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem21;
        private System.Windows.Forms.ToolStripMenuItem mnuEditGotoLine;
        private System.Windows.Forms.ToolStripMenuItem mnuEditCopyReport;
        private System.Windows.Forms.ToolStripMenuItem mnuEditCopyReportRTF;
        private System.Windows.Forms.ToolStripMenuItem mnuEditCopyReportJIRA;
        private System.Windows.Forms.ToolStripMenuItem mnuEditCopyReportGIT;
        private System.Windows.Forms.ToolStripMenuItem mnuEditCopyReportTFS;
        private System.Windows.Forms.ToolStripMenuItem mnuEditCopyReportMDown;
        private System.Windows.Forms.ToolStripMenuItem mnuEditCopyReportText;
        private System.Windows.Forms.ToolStripMenuItem mnuEditCopyReportHTML;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpEULA;
        private System.Windows.Forms.ToolStripMenuItem ctxmnuTestPlanRename;
        private System.Windows.Forms.ToolStripMenuItem ctxmnuTestPlanClone;
        private System.Windows.Forms.ContextMenuStrip ctxmnuTestPlan;
        private System.Windows.Forms.ToolStripMenuItem ctxmenuPlansRefresh;
        private System.Windows.Forms.ToolStripSeparator ctxmnuSplit1;
        private System.Windows.Forms.ToolStripMenuItem ctxmenuPlansNew;
        private System.Windows.Forms.ContextMenuStrip ctxmenuPlans;
        private System.Windows.Forms.ToolStripMenuItem ctxmnuTestPlanOpen;
        private System.Windows.Forms.ToolStripMenuItem ctxmnuTestPlanDelete;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpNews;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpRelNotes;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpGenError;
        private System.Windows.Forms.ToolStripMenuItem mnuTest;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem22;
        private System.Windows.Forms.ToolStripMenuItem mnuTestChromeDriver;
        private System.Windows.Forms.ToolStripMenuItem mnuToolsCheckSelenium;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem23;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpDiscord;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem25;
        private System.Windows.Forms.ToolStripMenuItem mnuDiscordOpen;
        private System.Windows.Forms.ToolStripMenuItem joinOurDiscordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuEditCopyReportJIRAClassic;
        private System.Windows.Forms.ToolStripMenuItem mnuEditCopyReportJIRATable;
    }
}
