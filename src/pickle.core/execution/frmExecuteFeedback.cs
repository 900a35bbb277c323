/*
 * Shows one step of a manual test run and records the tester's verdict for it in execPlan. On load
 * the form builds the step list, styles the current step's text and builds a menu of that step's
 * resources. Passed, Skipped and Failed, or a status picked in the comment editor, each call
 * execPlan.UpdateStep and close the form, so one form handles one step. Skipped and Failed stay
 * disabled until a comment is typed. Steps already reached can be reopened and edited from the
 * expandable list, and the borderless window is moved by dragging its caption bar.
 */
using System;
using System.Drawing;
using System.Linq;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using System.Windows.Forms;
using ScintillaNET;
using pickle.scite;
using System.Threading;
 

namespace pickle.core.execution
{
    internal partial class frmExecuteFeedback : Form
    {
        /// <summary>
        /// Both colorScheme and execPlan are read in frmExecute_Load, so the caller must assign
        /// them before the form is shown.
        /// </summary>
        public sciteGherkinStyles colorScheme;
        public executePlan execPlan;
        /// <summary>
        /// Colours set in the designer, captured so updateButtons can restore them after graying
        /// the buttons out.
        /// </summary>
        private Color clrFailBack;
        private Color clrSkipBack;
        /// <summary>
        /// Height of the step list panel as laid out in the designer; added to or taken from the
        /// form height when the list is shown or hidden.
        /// </summary>
        private int stepListHeight;

        public frmExecuteFeedback()
        {
            InitializeComponent();
            // Read here, before Load runs updateButtons and overwrites the colours with gray.
            clrSkipBack = cmdSkipped.BackColor;
            clrFailBack = cmdFailed.BackColor;
        }

        /// <summary>
        /// Set while the left button is down on the caption bar.
        /// </summary>
        private bool moveWin = false; // form can be moved by holding down left mouse button.
        /// <summary>
        /// Mouse position inside the caption bar when the drag began.
        /// </summary>
        private Point lastLocation; // form can be moved by holding down left mouse button.

        /// <summary>
        /// Fills the caption, step editor and step counter from execPlan, marks the current step as
        /// executing in the list and rebuilds the resource menu.
        /// </summary>
        private void UpdateDisplay()
        {
            lblCaption.Text = "Pickle -  " + execPlan.CurrentCase.ToString() + " of " + execPlan.CaseCount.ToString() + " : " + execPlan.testcase.text;

            // The editor is read-only, so the flag is lifted while its text is replaced and
            // styled, then set again.
            sciStep.ReadOnly = false;
            sciStep.Text = execPlan.teststep.text;
            cLexer.Style(sciStep, 0, sciStep.Text.Length, true);
            sciStep.ReadOnly = true;
            lblStep.Text = execPlan.CurrentStep + "/" + execPlan.testcase.testSteps.Count();

            // CurrentStep is 1-based and list items are 0-based, so step 3 updates item 2; image 5
            // is the arrow in imgNodes. The list must already be filled by LoadStepList.
            lvSteps.Items[execPlan.CurrentStep-1].SubItems[1].Text = "Executing...";
            lvSteps.Items[execPlan.CurrentStep-1].ImageIndex = 5;
            lvSteps.Items[execPlan.CurrentStep-1].EnsureVisible();
            // With no resources the {...} button is hidden; otherwise the menu is cleared and
            // rebuilt for this step.
            if (execPlan.teststep.resources.Count == 0)
            {
                cmdParams.Visible = false;
            }
            else
            {
                cmdParams.Visible = true;
                mnuParameters.Items.Clear();
                foreach (var r in execPlan.teststep.resources)
                {
                    var mnuResource = new ToolStripMenuItem();
                    // Resource text is passed through RefactorStep, with the directory of the test
                    // cycle's source file as the base path.
                    mnuResource.Text = execPlan.testcycle.dynamicData.RefactorStep(r.resource, System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(execPlan.testcycle.Source)), "");
                    // Number uses image 1, URL uses image 0, Text uses image 2 and any other
                    // type uses image 3, following the key order of imlMenu.
                    mnuResource.Image = imlMenu.Images[r.type == testStepResourceType.Number ? 1 : (r.type == testStepResourceType.URL ? 0 : (r.type == testStepResourceType.Text ? 2 : 3))];

                    // URL gets a submenu with Launch and Copy. Every other type copies its
                    // value when the item itself is clicked.
                    if (r.type == testStepResourceType.URL)
                    {
                        //url - open or copy
                        ToolStripMenuItem mnuL = new ToolStripMenuItem();
                        mnuL.Text = "Launch...";
                        mnuL.Image = imlMenu.Images[3];
                        // Tag holds the resolved value that the click handler launches or copies.
                        mnuL.Tag = execPlan.testcycle.dynamicData.RefactorStep(r.resource, System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(execPlan.testcycle.Source)), "");
                        mnuL.Click += new EventHandler(MnuL_LaunchURLClick);


                        mnuResource.DropDownItems.Add(mnuL);

                        var mnu = new ToolStripMenuItem();
                        mnu.Text = "Copy";
                        mnu.Image = imlMenu.Images[4];
                        mnu.Click += new EventHandler(Mnu_CopyClick);
                        mnu.Tag = execPlan.testcycle.dynamicData.RefactorStep(r.resource, System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(execPlan.testcycle.Source)), "");
                        mnuResource.DropDownItems.Add(mnu);
                    }
                    else
                    {
                        mnuResource.Tag = execPlan.testcycle.dynamicData.RefactorStep(r.resource, System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(execPlan.testcycle.Source)), "");
                        mnuResource.Click += new EventHandler(Mnu_CopyClick);
                    }

                    mnuParameters.Items.Add(mnuResource);
                }
            }
        }

        /// <summary>
        /// Opens the item's Tag value with the shell; any failure is shown as a warning rather than
        /// thrown.
        /// </summary>
        private void MnuL_LaunchURLClick(object sender, EventArgs e)
        {
            try
            {
                // Tag is read back as a string, as every resource menu item is given one in
                // UpdateDisplay.
                System.Diagnostics.Process.Start((string)((ToolStripMenuItem)sender).Tag);
            } catch (Exception ex)
            {
                MessageBox.Show(this, "Could not launch " + ((ToolStripMenuItem)sender).Tag + ".\r\n\r\n" + ex.Message, "Launch Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void Mnu_CopyClick(object sender, EventArgs e)
        {
            ThreadSafeCopy((string)((ToolStripMenuItem)sender).Tag);
        }

        /// <summary>
        /// The clipboard API must be called from a single-threaded apartment thread, so the copy
        /// runs on a new STA thread that this method waits on.
        /// </summary>
        private  void ThreadSafeCopy(string clipText)
        {

            try
            {
                Exception threadEx = null;

                Thread staThread = new Thread(
                    delegate ()
                    {
                        try
                        {
                            Clipboard.SetText(clipText);
                        }
                        catch (Exception ex)
                        {
                            // Captured so it can be rethrown on the calling thread and shown in
                            // the warning below.
                            threadEx = ex;
                        }
                    });
                staThread.SetApartmentState(ApartmentState.STA);
                staThread.Start();
                // Join blocks until the copy finishes, so threadEx is final when checked.
                staThread.Join();
                if (threadEx != null) throw threadEx;
            } catch (Exception ex)
            {
                MessageBox.Show(this, "Could not copy to the clipboard.\r\n\r\n" + ex.Message, "Copy Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Steps run in order: measure the list, hide it if asked, set up the editor, fill the
        /// list, then UpdateDisplay, which indexes list items.
        /// </summary>
        private void frmExecute_Load(object sender, EventArgs e)
        {
            

            // Read before the panel is hidden, while it still has its designer height.
            stepListHeight = pnlExpanded.Height;
            pnlExpanded.Visible = showExpanded;
            // A collapsed list gives its height back, e.g. a form 267 high with a 143-high list
            // becomes 124.
            if (!showExpanded) this.Height = this.Height - stepListHeight;

            pickle.scite.Gherkin.initScite(EditorType.gherkin, sciStep, colorScheme);
            pickle.scite.Gherkin.sciteSetColorScheme(EditorType.gherkin, sciStep, sciteGherkinStyles.ExecuteTest);

            LoadStepList();
            UpdateDisplay();
            updateButtons();
            this.Activate();
        }

        /// <summary>
        /// Must be set before Load to start with the step list collapsed.
        /// </summary>
        public bool showExpanded = true;
        private pickle.scite.CucumberLexer cLexer = new pickle.scite.CucumberLexer("Given When And Then But", "");

        private void sciStep_StyleNeeded(object sender, StyleNeededEventArgs e)
        {
        }


        private void cmdPassed_Click(object sender, EventArgs e)
        {
            // Records the verdict with the current comment; the form then closes, one verdict per
            // form.
            execPlan.UpdateStep(testStatus.Passed, this.txtComment.Text, ExecutionMethod.Manual);
            this.Close();
        }

        private void cmdSkipped_Click(object sender, EventArgs e)
        {
            execPlan.UpdateStep(testStatus.Skipped, this.txtComment.Text,ExecutionMethod.Manual);
            this.Close();
        }

        private void cmdFailed_Click(object sender, EventArgs e)
        {
            execPlan.UpdateStep(testStatus.Failed, this.txtComment.Text, ExecutionMethod.Manual);
            this.Close();
        }

        private void txtComment_TextChanged(object sender, EventArgs e)
        {
           this.updateButtons();
        }

        private Color clrdisabledBack = Color.DarkGray;

        /// <summary>
        /// Skipped and Failed need a comment: both are enabled only when the comment box has text,
        /// and drawn gray when empty.
        /// </summary>
        private void updateButtons()
        {
            cmdSkipped.Enabled = this.txtComment.Text.Length > 0;
            cmdFailed.Enabled = this.txtComment.Text.Length > 0;
            if (txtComment.Text.Length> 0)
            {
                cmdFailed.BackColor = clrFailBack;
                cmdSkipped.BackColor = clrSkipBack;
            } else
            {
                cmdFailed.BackColor = clrdisabledBack;
                cmdSkipped.BackColor = clrdisabledBack;
            }

        }

        /// <summary>
        /// Opens the larger comment editor at the comment box's screen position. On OK its text
        /// returns to the comment box, and if it also carries a status other than NotExecuted, that
        /// status is recorded and this form closes.
        /// </summary>
        private void cmdEditNote_Click(object sender, EventArgs e)
        {
            frmEditComments frm = new frmEditComments();
            frm.text = this.txtComment.Text;
            frm.step = this.sciStep.Text;
            frm.InitEditor(this.Left+this.txtComment.Left,this.Top+this.txtComment.Top,false);
            if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                txtComment.Text = frm.text;
                if (frm.status != testStatus.NotExecuted)
                {
                    execPlan.UpdateStep(frm.status, frm.text, ExecutionMethod.Manual);
                    this.Close();
                }
            }
            frm.Dispose();
        }

        private void cmdParams_Click(object sender, EventArgs e)
        {
            mnuParameters.Show(cmdParams, 0, cmdParams.Bottom);
        }

        /// <summary>
        /// Toggles the step list and grows or shrinks the form by the measured list height so the
        /// other panels keep their size.
        /// </summary>
        private void cmdViewSteps_Click(object sender, EventArgs e)
        {
            if (pnlExpanded.Visible)
            {
                pnlExpanded.Visible = false;
                this.Height = this.Height - stepListHeight;
            } else
            {
                pnlExpanded.Visible = true;
                this.Height = this.Height + stepListHeight;
            }
        }

        private void lvSteps_SelectedIndexChanged(object sender, EventArgs e)
        {
            refreshStepEditor();
        }

        /// <summary>
        /// Enables the edit commands only for a single selected step whose 1-based number is at
        /// most CurrentStep; with CurrentStep 3, steps 1 to 3 qualify.
        /// </summary>
        private void refreshStepEditor()
        {
            if (lvSteps.SelectedItems.Count != 1)
            {
                cmdEditStep.Enabled =
                mnuEditStep.Enabled = false;

                return;
            }
            // Tag holds the 0-based step index set in LoadStepList.
            var s = (int)(lvSteps.SelectedItems[0].Tag) + 1;
            if (s > execPlan.CurrentStep)
            {
                cmdEditStep.Enabled =
                mnuEditStep.Enabled = false;
            } else
            {
                cmdEditStep.Enabled =
                mnuEditStep.Enabled = true;
            }
        }

        /// <summary>
        /// Edits notes, text and status of a step before the current one, then writes the changes
        /// back to the test case and the list row.
        /// </summary>
        private void cmdEditStep_Click(object sender, EventArgs e)
        {
            //get step from current columns
            if (lvSteps.SelectedItems.Count != 1) return;
            var s = (int)(lvSteps.SelectedItems[0].Tag);
            // Tag is 0-based, so with CurrentStep 3 only tags 0 and 1, steps 1 and 2, pass this
            // check.
            if (s+1 > execPlan.CurrentStep-1) return;

            //open step
            var frm = new frmEditComments();
            frm.text = execPlan.testcase.testSteps[s].userNotes;
            frm.step = execPlan.testcase.testSteps[s].text;
            frm.status = execPlan.testcase.testSteps[s].status;
            frm.InitEditor(this.Left + txtComment.Left, this.Top + txtComment.Top, false);

            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                //save to test cycle
                execPlan.testcase.testSteps[s].userNotes = frm.text;
                execPlan.testcase.testSteps[s].text = frm.step;
                execPlan.testcase.testSteps[s].status = frm.status;

                //save to step list UI
                lvSteps.Items[s].ImageIndex = (int)(frm.status);
                lvSteps.Items[s].ForeColor = testCycleUtils.ColorFromStatus(frm.status);
                lvSteps.Items[s].SubItems[1].Text = testCycleUtils.TextFromStatus(frm.status);
            }
            frm.Dispose();
        }

        /// <summary>
        /// Builds one row per step of the test case, numbered from 1, with its stored status as
        /// icon, colour and status text.
        /// </summary>
        private void LoadStepList()
        {
            lvSteps.Items.Clear();
            int i = 1;
            foreach (testStep t in execPlan.testcase.testSteps)
            {
                ListViewItem li = new ListViewItem();
                li.Text = i + ". " + t.text;
                li.SubItems.Add("");
                li.ImageIndex = 6; //question icon
                // The 0-based index is stored so handlers can find the step after selection.
                li.Tag = i - 1;
                li.ImageIndex = (int)t.status;
                li.ForeColor = testCycleUtils.ColorFromStatus(t.status);
                li.SubItems[1].Text = testCycleUtils.TextFromStatus(t.status);


                lvSteps.Items.Add(li);
                i++;
            }

        }

        /// <summary>
        /// Double-click and the context menu both run the same edit path, with the same checks.
        /// </summary>
        private void lvSteps_DoubleClick(object sender, EventArgs e)
        {
            cmdEditStep_Click(sender, e);
        }

        private void mnuEditStep_Click(object sender, EventArgs e)
        {
            //same as edit step
            cmdEditStep_Click(sender, e);
        }

        private void cmdEditStep_MouseHover(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The caption bar stands in for a title bar on this borderless form.
        /// </summary>
        private void GradientPanel1_MouseDown(object sender, MouseEventArgs e)
        {
            moveWin = true;
            lastLocation = e.Location;
        }

        private void GradientPanel1_MouseUp(object sender, MouseEventArgs e)
        {
            moveWin = false;
        }

        private void GradientPanel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (moveWin)
            {
                // The form moves by the mouse's offset from where it was pressed: pressed at
                // (10,5) and now at (15,7), the form shifts by (5,2).
                this.Location = new Point((this.Location.X - lastLocation.X) + e.X, (this.Location.Y - lastLocation.Y) + e.Y);

                // Repaints at once so the window follows the drag smoothly.
                this.Update();
            }
        }
    }
}
