using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using pickle.automation;
using System.Diagnostics;
using pickle.customisation;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Drawing;
using System.IO;
using pickle.scite;
using System.Drawing.Text;
using ScintillaNET;
using pickle.scite.Sample;
using System.Drawing.Drawing2D;
using pickle.core.tools;

namespace pickle.core.execution
{
    internal partial class frmExecute : Form
    {
        public Screen targetScreen;
        public testCycle cycle;
        /// <summary>
        /// caseIndex is -1 until the first case starts. currCase counts only the scenarios actually
        /// run, for the caption. stepIndex is zero-based within the current case.
        /// </summary>
        private int caseIndex = -1, currCase = 0, stepIndex = 0;
        public pickle.scite.sciteGherkinStyles colorScheme;
        private Color clrSkipBack, clrFailBack, clrdisabledBack = Color.DarkGray;
        private CucumberLexer cLexer = new CucumberLexer("Given When And Then But", "");
        public bool dockTop = true;
        private pickle.automation.WebDriver autom;
        private int stepListHeight;
        public frmExecute()
        {
            InitializeComponent();
            // Keep the designer colours so updateButtons can restore them after greying the
            // buttons out.
            clrSkipBack = cmdSkipped.BackColor;
            clrFailBack = cmdFailed.BackColor;
        }
        public void UpdateTestPlan(string text)
        {
            if (!lblTestPlanMsg.Visible)
            {
                lblTestPlanMsg.Visible = true;
                // The form grows by the banner's height. When docked at the bottom it must be
                // re-docked, or its lower edge would run off the screen.
                Height += lblTestPlanMsg.Height;
                if (!dockTop) dockWindow();
            }
            // The leading spaces keep the text clear of the image drawn at the label's left edge.
            lblTestPlanMsg.Text = "         " + text;  
        }
        private void NextCase()
        {
            ErrHelper.source = cycle.rawScript;
            #region Complete current test (if applicable)
            if (caseIndex > -1)    // If -1 we are starting a new cycle
            {
                #region Update Cleanup and diags from automation
                if (autom != null)
                {
                    // Each browser case gets its own WebDriver (created below), so the previous
                    // one is quit before the next case begins.
                    autom.Quit();
                    autom = null;
                }
                #endregion

                #region Update the current case based on status of its steps
                bool caseExists = true;
                // An index past the end throws rather than returning null; both outcomes count as
                // a missing case.
                try
                {
                    if (cycle.testCases[caseIndex] == null)
                    {
                        caseExists = false;
                    }
                }
                catch (Exception)
                {
                    caseExists = false;
                }
                if (caseExists)
                {
                    int failCt = 0;
                    int passCt = 0;
                    int skipCt = 0;
                    int notExecCt = 0;
                    int warn = 0;

                    foreach (pickle.testStep item in cycle.testCases[caseIndex].testSteps)
                    {
                        cycle.testCases[caseIndex].EndedAt = DateTime.Now;
                        if (item.status == testStatus.Failed)
                        {
                            failCt++;
                        }

                        if (item.status == testStatus.Passed)
                        {
                            passCt++;
                        }

                        if (item.status == testStatus.Skipped)
                        {
                            skipCt++;
                        }

                        if (item.status == testStatus.NotExecuted)
                        {
                            notExecCt++;
                        }
                        if (item.status == testStatus.PassedWithIssues)
                        {
                            warn++;
                        }
                    }
                    // Any failed step fails the case. Otherwise it passes, even if every step was
                    // skipped or not executed. For example, 3 passed and 2 skipped gives Passed.
                    // Each case adds exactly one to cycle.Passed or cycle.Failed.
                    if (failCt > 0)
                    {
                        cycle.testCases[caseIndex].status = testStatus.Failed;
                        cycle.Failed++;
                    }
                    else
                    {
                        cycle.testCases[caseIndex].status = testStatus.Passed;
                        cycle.Passed++;
                    }
                    cycle.testCases[caseIndex].Passed = passCt;
                    cycle.testCases[caseIndex].Failed = failCt;
                    cycle.testCases[caseIndex].Skipped = skipCt;
                    cycle.testCases[caseIndex].Warning = warn;
                    cycle.testCases[caseIndex].NotExec = notExecCt;
                }
                else
                {
                    ErrHelper.ShowError(this, new Exception("Test case could not be updated during execution. Trying to update case no. " + caseIndex + " but does not exist anymore. Case Count = " + cycle.testCases.Count()));
                    // Pushing caseIndex past the end means the search loop below never runs and
                    // the lookup after it throws, so the cycle is closed.
                    caseIndex = cycle.testCases.Count()+1;
                }
                #endregion
            }
            else
            {
                // Only the first call, with caseIndex still -1, stamps the cycle start.
                cycle.StartedAt = DateTime.Now;
            }
            #endregion
            #region Move to next Case
            // Scenario-scoped statements must not leak into the next case. Cycle-scoped ones are
            // kept.
            CustomGherkinStatements.ClearStatementsByType(GherkinStatementScope.scenario);
            bool hasMoreCases = false;
            // Take the first later case that is not ignored and has at least one step. Cases
            // passed over are flagged Ignore so they stay out of the run.
            for (int i = caseIndex + 1; i < cycle.testCases.Count(); i++)
            {
                if ((!cycle.testCases[i].Ignore) && cycle.testCases[i].testSteps.Count >= 1)
                {
                    cycle.testCases[i].StartedAt = DateTime.Now;
                    cycle.testCases[i].testSteps[0].StartedAt = DateTime.Now;
                    caseIndex = i;
                    currCase++;
                    stepIndex = 0;
                    hasMoreCases = true;
                    #region Check for seleniun automation
                    if (cycle.testCases[i].needsbrowserAutomation)
                    {
                        #region Begin selenium
                        autom = new pickle.automation.WebDriver(cycle.driver, cycle.driverLocation, "",cycle.config.SeleniumWaitTimoutSeconds, cycle.config.BypassIFrameSecurity, cycle.config.maximiseBrowser);

                        autom.forceLoadScript = cycle.config.forceScriptLoad;
                                //add JS file used by scenarios if present
                                string defScript = Path.GetDirectoryName(Path.GetFullPath(cycle.Source)) + "\\js\\features.js";
                                if (File.Exists(defScript))
                                {
                                    //read
                                    try
                                    {
                                        string js = File.ReadAllText(defScript);
                                        autom.DefaultScript = js;
                                        //process statement file with this scope (only nee to load one script to take care of all)
                                    CustomGherkinStatements.parseStatementsfromJSScript(js, GherkinStatementScope.cycle);
                                }
                                    catch (Exception ex)
                                    {
                                        //ignore
                                    }
                                }
                                
                        #endregion
                    }
                    #endregion
                    // Forces i past the end to leave the loop once a case is chosen.
                    i = cycle.testCases.Count() + 1;
                }
                else
                {
                    cycle.testCases[i].Ignore = true;
                }
            }
            #region Abandon all hope, end of test cycle
            // If no case was found, caseIndex still points at the finished case, and hasMoreCases
            // stays false. In an empty cycle caseIndex is still -1 and the lookup throws, which
            // also ends the cycle.
            try
            {
                if (cycle.testCases[caseIndex] == null)
                {
                    hasMoreCases = false;
                }
            }
            catch (Exception)
            {
                hasMoreCases = false;
            }
            if (!hasMoreCases)
            {
                cycle.EndedAt = DateTime.Now;
                //Determine if this is a pass or fail cycle
                if (cycle.Failed > 0)
                {
                    // The cycle fails if any case failed.
                    cycle.status = testStatus.Failed;
                }
                else
                {
                    cycle.status = testStatus.Passed;
                }
                //process any scenario catch-all steps
                cycle.PostProcess();
                // OK tells the caller the cycle completed. Cancel (from cmdClose) means the
                // results are discarded.
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            #endregion
            #endregion
            #region If here, we go on
            {
                #region Reset output
                // The list is rebuilt for every case. Tag holds the zero-based step index used by
                // the step editor. Image 6 marks a step not yet reached.
                lvSteps.Items.Clear();
                //add steps
                int i = 1;
                foreach (testStep step in cycle.testCases[caseIndex].testSteps)
                {
                    ListViewItem itm = new ListViewItem();
                    itm.Text = i.ToString() + ". " + step.text;
                    itm.SubItems.Add("");
                    itm.ImageIndex = 6;
                    itm.Tag = (i - 1);
                    lvSteps.Items.Add(itm);
                    i++;
                }
                #endregion
                #region Update predefined and dynamic variables
                //predefined variables persist through the entire cycle, so we need to refresh it (with dynamics overwriting preds on conflict)
                cycle.dynamicData.UpdateWith(cycle.testCases[caseIndex].preDefinedData);
                //update simple replacements
                string drvstr = "None";
                if (cycle.driver != null) drvstr = cycle.driver.DriverType.ToString();
                // Only the current step's text is substituted. Each later step is substituted in
                // nextStep when it becomes current, so the list keeps the raw text.
                cycle.testCases[caseIndex].testSteps[stepIndex].text = cycle.dynamicData.RefactorStep(cycle.testCases[caseIndex].testSteps[stepIndex].text, Path.GetDirectoryName(Path.GetFullPath(cycle.Source)), drvstr);
                #endregion
                #region Update Display
                // The display must be refreshed before special statements run, so the tester sees
                // the step while automation works on it.
                UpdateDisplay();
                #region Reset Input
                resetInput();
                #endregion
                #endregion

                #region Process special statements
                ProcessSpecialStatements();
                #endregion
            }
            #endregion
        }
        private void UpdateDisplay()
        {
            lblCaption.Text = "Pickle - Executing Scenario " + currCase.ToString() + " of " + cycle.CaseCount.ToString() + " : " + cycle.testCases[caseIndex].text;
            sciStep.ReadOnly = false;
            sciStep.Text = cycle.testCases[caseIndex].testSteps[stepIndex].text;
            // The whole step is styled explicitly each time the text is replaced.
            cLexer.Style(sciStep, 0, sciStep.Text.Length, true);
            lblStep.Text = (stepIndex + 1).ToString() + "/" + cycle.testCases[caseIndex].testSteps.Count().ToString(); 
            // Left read-only so the tester cannot change the step text here.
            sciStep.ReadOnly = true;
                
            //list view
            lvSteps.Items[stepIndex].SubItems[1].Text = "Executing...";
            // Image 5 marks the step being executed.
            lvSteps.Items[stepIndex].ImageIndex = 5;
            lvSteps.Items[stepIndex].EnsureVisible();

            //parameters
            if (cycle.testCases[caseIndex].testSteps[stepIndex].resources.Count == 0)
            {
                cmdParams.Visible = false;
            }
            else
            {
                cmdParams.Visible = true;
                mnuParameters.Items.Clear();
                //process each resource
                foreach (testStepResource trs in cycle.testCases[caseIndex].testSteps[stepIndex].resources)
                {
                    ToolStripMenuItem m = new ToolStripMenuItem();
                    //may need refactoring
                    m.Text = cycle.dynamicData.RefactorStep(trs.resource, Path.GetDirectoryName(Path.GetFullPath(cycle.Source)), "");
                    // Images: Number→1, URL→0, Text→2, anything else→3.
                    m.Image = imlMenu.Images[trs.type == testStepResourceType.Number ? 1 : trs.type == testStepResourceType.URL ? 0 : trs.type == testStepResourceType.Text ? 2 : 3];

                    // URLs get a submenu to launch or copy. Every other resource is copied when
                    // clicked.
                    if (trs.type == testStepResourceType.URL)
                    {
                        ToolStripMenuItem lnch = new ToolStripMenuItem();
                        lnch.Text = "Launch...";
                        lnch.Image = imlMenu.Images[3];
                        // Tag carries the substituted value, which the click handlers read back.
                        lnch.Tag = cycle.dynamicData.RefactorStep(trs.resource, Path.GetDirectoryName(Path.GetFullPath(cycle.Source)), "");
                        lnch.Click += MnuL_LaunchURLClick;
                        m.DropDownItems.Add(lnch);

                        ToolStripMenuItem crp = new ToolStripMenuItem();
                        crp.Text = "Copy";
                        crp.Image = imlMenu.Images[4];
                        crp.Click += Mnu_CopyClick;
                        crp.Tag = cycle.dynamicData.RefactorStep(trs.resource, Path.GetDirectoryName(Path.GetFullPath(cycle.Source)), "");
                        m.DropDownItems.Add(crp);
                    }
                    else
                    {
                        m.Tag = cycle.dynamicData.RefactorStep(trs.resource, Path.GetDirectoryName(Path.GetFullPath(cycle.Source)), "");
                        m.Click += Mnu_CopyClick;
                    }
                    mnuParameters.Items.Add(m);
                }
            }
            showInstructions();

            #region update step editor
            refreshStepEditor();
            #endregion
        }
        private void MnuL_LaunchURLClick(object sender, EventArgs e)
        {
            try
            {
                // Opens through the shell. Any failure to launch is ignored.
                Process.Start((string)((ToolStripMenuItem)sender).Tag);
            }
            catch (Exception)
            {
            }
        }
        private void Mnu_CopyClick(object sender, EventArgs e)
        {
            // Clipboard.SetText rejects null or empty text, so Tag must hold a non-empty string.
            Clipboard.SetText((string)((ToolStripMenuItem)sender).Tag);
        }
        private void resetInput()
        {
            // Clearing the comment also disables Skipped and Failed through updateButtons.
            txtComment.Text = "";
            updateButtons();
        }
        private void nextStep()
        {
            try
            {
                cycle.testCases[caseIndex].testSteps[stepIndex].EndedAt = DateTime.Now;
                // After the last step, NextCase tallies this case and moves on.
                if (cycle.testCases[caseIndex].testSteps.Count() > (stepIndex + 1))
                {
                    stepIndex++;
                    cycle.testCases[caseIndex].testSteps[stepIndex].StartedAt = DateTime.Now;

                    //update variables and simple replacements
                    string drvstr = "None";
                    if (cycle.driver != null) drvstr = cycle.driver.DriverType.ToString();
                    cycle.testCases[caseIndex].testSteps[stepIndex].text = cycle.dynamicData.RefactorStep(cycle.testCases[caseIndex].testSteps[stepIndex].text, Path.GetDirectoryName(Path.GetFullPath(cycle.Source)), drvstr);
                    
                    //update display
                    UpdateDisplay();

                    //reset input
                    resetInput();

                    //process any special statements
                    ProcessSpecialStatements();
                }
                else
                {
                    NextCase();
                }
            }
            catch (Exception ex)
            {
                // The message reports case:step. Execution then moves to the next case instead of
                // stalling on this one.
                ex = new Exception("Could not move to the next step during execution. Step no. " + caseIndex.ToString() + ":" + stepIndex.ToString() + " but failed. Case Count = " + cycle.testCases.Count().ToString() + ", Step Count = " + cycle.testCases[caseIndex].testSteps.Count().ToString());
                frmError f = new frmError();
                f.setError(ex);
                f.ShowDialog(this);
                NextCase();
            }
        }
        private void ProcessSpecialStatements()
        {
            //Disable input while the statement is processed (fail/skip stay enabled as a way out of a hung step)
            cmdEditNote.Enabled = false;
            txtComment.Enabled = false;
            cmdPassed.Enabled = false;
            // Lets the disabled state paint before CheckStatement, which may take a while.
            Application.DoEvents();
            GherkinStatementResult result = CustomGherkinStatements.CheckStatement(cycle.testCases[caseIndex].testSteps[stepIndex].text, cycle.dynamicData,this, cycle.testCases[caseIndex].method,autom);
            Show();
            cmdEditNote.Enabled = true;
            txtComment.Enabled = true;
            cmdPassed.Enabled = true;
            if (result.matched)
            {
                // None means the statement matched but the tester records the result. Only
                // automated runs set the status here.
                if (result.ExecuteVia != ExecutionMethod.None)
                {
                    Show();
                    if (!result.success)
                    {
                        // UpdateStep advances to the next step and calls ProcessSpecialStatements
                        // again, so consecutive automated steps chain recursively.
                        UpdateStep(testStatus.Failed, result.message, result.ExecuteVia);
                    }
                    else
                    {
                        UpdateStep(testStatus.Passed, result.message, result.ExecuteVia);
                    }
                }
            }

        }
        private void showInstructions()
        {
            // Shown only when the step has instructions and the cycle option is on. Lines are
            // joined with CRLF.
            if ((cycle.testCases[caseIndex].testSteps[stepIndex].instruction.Count>0) && (cycle.ShowPickleInstructions))
            {
                Application.DoEvents();
                frmExecuteInstructions f = new frmExecuteInstructions();
                string instructions = "";
                foreach (string s in cycle.testCases[caseIndex].testSteps[stepIndex].instruction)
                {
                    if (instructions != "")
                    {
                        instructions += "\r\n";
                    }
                    instructions += s;
                }
                Enabled = false;
                f.Init(cycle.testCases[caseIndex].testSteps[stepIndex].text, instructions);
                f.ShowDialog(this);
                Enabled = true;
            }
        }
        private void dockWindow()
        {
            //ensure a selected target
            if (!System.Windows.Forms.Screen.AllScreens.Contains(targetScreen))
            {
                targetScreen = System.Windows.Forms.Screen.PrimaryScreen;
            }

            //assign w/location and 
            this.Location = targetScreen.WorkingArea.Location;
            this.Width = targetScreen.Bounds.Width;
            this.Top = targetScreen.Bounds.Left;
            if (dockTop)
            {
                this.Top = targetScreen.Bounds.Top;
            }
            else
            {
                // Bottom docking depends on the current Height, so every height change must be
                // followed by dockWindow.
                this.Top = targetScreen.Bounds.Bottom - this.Height;
            }
            if (lvSteps.Columns.Count > 1)
            {
                // The step column takes the remaining width: 190 px plus the toolbar are reserved.
                // For example, on a 1920 px screen with a 24 px toolbar, 1920 - 214 = 1706.
                lvSteps.Columns[0].Width = this.Width - (190 + tbrSteps.Width);
            }
        }
        #region General Form control Events

        private void cmdClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Cancel test execution and discard results?", "Cancel Cycle", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void cmdDocBottom_Click(object sender, EventArgs e)
        {
            dockTop = false;
            dockWindow();
            this.Focus();
        }
        private void cmdDockTop_Click(object sender, EventArgs e)
        {
            dockTop = true;
            dockWindow();
            this.Focus();
        }
        private void frmExecute_Load(object sender, EventArgs e)
        {
            //get rid of list view for display
            stepListHeight = pnlExpanded.Height;
            pnlExpanded.Visible = false;
            Height -= stepListHeight;
            //color
            pickle.scite.Gherkin.initScite(EditorType.gherkin, sciStep, colorScheme);
            pickle.scite.Gherkin.sciteSetColorScheme(EditorType.gherkin, sciStep, sciteGherkinStyles.ExecuteTest);
            //dock
            dockWindow();
            // Starts the first case. If no case is runnable, the form closes at once with OK.
            NextCase();  //starts things off
        }
        private void frmExecute_Activated(object sender, EventArgs e)
        {
            // Re-docks on every activation so the window snaps back into place.
            dockWindow();
        }
        private void frmExecute_MaximizedBoundsChanged(object sender, EventArgs e)
        {
            dockWindow();
        }
        #endregion

        private void sciStep_StyleNeeded(object sender, StyleNeededEventArgs e)
        {
        }

        #region status management
        private void UpdateStep(testStatus status, string comments,ExecutionMethod method)
        {
            cycle.testCases[caseIndex].testSteps[stepIndex].status = status;
            cycle.testCases[caseIndex].testSteps[stepIndex].userNotes = comments;
            cycle.testCases[caseIndex].testSteps[stepIndex].method = method;
            this.lvSteps.Items[stepIndex].ForeColor = testCycleUtils.ColorFromStatus(status);
            // Relies on the testStatus values lining up with the imgNodes order (0 pass, 1 error,
            // 2 skip, 3 not run, 4 warning).
            this.lvSteps.Items[stepIndex].ImageIndex = (int)status;
            this.lvSteps.Items[stepIndex].ToolTipText = comments;
            lvSteps.Items[stepIndex].SubItems[1].Text = testCycleUtils.TextFromStatus(status);
            
            if (status == testStatus.Failed)
            {
                // FailQuietly with StopOnFail ends the case. FailQuietly alone carries on to the
                // next step. Otherwise the tester is asked.
                if (cycle.config.FailQuietly)
                {
                    if (cycle.config.StopOnFail)
                    {
                        this.NextCase();
                        return;
                    }
                }
                else
                {
                    //offer choice to keep going with current test
                    if (MessageBox.Show(this, "The test step has failed.  Fail the entire scenario?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                    {
                        // NextCase tallies the case as Failed because of this step. Its remaining
                        // steps stay NotExecuted.
                        this.NextCase();
                        return;
                    }
                }
            }
            nextStep();
        }
        private void cmdPassed_Click(object sender, EventArgs e)
        {
            UpdateStep(testStatus.Passed, txtComment.Text,ExecutionMethod.Manual);
        }
        private void cmdSkipped_Click(object sender, EventArgs e)
        {
            UpdateStep(testStatus.Skipped, txtComment.Text, ExecutionMethod.Manual);
        }

        private void cmdFailed_Click(object sender, EventArgs e)
        {
            UpdateStep(testStatus.Failed, txtComment.Text, ExecutionMethod.Manual);
        }
        #endregion

        private void txtComment_TextChanged(object sender, EventArgs e)
        {
            updateButtons();
        }
        private void updateButtons()
        {
            // Skipping or failing needs a comment. Passing does not.
            cmdSkipped.Enabled = (txtComment.Text.Length >0);
            cmdFailed.Enabled = (txtComment.Text.Length > 0);
            if (txtComment.Text.Length > 0)
            {
                cmdFailed.BackColor = clrFailBack;
                cmdSkipped.BackColor = clrSkipBack;
            }
            else
            {
                cmdFailed.BackColor = clrdisabledBack;
                cmdSkipped.BackColor = clrdisabledBack;
            }

        }

        private void gradientPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        //user selects pencil
        private void cmdEditNote_Click(object sender, EventArgs e)
        {
            frmEditComments f = new frmEditComments();
            f.text = txtComment.Text;
            f.step = sciStep.Text;
            f.InitEditor(Left + txtComment.Left, Top + txtComment.Top,!dockTop);
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                txtComment.Text = f.text;
                // NotExecuted from the editor keeps the note without recording a status.
                if (f.status != testStatus.NotExecuted)
                {
                    UpdateStep(f.status, f.text, ExecutionMethod.Manual);//update step status
                }
            }
        }

        //Show Parameters menu
        private void cmdParams_Click(object sender, EventArgs e)
        {
            if (dockTop)
            {
                // The menu opens below the button when docked at the top, and above it when docked
                // at the bottom, so it stays on screen.
                mnuParameters.Show(cmdParams, 0, cmdParams.Bottom);
            }
            else
            {
                mnuParameters.Show(cmdParams, 0, 0-mnuParameters.Height);
            }
        }
        private void cmdViewSteps_Click(object sender, EventArgs e)
        {
            if (pnlExpanded.Visible)
            {
                pnlExpanded.Visible = false;
                Height -= stepListHeight;
            }
            else
            {
                pnlExpanded.Visible = true;
                Height += stepListHeight;
            }
            // Re-docked only at the bottom, because a top-docked window can grow downward in
            // place.
            if (!dockTop)
            {
                dockWindow();
            }
        }

        private void lvSteps_SelectedIndexChanged(object sender, EventArgs e)
        {
            refreshStepEditor();
        }
        private void refreshStepEditor()
        {
            if (lvSteps.SelectedItems.Count==1)
            {
                //already passed?
                if (((int)lvSteps.SelectedItems[0].Tag + 1) > stepIndex)
                {
                    // Only steps before the current one can be edited. For example, with stepIndex
                    // 3, steps 0 to 2 are editable.
                    cmdEditStep.Enabled = mnuEditStep.Enabled = false;
                    return;
                }
                cmdEditStep.Enabled = mnuEditStep.Enabled = true;
            }
            else
            {
                cmdEditStep.Enabled = mnuEditStep.Enabled = false;
            }
        }

        private void cmdEditStep_Click(object sender, EventArgs e)
        {
            if (lvSteps.SelectedItems.Count != 1) return;
            // Tag is the zero-based step index set when the list was built.
            int s = (int)lvSteps.SelectedItems[0].Tag;
            //not in this plane of existence
            if ((s + 1) > stepIndex) return;
            frmEditComments f = new frmEditComments();
            f.text = cycle.testCases[caseIndex].testSteps[s].userNotes;
            f.step = cycle.testCases[caseIndex].testSteps[s].text;
            f.status = cycle.testCases[caseIndex].testSteps[s].status;
            f.InitEditor(Left + txtComment.Left, Top + txtComment.Top, !dockTop);
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                //update screen
                txtComment.Text = f.text;
                //update model
                cycle.testCases[caseIndex].testSteps[s].userNotes = f.text;
                cycle.testCases[caseIndex].testSteps[s].text = f.step;
                cycle.testCases[caseIndex].testSteps[s].status = f.status;
                //update list
                lvSteps.Items[s].ImageIndex = (int)f.status;
                lvSteps.Items[s].ForeColor = testCycleUtils.ColorFromStatus(f.status);
                lvSteps.Items[s].SubItems[1].Text = testCycleUtils.TextFromStatus(f.status);
            }
        }

        //opens editor
        private void lvSteps_DoubleClick(object sender, EventArgs e)
        {
            cmdEditStep_Click(sender, e);
        }

        private void mnuEditStep_Click(object sender, EventArgs e)
        {
            cmdEditStep_Click(sender, e);
        }

        private void cmdEditStep_MouseHover(object sender, EventArgs e)
        {
        }
    }
}
