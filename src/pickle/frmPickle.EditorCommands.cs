/*
 * Wires the main window's menu and toolbar commands to the active MDI child. Gherkin scripts are
 * compiled through a validator into a test cycle, which can then be executed and turned into a
 * results report. Find, replace, snippet insertion, zoom, theme and printing act on the active
 * editor. Most handlers check the exact type of ActiveMdiChild and cast it, and toolbar buttons
 * forward to the menu handlers. ProjectClose records the open test plans and editor files into the
 * project and saves it, and openProject closes the current project first and then reopens what was
 * recorded. Find and replace share the editor's caret and selection, so ReplaceInScite relies on
 * FindInScite leaving the next match selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ScintillaNET;
using pickle.core;
using pickle.core.tools;

namespace pickle
{
    public partial class frmPickle : Form
    {
        /// <summary>
        /// Select All only applies to Gherkin editors; the check compares the exact runtime type,
        /// so other child kinds such as test plans or results are left alone.
        /// </summary>
        private void mnuSelectAll_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild.GetType() == typeof(frmGherkinEditor))
            {
                frmGherkinEditor ge = (frmGherkinEditor)ActiveMdiChild;
                ge.documentSelectAll();
            }
        }

        private void mnuExecute_Click(object sender, EventArgs e)
        {
            // The run starts once this handler has returned: F5's shortcut handling holds a lock
            // for as long as the handler runs, which the tester's step window needs for each key.
            BeginInvoke(new Action(() => ExecuteActiveScript(sender, e)));
        }

        /// <summary>
        /// Saves first if needed, compiles, asks before running a script with errors, runs it with
        /// the configured paths, and on success opens a report for a plan that holds just this
        /// script.
        /// </summary>
        private void ExecuteActiveScript(object sender, EventArgs e)
        {
            if (ActiveMdiChild.GetType() == typeof(frmGherkinEditor))
            {
                frmGherkinEditor ge = (frmGherkinEditor)ActiveMdiChild;

                // A dirty editor is saved through the normal save handler; if it is still dirty
                // afterwards the save did not complete, so the run stops rather than going ahead
                // with unsaved changes.
                if (ge.dirty)
                {
                    mnuSave_Click(sender, e);
                    if (ge.dirty)
                    {
                        MessageBox.Show(this, "Please save the script first.", "Execute Script", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

                // The output pane is shown and the layout refreshed before compiling, so compile
                // messages are visible as they are written.
                ge.OutputShow();
                UpdateView();

                core.testCycle script = gherkin_compile(ge);
                if (script.compiledwithErrors)
                {
                    // The default button is No, so pressing Enter on this prompt cancels the run.
                    DialogResult dr = MessageBox.Show(this, "Errors Found. Execute anyway?", "Compile Error", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                    if (dr == DialogResult.No)
                        return;
                }

                //Execute
                script.Source = ge.fileName;
                // The run gets the path and driver path from config; script.Source, set just
                // above, also names the report below, e.g. login.feature gives the plan name
                // "Single Script - login".
                core.status er = core.excute.ExecuteWithConfig(this, script, pickle.config.path, pickle.config.DriverPath);
                // A report is built only when the status is sucess. Any other status just brings the
                // main form back to the front.
                if (er == core.status.sucess) //success
                {
                    frmResults r = new frmResults();

                    core.testPlan tp = new core.testPlan();
                    tp.Name = "Single Script - " + System.IO.Path.GetFileNameWithoutExtension(script.Source);
                    // The plan holds one entry with ExecutionOrder 0 that wraps the cycle just
                    // passed to the run, so frmResults can report it the same way as a full plan.
                    tp.Scripts.Add(new core.testPlanScript()
                    {
                        Name = System.IO.Path.GetFileNameWithoutExtension(script.Source)
                        ,testCycle = script
                        ,ExecutionOrder = 0
                    });
                    // The report window is parented to this form, so it opens as another MDI child
                    // next to the editors.
                    r.testplan = tp;
                    r.MdiParent = this;
                    r.GenerateReport();
                    r.Show();
                }
                

                Show();
            }
        }

        /// <summary>
        /// Each toolbar button below forwards its sender and arguments to the matching menu
        /// handler, so both routes run the same code.
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            mnuSave_Click(sender, e);
        }

        private void cmdCut_Click(object sender, EventArgs e)
        {
            mnuCut_Click(sender, e);
        }

        private void cmdCopy_Click(object sender, EventArgs e)
        {
            mnuCopy_Click(sender, e);
        }

        private void cmdPaste_Click(object sender, EventArgs e)
        {
            mnuPaste_Click(sender, e);
        }

        private void cmdUndo_Click(object sender, EventArgs e)
        {
            mnuUndo_Click(sender, e);
        }

        private void cmdRedo_Click(object sender, EventArgs e)
        {
            mnuRedo_Click(sender, e);
        }

        private void cmdExecute_Click(object sender, EventArgs e)
        {
            mnuExecute_Click(sender, e);
        }

        
        /// <summary>
        /// Clears old markers and output, validates the document text, shows each logged entry,
        /// then builds a test cycle from the validator results. The cycle is returned even when
        /// errors were found, and callers read compiledwithErrors to tell.
        /// </summary>
        private core.testCycle gherkin_compile(frmGherkinEditor ge)
        {
            // Annotations are cleared, each line's annotation is reset from 0 to
            // documentTotalLines - 1, and the output pane is emptied, so nothing from a previous
            // compile carries into this one.
            ge.documentClearAnnotations();
            for (int i = 0; i < ge.documentTotalLines; i++)
            {
                ge.documentAnotationResetLine(i);
            }
            ge.outputReset();
            ge.outputConsoleAddLine("Compiling...");

            ge.documentClearAnnotations();

            ge.documentAnotationSetup();
            core.gherkinValidator val = new core.gherkinValidator();
            bool ret = val.validateSource(ge.document);

            // Every log entry goes to the error list, but only entries with a line of 0 or more
            // also get an inline annotation; entries with line -1 appear only in the list.
            foreach (core.gherkinValidatorEntry ent in val.log)
            {
                if (ent.line > -1)
                    ge.documentAnotationAddError(ent.line, ent.message);

                ge.outputErrorAdd(ent.details, ent.line, ent.type);
            }


            if (!ret)
            {
                ge.statusColor = Color.Red;
                ge.statustext = "Compile Error: Unknown Error.";
            }

            UpdateView();

            // The cycle is built from val.results and the document text before the counts are
            // checked, so every path below returns the same object.
            core.testCycle t = new core.testCycle(val.results, ge.document);

            // Errors take priority over warnings: this branch returns first, so a script with 2
            // errors and 3 warnings shows "Compile Error: 2 errors found." and both counts go to
            // the console. Only this path sets compiledwithErrors.
            if (val.Errors > 0)
            {
                ge.statusColor = Color.Red;
                ge.statustext = "Compile Error: " + val.Errors.ToString() + " errors found.";
                ge.outputConsoleAddLine("Errors found when compiling!");
                ge.outputConsoleAddLine(val.Errors.ToString() + " errors found.");
                ge.outputConsoleAddLine(val.Warnings.ToString() + " warnings found.");
                UpdateView();
                t.compiledwithErrors = true;
                return t;
            }


            // Warnings alone return an unflagged cycle, so execution goes ahead without the errors
            // prompt; the status colour is still red.
            if (val.Warnings > 0)
            {
                ge.statusColor = Color.Red;
                ge.statustext = "Compiled with warnings: " + val.Warnings.ToString() + " warnings found.";
                ge.outputConsoleAddLine("Warnings found when compiling!");
                ge.outputConsoleAddLine(val.Warnings.ToString() + " warnings found.");
                UpdateView();
                return t;
            }

            
        

            // Reached only with no errors and no warnings; the console then reports the number of
            // scenarios in testCases and the total number of test steps.
            ge.statusColor = Color.DarkGreen;
            ge.statustext = "Compiled. Test Syntax Valid.";
            ge.outputConsoleAddLine("Compiled. Test Syntax Valid.");
            ge.outputConsoleAddLine(t.testCases.Count().ToString() + " Scenarios.");
            ge.outputConsoleAddLine(t.StepCount.ToString() + " Test Steps.");
            UpdateView();

            return t;
        }

        /// <summary>
        /// Compiles the active script without running it, showing the output pane first; warnings
        /// are reported only in the output, while errors also raise a message box.
        /// </summary>
        private void mnuValidate_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild.GetType() == typeof(frmGherkinEditor))
            {
                frmGherkinEditor ge = (frmGherkinEditor)ActiveMdiChild;
                ge.OutputShow();
                UpdateView();

                core.testCycle t = gherkin_compile(ge);
                if (t.compiledwithErrors)
                { 
                    MessageBox.Show(this, "Errors Found.", "Compile Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            frmAbout f = new frmAbout();
            f.ShowDialog(this);
        }

        /// <summary>
        /// Stores the scheme in config, ticks exactly one of the three scheme menu items, and
        /// applies the theme to each Gherkin editor among the MDI children; other child types keep
        /// their look.
        /// </summary>
        private void changeColorScheme(scite.sciteGherkinStyles cs)
        {
            pickle.config.colorScheme = cs;
            this.mnuViewCSBlue.Checked = (cs == scite.sciteGherkinStyles.Blue);
            this.mnuViewCSDark.Checked = (cs == scite.sciteGherkinStyles.Dark);
            this.mnuViewCSStandard.Checked = (cs == scite.sciteGherkinStyles.Traditional);

            foreach (var child in tabMDI.MdiChildren)
            {
                if (child.GetType() == typeof(frmGherkinEditor))
                    ((frmGherkinEditor)child).documentSetTheme(cs);
            }
        }

        private void mnuViewCSStandard_Click(object sender, EventArgs e)
        {
            changeColorScheme(pickle.scite.sciteGherkinStyles.Traditional);
        }

        private void mnuViewCSDark_Click(object sender, EventArgs e)
        {
            changeColorScheme(pickle.scite.sciteGherkinStyles.Dark);
        }

        private void mnuViewCSBlue_Click(object sender, EventArgs e)
        {
            changeColorScheme(pickle.scite.sciteGherkinStyles.Blue);
        }

        private void mnuZoon200_Click(object sender, EventArgs e)
        {
            SetZoom(10);
        }

        private void mnuZoon100_Click(object sender, EventArgs e)
        {
            SetZoom(0);
        }

        private void mnuZoon50_Click(object sender, EventArgs e)
        {
            SetZoom(-5);
        }

        /// <summary>
        /// Sets documentZoom only on a Gherkin editor; the menu items pass 10, 0 and -5 through
        /// unchanged as point values.
        /// </summary>
        private void SetZoom(int points)
        {
            if (ActiveMdiChild.GetType() == typeof(frmGherkinEditor))
            {
                //only for gherkin files
                ((frmGherkinEditor)ActiveMdiChild).documentZoom = points;
            }
        }

        private void cmdValidate_Click(object sender, EventArgs e)
        {
            mnuValidate_Click(sender, e);
        }

        /// <summary>
        /// Copies the whole editor text into the spell component and starts a check; the active
        /// child is cast without a type check, so an editor must be the active child.
        /// </summary>
        private void mnuToolsSpell_Click(object sender, EventArgs e)
        {
            frmGherkinEditor ge = (frmGherkinEditor)ActiveMdiChild;

            spell.Text = ge.document;
            spell.SpellCheck();
        }

        private void cmdSpell_Click(object sender, EventArgs e)
        {
            mnuToolsSpell_Click(sender, e);
        }

        private void cmdPrint_Click(object sender, EventArgs e)
        {
            mnuPrint_Click(sender, e);            
        }

        /// <summary>
        /// What is printed depends on the active child: a test plan shows its own print preview,
        /// while a script or a results report becomes HTML handed to the webBrowserPrint control
        /// through DocumentText. The three checks are separate, but only one can match the exact
        /// type.
        /// </summary>
        private void mnuPrint_Click(object sender, EventArgs e)
		{
            if (ActiveMdiChild.GetType() == typeof(frmTestPlan))
            {
                frmTestPlan tp = (frmTestPlan)ActiveMdiChild;
                tp.PrintPreview();
            }

            if(ActiveMdiChild.GetType() == typeof(frmGherkinEditor))
            {
                frmGherkinEditor ge = (frmGherkinEditor)ActiveMdiChild;

                // The editor title and the script body are HTML-escaped because they go into the
                // page markup.
                string s = "<head><title>" + core.testCycle.MakeSafeHTML(ge.Text) + "</title><h2>" + core.testCycle.MakeSafeHTML(ge.Text) + "</h2><body>";
				// MakeSafeHTML turns each kind of line ending into <br/>, and tabs become four
				// non-breaking spaces, so the printed page keeps the layout of the editor.
				s += core.testCycle.MakeSafeHTML(ge.document).Replace("\t", "&nbsp;&nbsp;&nbsp;&nbsp;").Replace(" ","&nbsp;");
				s += "</body>";
				// Once the body is closed, a line break is added after every closing span tag
				// anywhere in the page before the markup is loaded.
				webBrowserPrint.DocumentText = s.Replace("</span>", "</span><br/>");
            }


            if (ActiveMdiChild.GetType() == typeof(frmResults))
            {
                frmResults rep = (frmResults)ActiveMdiChild;
                // A results window is printed from its existing HTML source without changes.
                webBrowserPrint.DocumentText = rep.source;
            }
        }

        private void frmPickle_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }

        /// <summary>
        /// Opens the snippet picker with the filter settings from its last use; the settings are
        /// copied back after the dialog closes whether or not a snippet was chosen, and text is
        /// inserted only on OK.
        /// </summary>
        private void mnuSnipInsert_Click(object sender, EventArgs e)
        {
            frmSnipped f = new frmSnipped();
            f.showSnips = snipshowSnips;
            f.showStatements = snipshowStatements;
            f.UserOnly = snipUserOnly;
            f.filterText = snipfilterText;
            f.Init(false);
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                insert_text_scite(f.insertText);
            }
            snipshowSnips = f.showSnips;
            snipshowStatements = f.showStatements;
            snipUserOnly = f.UserOnly;
            snipfilterText = f.filterText;
        }

        /// <summary>
        /// Opens the snippet manager with the current selection offered as a new snippet, keeps its
        /// filter text for next time, then rebuilds the snippet drop-down from config so it matches
        /// the list left by the dialog.
        /// </summary>
        private void mnuSnipManage_Click(object sender, EventArgs e)
        {
            frmGherkinEditor ge = (frmGherkinEditor)ActiveMdiChild;

            //launch snip manager with current selection
            frmSnipped f = new frmSnipped();
            f.newSnippet = ge.documentSelectedText;
            f.filterText = snipfilterText;
            f.Init(true);
            f.ShowDialog(this);
            snipfilterText = f.filterText;

            ReloadSnippets();
        }

        private void cmdSnipInsert_Click(object sender, EventArgs e)
        {
            mnuSnipInsert_Click(sender, e);
        }

        private void cmdSnipManage_Click(object sender, EventArgs e)
        {
            mnuSnipManage_Click(sender, e);
        }

        /// <summary>
        /// Rebuilds the toolbar snippet drop-down from config.snippets; clearing first keeps
        /// repeated calls from adding duplicates. Each item carries its snippet script in Tag,
        /// which Tsi_Snip_OnClick reads back and inserts.
        /// </summary>
        public void ReloadSnippets()
        {
            cboSnip.DropDown.Items.Clear();
            foreach (SnippetItem i in pickle.config.snippets)
            {
                ToolStripMenuItem tsi = new ToolStripMenuItem(i.name);
                tsi.Tag = i.script;
                tsi.Click += Tsi_Snip_OnClick;
                cboSnip.DropDown.Items.Add(tsi);
            }
        }

        private void Tsi_Snip_OnClick(object sender, EventArgs e)
        {
            insert_text_scite((string)((ToolStripMenuItem)sender).Tag);
        }

        /// <summary>
        /// Inserts text at the caret, replacing any selection, and prefixes every line after the
        /// first with the leading whitespace of the caret's line, so a multi-line snippet keeps the
        /// current indentation.
        /// </summary>
        private void insert_text_scite(string text)
        {
            frmGherkinEditor ge = (frmGherkinEditor)ActiveMdiChild;
            if (ge.documentSelectedText != "")
                ge.documentDeleteSelection();

            //keep with the white space
            int lineno = ge.documentCurrentLine;
            // The pattern takes the run of characters at the start of the line that belong to its
            // class, which holds whitespace and also the '|' character; carriage returns and line
            // feeds are stripped from the result because \s matches them too.
            var m = System.Text.RegularExpressions.Regex.Match(ge.documentGetLine(lineno), @"^[\s|\t]*");
            string ws = m.Value.Replace("\r", "").Replace("\n", "");
            if (m.Success)
            {
                // Only "\r\n" breaks get the prefix. Example: on a line starting with four spaces,
                // "Given a\r\nThen b" becomes "Given a\r\n    Then b"; the first line needs none
                // because it lands where the caret already is.
                text = text.Replace("\r\n", "\r\n" + ws);
            }

            ge.documentInsertText(ge.documentCurrentPosition, text);
        }

        private void cmdPrefs_Click(object sender, EventArgs e)
        {
            mnuViewPrefs_Click(sender, e);
        }

        private void mnuViewPrefs_Click(object sender, EventArgs e)
        {
            frmPrefs frm = new frmPrefs();
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Opens the update notes page from update.InfoURL in a browser window inside this form,
        /// then refreshes the window list so the new child appears there.
        /// </summary>
        private void mnuUpdateViewNotes_Click(object sender, EventArgs e)
        {
            frmBrowse frm = new frmBrowse();
            frm.MdiParent = this;
            frm.Navigate(update.InfoURL, "Update Notes");
            frm.Show();
            updateWindowList();
        }

        private void mnuUpdateNow_Click(object sender, EventArgs e)
        {
            UpdatePickle();
        }

        private void mnuHelpTELaunch_Click(object sender, EventArgs e)
        {
            // The shell opens the web address in the default browser.
            Process.Start("https://thinkingengine.pritevio.example");
        }

        private void cmdShowFind_Click(object sender, EventArgs e)
        {
            mnuEditFind_Click(sender, e);
        }

        /// <summary>
        /// Find mode shows the search box and the Find button and hides the replace box and replace
        /// buttons; Replace mode below hides Find and shows Replace and Replace All instead. Both
        /// make the panel visible.
        /// </summary>
        private void mnuEditFind_Click(object sender, EventArgs e)
        {
            lblFind.Visible = true;
            lblReplace.Visible = false;
            txtFind.Visible = true;
            txtxReplace.Visible = false;
            chkFindExtended.Visible = true;
            chkFindIgnoreCase.Visible = true;
            cmdFind.Visible = true;
            cmdReplace.Visible = false;
            cmdReplaceAll.Visible = false;
            tsFindReplace.Visible = true;
        }

        private void mnuEditReplace_Click(object sender, EventArgs e)
        {
            lblFind.Visible = true;
            lblReplace.Visible = true;
            txtFind.Visible = true;
            txtxReplace.Visible = true;
            chkFindExtended.Visible = true;
            chkFindIgnoreCase.Visible = true;
            cmdFind.Visible = false;
            cmdReplace.Visible = true;
            cmdReplaceAll.Visible = true;
            tsFindReplace.Visible = true;
        }

        private void cmdShowReplace_Click(object sender, EventArgs e)
        {
            mnuEditReplace_Click(sender, e);
        }

        private void cmdFindClose_Click(object sender, EventArgs e)
        {
            tsFindReplace.Hide();
        }

        /// <summary>
        /// Searches forward from the caret and selects the first match. Returns false for an empty
        /// search box or when nothing is found, with a message only when silent is false. Each
        /// non-empty search is added to the recent list first.
        /// </summary>
        private bool FindInScite(bool silent)
        {
            if (txtFind.Text == "")
            {
                return false;
            }

            frmGherkinEditor ge = (frmGherkinEditor)ActiveMdiChild;

            string txt = ge.document;
            string search = txtFind.Text;
            
            config.addRecentFind(search);
            refreshFindList();

            int pos = ge.documentCurrentPosition;
            
            // In extended mode the typed two-character sequences \t, \r and \n become a tab,
            // carriage return and line feed, so a search can span a line break.
            if (chkFindExtended.Checked)
            {
                search = search.Replace("\\t", "\t");
                search = search.Replace("\\r", "\r");
                search = search.Replace("\\n", "\n");
            }



            int s = -1;
            int e = -1;
            // Ignore case lowercases both the copy of the document and the search text; the editor
            // text itself is not changed, and the match index found in the copy is used directly.
            if (chkFindIgnoreCase.Checked)
            {
                txt = txt.ToLower();
                search = search.ToLower();
            }

            //get index of string
            int i = txt.IndexOf(search, pos);
            // The search starts at the caret, so text before it is never found. Example: caret at
            // 20 and "ab" first occurring at 35 give s = 35 and e = 2, which selects 35 to 37.
            if (i > -1)
            {
                //this is overly complicated because should be able to find a search string by using just the start and end positions
                //but I can't get this to work otherwise
                s = i;
                e = search.Length;
            }

            if (s != -1 && e != -1)
            {
                ge.documentSelectionStart = s;
                ge.documentSelectionEnd = s + e;
            }
            else
            {
                if (!silent)
                    MessageBox.Show(this, "Searched to end of document and text not found.  Try searching from start of the document.", "Find", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // True exactly when a match was selected; ReplaceInScite depends on that selection.
            return (s != -1 && e != -1);
        }

        

        /// <summary>
        /// Rebuilds the find drop-down from config.recentFinds, skipping empty entries;
        /// refreshReplaceList does the same for recent replacements.
        /// </summary>
        private void refreshFindList()
        {
            //refresh list
            List<string> items = pickle.config.recentFinds;

            txtFind.Items.Clear();
            foreach (string listitem in items)
            {
                if (listitem != "")
                {
                    this.txtFind.Items.Add(listitem);
                }
            }
        }

        private void refreshReplaceList()
        {
            //refresh list
            List<string> items = pickle.config.recentReplaces;

            txtxReplace.Items.Clear();
            foreach (string listitem in items)
            {
                if (listitem != "")
                {
                    this.txtxReplace.Items.Add(listitem);
                }
            }
        }

        private void cmdFind_Click(object sender, EventArgs e)
        {
            FindInScite(false);
        }

        /// <summary>
        /// Replaces the current selection, or first finds and selects a match when nothing is
        /// selected, then selects the following match. Returns true only when another match is now
        /// selected, which lets the Replace All loop run until the last one. An empty replace box
        /// returns false before anything changes.
        /// </summary>
        private bool ReplaceInScite(bool silent)
        {
            if (txtxReplace.Text == "")
            {
                return false;
            }

            
            pickle.config.addRecentReplace(txtxReplace.Text);
            refreshReplaceList();

            frmGherkinEditor ge = (frmGherkinEditor)ActiveMdiChild;

            //Replace any selected text
            if (ge.documentSelectionEnd < ge.documentSelectionStart + 1)
            {
                // An end before start + 1 means nothing is selected, so the next match is found
                // silently first and the call stops if there is none.
                if (!FindInScite(true))
                {
                    if (!silent)
                        MessageBox.Show(this, "No more items to replace.  Try searching from start of the document.", "Replace", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            
            // Whatever is selected at this point is replaced, whether the user selected it or the
            // search above did.
            ge.documentReplaceSelection(txtxReplace.Text);

            //find the next item
            if (!FindInScite(true))
            {
                if (!silent)
                    MessageBox.Show(this, "No more items to replace.  Try searching from start of the document.", "Replace", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }      

        private void cmdReplace_Click(object sender, EventArgs e)
        {
            ReplaceInScite(false);
        }

        /// <summary>
        /// Starts from the top, selects the first match, then calls ReplaceInScite until it reports
        /// no further match, counting the calls that did find one.
        /// </summary>
        private void cmdReplaceAll_Click(object sender, EventArgs e)
        {
            frmGherkinEditor ge = (frmGherkinEditor)ActiveMdiChild;
            ge.documentSelectionStart = 0;
            ge.documentSelectionEnd = 0;
            // Putting the caret at 0 with an empty selection makes the first search start at the
            // top of the document. Without this, matches above the caret would be skipped. The
            // first match is selected here, so each ReplaceInScite replaces one, the last too.
            bool found = FindInScite(true);
            int r = 0;
            while (ReplaceInScite(true))
            {
                r++;
                //sanity check
                if (r > 9999)
                {
                    // The loop stops after 10,000 successful calls, which gives it an upper bound.
                    MessageBox.Show(this, "Something went wrong!  We replaced of 10,000 items.  Replace stopped.", "Replace", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // A failed first search or an empty replace box means the loop replaced nothing.
            if (!found || txtxReplace.Text == "")
            {
                MessageBox.Show(this, "No items to replace.", "Replace", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // The final replacement returns false, so the loop count is one short. Example
                // with three matches: calls one and two return true (r = 2), call three replaces
                // the last match and returns false, and r++ gives 3.
                r++;
                MessageBox.Show(this, r + " items replaced.", "Replace", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Enter in the search box runs Find only in find mode, when the replace box is hidden;
        /// Handled stops the key from being processed further.
        /// </summary>
        private void txtFind_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!txtxReplace.Visible)
            {
                if (e.KeyChar == '\r')
                {
                    e.Handled = true;
                    cmdFind_Click(sender, e);
                }
            }
        }

        private void ofdMain_FileOk(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// The form is already closed, so the result of ProjectClose is not used; the project is
        /// still saved, then an exit event is sent to utils.track with the install id.
        /// </summary>
        private void frmPickle_FormClosed(object sender, FormClosedEventArgs e)
        {
            ProjectClose();
            utils.track("Exit", pickle.config.installId);
        }

        private void mnuFileProjectNew_Click(object sender, EventArgs e)
        {
            // Cancel on the save prompt keeps the current project. After that point, a cancelled
            // dialog or a null folder leaves no project open, and openProject's own ProjectClose
            // call finds project null and returns true at once.
            if (!ProjectClose())
                return;

            frmNewProject f = new frmNewProject();
            f.folder = currPath;
            if (f.ShowDialog(this) == DialogResult.Cancel)
            {
                UpdateView();
                return;
            }

            if (f.folder == null)
            {
                UpdateView();
                return;
            }

            openProject(f.folder);
            pickle.config.addRecentProject(project);
            updateRecent();
        }

        /// <summary>
        /// Records which test plans and script files are open, offers to save open test plans,
        /// closes them, stores the project pane width, saves the project and clears it. Returns
        /// false only when the user picks Cancel; with no project it just turns off auto refresh
        /// and returns true.
        /// </summary>
        private bool ProjectClose()
        {
            if (project != null)
            {
                //which test plans are open?
                project.OpenFiles.Clear();
                // OpenFiles is rebuilt from scratch: test plan IDs are added here and editor file
                // names after the plans are closed, so the saved list has plans first, then
                // scripts.
                int openfilecount = 0;
                foreach (System.Windows.Forms.Form child in MdiChildren)
                {
                    if (child.GetType() == typeof(frmTestPlan))
                    {
                        project.OpenFiles.Add(((frmTestPlan)child).testPlanID);
                        openfilecount++;
                    }
                }

                //close all projects if asked
                if (openfilecount > 0)
                {
                    DialogResult saveconfirm = MessageBox.Show(this
                        , "There are " + openfilecount.ToString() + " Test Plans currently open and possibly being edited.  Closing the project will mean that any changes are lost.  Save changes to test plans?"
                        , "Close Project", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                    // Cancel returns before anything is closed; No closes the plans without saving
                    // them, and Yes saves each one before closing it.
                    if (saveconfirm == DialogResult.Cancel)
                        return false;

                    foreach (System.Windows.Forms.Form child in MdiChildren)
                    {
                        if (child.GetType() == typeof(frmTestPlan))
                        {
                            if (saveconfirm == System.Windows.Forms.DialogResult.Yes)
                                ((frmTestPlan)child).SaveChanges();
                            child.Close();
                        }
                    }
                }

                // Editors stay open here; only their file names are recorded so openProject can
                // reopen them.
                foreach (System.Windows.Forms.Form child in MdiChildren)
                {
                    if (child.GetType() == typeof(frmGherkinEditor))
                    {
                        project.OpenFiles.Add(((frmGherkinEditor)child).fileName);
                    }
                }


                //Store the size of the tab that contains the treeview
                project.paneSize = tabProject.Width;

                // The project is saved before the reference is cleared, and it is also added to
                // the recent-projects list.
                project.Save();
                pickle.config.addRecentProject(project);
                project = null;
            }
            EnableAutoRefreshProjectStructure = false;
            return true;
        }

        private void mnuFileProjectClose_Click(object sender, EventArgs e)
        {
            ProjectClose();
            UpdateView();
        }

        /// <summary>
        /// Closing the project tab closes the project instead; setting Cancel keeps the tab page
        /// itself.
        /// </summary>
        private void tpProject_Closing(object sender, Syncfusion.Windows.Forms.Tools.TabPageAdvClosingEventArgs args)
        {
            ProjectClose();
            UpdateView();

            args.Cancel = true;
        }

        /// <summary>
        /// Loads the project at path, builds the tree view, points the file watcher at the folder
        /// and turns auto refresh back on before reopening the files recorded by ProjectClose.
        /// </summary>
        private void openProject(string path)
        {
            // openProject closes the current project first, so its open files and layout are saved
            // before they are replaced. Cancel on the save prompt keeps the current project.
            if (!ProjectClose()) return;

            project = new pickleProject(path);
            project.Load();
            project.ReBuildTreeview(tvProject, this);
            fswProject.Path = path;

            EnableAutoRefreshProjectStructure = true;


            //reload open files
            foreach (string f in project.OpenFiles)
            {
                // Entries starting with "$testplan|" are test plan IDs written by ProjectClose and
                // reopen as plan windows, shown and laid out before LoadPlan runs. Other entries
                // are file paths, reopened only if the file still exists, so a deleted file is
                // skipped without a message.
                if (f.StartsWith("$testplan|"))
                {
                    // re-open test plan
                    frmTestPlan f2 = new frmTestPlan();
                    f2.testPlanID = f;
                    f2.MdiParent = this;
                    f2.Show();
                    UpdateView();
                    f2.LoadPlan();
                    updateWindowList();
                }
                else if (System.IO.File.Exists(f))
                {
                    openFile(f);
                }
            }

            //Set the left hand pane back to the size it was when saved
            if (project.paneSize < (this.Width - 200))
            {
                // The saved width is restored only when it leaves more than 200 pixels of the
                // form; e.g. with a form 1000 wide, 700 is restored but 850 keeps the current
                // width.
                tabProject.Width = project.paneSize;
            }


            updateProjectType();
            UpdateView();
            UpdateProjectDisplay();

            // Node 0 is the tree's top node, which is expanded together with everything below it.
            tvProject.Nodes[0].ExpandAll();
        }

        /// <summary>
        /// Shows the badges for the project's frameworks; the Selenium badge also appears for
        /// pickle-only projects, and all badges are hidden when no project is open.
        /// </summary>
        private void updateProjectType()
        {
            if (project == null)
            {
                pbBehat.Visible = pbMink.Visible = pbSelenium.Visible = pbSewinium.Visible = pbPickle.Visible = false;
                return;
            }

            pbBehat.Visible = project.isBehat;
            pbMink.Visible = project.isMink;

            pbPickle.Visible = project.isPickleOnly;

            pbSelenium.Visible = project.isSelenium || project.isPickleOnly;
            pbSewinium.Visible = project.isSeWinium;
        }

        private void mnuFileProjectRecent_Click(object sender, EventArgs e)
        {
            // Recent-project menu items carry the project folder in Tag.
            openProject((string)((ToolStripMenuItem)sender).Tag);
        }

        /// <summary>
        /// The user picks a file in the project folder, and its directory becomes both the project
        /// path and currPath; a path that is too long, whether raised by the dialog or while
        /// opening, is reported in a message instead of thrown.
        /// </summary>
        private void mnuFileProjectOpen_Click(object sender, EventArgs e)
        {
            ofdProject.InitialDirectory = currPath;

            try
            {
                if (ofdProject.ShowDialog(this) == DialogResult.OK)
                {
                    string folder = System.IO.Path.GetDirectoryName(ofdProject.FileName);
                    currPath = folder;
                    openProject(folder);
                    pickle.config.addRecentProject(project);
                }
            }
            catch (PathTooLongException)
            {
                MessageBox.Show(this, "The path & filename selected is too long.  Please select another path.", "File Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// When the main window is activated, an active Gherkin editor is asked to run
        /// checkForFileChange; with no active child there is nothing to do.
        /// </summary>
        private void frmPickle_Activated(object sender, EventArgs e)
        {
            if (ActiveMdiChild == null)
            {
                return;
            }

            if (ActiveMdiChild.GetType() == typeof(frmGherkinEditor))
            {
                frmGherkinEditor ge = (frmGherkinEditor)ActiveMdiChild;
                ge.checkForFileChange();
            }
        }

        private void tvProject_NodeMouseClick(object sender, Syncfusion.Windows.Forms.Tools.TreeViewAdvMouseClickEventArgs e)
        {


        }

        private void OpenSelectedNode()
        {
            OpenSelectedNode(false);
        }
        
        /// <summary>
        /// Acts only when exactly one tree node is selected. The root and the test plans group node
        /// do nothing; a folder does nothing unless overRide is true, which opens it in Explorer
        /// and ignores any failure; a test plan opens in a plan window, and any other node is
        /// opened as a file by its full path. Double-click and the file context menu pass false,
        /// the folder context menu passes true.
        /// </summary>
        private void OpenSelectedNode(bool overRide)
        {
            if(tvProject.SelectedNodes.Count != 1)
            {
                return;
            }

            pickleProjectItem ppi = (pickleProjectItem)tvProject.SelectedNode.TagObject;
            if (ppi.type == NodeType.root)
            {
                return;
            }

            if (ppi.type == NodeType.testPlans)
            {
                return;
            }

            if (ppi.type == NodeType.folder)
            {
                //Override to launch the folder in explorer
                if (overRide)
                {
                    try
                    {
                        System.Diagnostics.Process.Start("explorer.exe", ppi.fullPath);
                    }
                    catch(Exception)
                    {
                        
                    }
                }
                return;
            }

            if (ppi.type == NodeType.testPlan)
            {
                OpenTestPlan(ppi);
                return;
            }

            openFile(ppi.fullPath);
        }

        private void tvProject_DoubleClick(object sender, EventArgs e)
        {
            OpenSelectedNode();
        }

        private void ctxmnuFileOpen_Click(object sender, EventArgs e)
        {
            OpenSelectedNode();
        }

        private void ctxmnuFolderOpen_Click(object sender, EventArgs e)
        {
            OpenSelectedNode(true);
        }

        private void tvProject_Click(object sender, EventArgs e)
        {
            
        }

        private void tvProject_MouseUp(object sender, MouseEventArgs me)
        {
            
        }

        /// <summary>
        /// Keeps open editors pointing at the right files after a rename. For a folder, only
        /// editors under it change, and matching OldPath followed by a separator means folder
        /// proj\b does not catch proj\bc\x. For a file, only the exact path changes and the tab
        /// text becomes the new file name; a folder rename leaves file names, and so titles, as
        /// they were.
        /// </summary>
        private  void UpdateOpenDocsforRename(string OldPath, string newPath, bool folderrenamed)
        {
            foreach (System.Windows.Forms.Form child in MdiChildren)
            {
                if (child.GetType() == typeof(frmGherkinEditor))
                {
                    frmGherkinEditor ge = (frmGherkinEditor)child;
                    if(folderrenamed)  //if folder - change the part of the path for only those items under it
                    {
                        if (ge.fileName.StartsWith(OldPath + "\\") || ge.fileName.StartsWith(OldPath + "/"))
                        {
                            ge.fileName = ge.fileName.Replace(OldPath, newPath);
                        }
                    }
                    else //only change the exact match
                    {
                        if (ge.fileName == OldPath)
                        {
                            ge.fileName = newPath;
                            ge.Text = System.IO.Path.GetFileName(newPath);
                        }
                    }                    
                }
            }
        }
    }
}
