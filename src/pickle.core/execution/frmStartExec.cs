/*
 * A pre-run dialog for one test cycle: it sets the cycle's name and notes, filters scenarios by
 * tag, picks a browser driver and sets run options. initForm must be called before the form is
 * shown, because every handler reads testcycle. initForm loads the drivers found under DriverPath,
 * copies the cycle's config into the checkboxes and fills the tag list. Each tag change rebuilds
 * testcycle.Filter and calls ApplyFilter, whose count enables Execute. The option checkboxes write
 * straight into testcycle.config as soon as they change.
 */
using pickle.automation;
using pickle.core.tools;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace pickle.core.execution
{
    internal partial class frmStartExec : Form
    {
        /// <summary>
        /// Drivers found under DriverPath by initForm; an empty list disables the browser button.
        /// </summary>
        List<driverUtils.automDriver> seleniumDrivers;
        public testCycle testcycle;
        /// <summary>
        /// True while the notes box holds generated text; cleared when the user types in it or
        /// unticks Auto Generate.
        /// </summary>
        bool autoGenNotes = true;
        /// <summary>
        /// Marks text assignments made by code so txtNotes_TextChanged does not treat them as user
        /// edits. It starts true so that filling the box in initForm keeps Auto Generate ticked,
        /// and initForm clears it near its end.
        /// </summary>
        bool writingNote = true;

        public frmStartExec()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Read by initForm and the driver picker, so a caller that changes it must do so before
        /// calling initForm.
        /// </summary>
        public string DriverPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        public string DefaultPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        public void initForm(testCycle pTC)
        {
            // Set first: the Checked assignments below raise handlers that write into
            // testcycle.config.
            testcycle = pTC;

            // The option controls are disabled but still show the config values loaded below.
            if (pTC.config.AllowEditConfigInUI == false)
            {
                this.chkFailQ.Enabled = false;
                this.chkStopOnFail.Enabled = false;
                this.chkCFSP.Enabled = false;
                this.cmdSelectSelenium.Enabled = false;
                this.pbSelenium.Enabled = false;
                this.chkForceScript.Enabled = false;
                this.chkMaxBrow.Enabled = false;
                this.chkDebug.Enabled = false;
            }

            // get items for selenium
            seleniumDrivers = automation.driverUtils.GetAvailableDrivers(DriverPath);
            if (seleniumDrivers.Count == 0)
            {
                cmdSelectSelenium.Text = "None";
                cmdSelectSelenium.Enabled = false;
            }
            else
            {
                // Looks up the configured target; when nothing matches, the code falls back to the
                // driver chosen last.
                var driver = automation.driverUtils.GetDriverFromTarget(pTC.config.SeleniumTarget, pTC.config.SeleniumCustomDriverName, DriverPath);
                if (driver != null)
                {
                    // we found the given driver
                    cmdSelectSelenium.Text = driver.name;
                    testcycle.driver = driver;
                    pbSelenium.Image = testcycle.driver.Icon;
                    // Kept as the fallback for later dialogs whose configured driver is not found.
                    automation.driverUtils.lastSelectedDriver = driver;
                }
                else
                {
                    // we did not find the given driver, we fall back to the last selected one
                    cmdSelectSelenium.Text = automation.driverUtils.lastSelectedDriver.name;
                    testcycle.driver = automation.driverUtils.lastSelectedDriver;
                    pbSelenium.Image = testcycle.driver.Icon;
                }
            }

            // sync configs
            chkFailQ.Checked = testcycle.config.FailQuietly;
            chkStopOnFail.Checked = testcycle.config.StopOnFail;
            chkCFSP.Checked = testcycle.config.BypassIFrameSecurity;
            chkForceScript.Checked = testcycle.config.forceScriptLoad;
            chkDebug.Checked = testcycle.config.debug;
            chkMaxBrow.Checked = testcycle.config.maximiseBrowser;

            // sync interface
            ErrHelper.source = pTC.Source;
            txtTestCycle.Text = testcycle.text;
            txtNotes.Text = testcycle.userNotes;

            // With no tags the list is disabled, and AutoGenNote then lists every case.
            if (pTC.tags.Count() == 0)
            {
                lstTags.Enabled = false;
            }
            else
            {
                lstTags.Items.Clear();
                testcycle.CaseCount = pTC.testCases.Count();
                // "No-Tags" stands for untagged cases. Every entry starts checked, so at first all
                // cases are selected.
                lstTags.Items.Add("No-Tags", CheckState.Checked);
                foreach (string t in pTC.tags)
                {
                    lstTags.Items.Add(t, CheckState.Checked);
                }
            }
            writingNote = false;
            // Show Instructions can only be used when the cycle holds instructions.
            cbPrompts.Enabled = testcycle.HasPickleInstructions;
            // Computes the first count and sets whether Execute is enabled.
            UpdateTagsSelected();
        }

        private void frmStartExec_Load(object sender, EventArgs e)
        {
        }

        private void txtNotes_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void writeNote(string note)
        {
            writingNote = true;
            txtNotes.Text = note;
            writingNote = false;
        }

        /// <summary>
        /// Any edit not made through writeNote counts as manual and unticks Auto Generate, and that
        /// handler then clears autoGenNotes.
        /// </summary>
        private void txtNotes_TextChanged(object sender, EventArgs e)
        {
            if (writingNote == false)
            {
                this.cbAutoGenNote.Checked = false;
            }
        }

        /// <summary>
        /// Re-ticking regenerates the note at once and replaces any text the user wrote.
        /// </summary>
        private void cbAutoGenNote_CheckedChanged(object sender, EventArgs e)
        {            
            if (cbAutoGenNote.Checked)
            {
                autoGenNotes = true;
                AutoGenNote();
            }
            else
            {
                autoGenNotes = false;
            }
        }

        /// <summary>
        /// Lists the cases matched by the checked tags.
        /// </summary>
        void AutoGenNote()
        {
            string note = "Executing the following scenarios:\r\n";
            foreach (var t in testcycle.testCases)
            {
                bool include = false;
                foreach (var x in lstTags.CheckedItems)
                {
                    string tag = x.ToString();
                    // A trailing space on both sides matches whole tags at the end of a word: with
                    // tags "@smoke @ui", the tag "@ui" matches ("@smoke @ui " holds "@ui "), while
                    // "@u" does not.
                    if ((t.tags + " ").Contains(tag + " ")) { include = true; }
                    if (t.tags == "" && tag == "No-Tags") { include = true; }
                }
                if (include || lstTags.Enabled == false) { note += "    - " + t.text + "\r\n"; }
            }
            writeNote(note);
        }

        /// <summary>
        /// This button's DialogResult is OK, so the form closes after this handler unless it sets
        /// DialogResult to None.
        /// </summary>
        private void cmdManual_Click(object sender, EventArgs e)
        {
            tools.utils.track("Execute");
            testcycle.text = txtTestCycle.Text;

            testcycle.Filter = "";
            foreach (object fil in lstTags.CheckedItems)
            {
                testcycle.Filter += fil.ToString() + " ";
            }
            // The warning appears only when the filter mentions "@javascript" in any case and the
            // browser button is disabled, that is, when no drivers were found or config forbids
            // editing.
            if (testcycle.Filter.ToLower().Contains("@javascript") && this.cmdSelectSelenium.Enabled == false) { 
                if (MessageBox.Show(this, "You have test cases demanding JavaScript but no browser has been selected. Continue?","Automation Error",MessageBoxButtons.OKCancel,MessageBoxIcon.Warning) == DialogResult.Cancel)
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            // The filter is applied again so that the cycle matches the boxes checked at the
            // moment Execute is pressed. It lists the scenarios in userNotes; notes the user wrote
            // take their place.
            testcycle.ApplyFilter();
            // While auto-generation is on, userNotes keeps the text set by ApplyFilter.
            if (!autoGenNotes) { testcycle.userNotes = txtNotes.Text; }
        }

        void UpdateTagsSelected()
        {

            testcycle.Filter = "";
            foreach (object fil in lstTags.CheckedItems)
            {
                testcycle.Filter += fil.ToString() + " ";
            }
            int selected = testcycle.ApplyFilter();
        
            if (autoGenNotes) { writeNote(testcycle.userNotes); }

            // For example, "(3 of 10 test case(s) selected)". Execute is disabled when the count
            // is zero.
            lblSelected.Text = "(" + selected.ToString() + " of " + testcycle.testCases.Count().ToString() + " test case(s) selected)";
            this.cmdManual.Enabled = selected > 0;
        }

        /// <summary>
        /// The default folder and file name are set only before the first export, so later dialogs
        /// open where the last one ended.
        /// </summary>
        bool firstSave = true;
        private void button1_Click(object sender, EventArgs e)
        {
            if (firstSave == true)
            {
                sfdExport.InitialDirectory = DefaultPath;
                sfdExport.FileName = "NewScript.xlsx";
            }
            // Don't reset the location for the dialog every time
            firstSave = false;

            if (sfdExport.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    // If the file already exists, delete it.
                    if (File.Exists(Path.GetFullPath(sfdExport.FileName)))
                    {
                        File.Delete(Path.GetFullPath(sfdExport.FileName));
                    }

                    testcycle.ExportAsSheets(sfdExport.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "Could not save script.\r\n\r\n" + ex.Message, "Export Script Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void cbPrompts_CheckedChanged(object sender, EventArgs e)
        {
            testcycle.ShowPickleInstructions = cbPrompts.Checked;
        }

        /// <summary>
        /// Runs on mouse-up and key-up, after the check state has changed; SelectedIndexChanged
        /// does nothing.
        /// </summary>
        private void lstTags_MouseUp(object sender, MouseEventArgs e)
        {
            UpdateTagsSelected();
        }

        private void lstTags_KeyUp(object sender, KeyEventArgs e)
        {
            UpdateTagsSelected();
        }

        private void lstTags_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void CmdSelectSelenium_Click(object sender, EventArgs e)
        {
            // The picker receives the current driver, the driver folder and this form as owner,
            // and the button shows the returned driver's name and icon.
            testcycle.driver = driverUtils.SelectWebDriver(testcycle.driver,DriverPath, this);

            cmdSelectSelenium.Text = testcycle.driver.name;
            pbSelenium.Image = testcycle.driver.Icon;
        }

        private void PbSelenium_Click(object sender, EventArgs e)
        {
            // The icon acts as the button only while the button is enabled.
            if (cmdSelectSelenium.Enabled) { CmdSelectSelenium_Click(sender, e); }
        }

        private void ChkFailQ_CheckedChanged(object sender, EventArgs e)
        {
            // This handler and the option handlers below write the checkbox state into the cycle's
            // config.
            testcycle.config.FailQuietly = chkFailQ.Checked;
        }

        private void ChkStopOnFail_CheckedChanged(object sender, EventArgs e)
        {
            testcycle.config.StopOnFail = chkStopOnFail.Checked;
        }

        private void ChkCFSP_CheckedChanged(object sender, EventArgs e)
        {
            testcycle.config.BypassIFrameSecurity = chkCFSP.Checked;
        }

        private void ChkForceScript_CheckedChanged(object sender, EventArgs e)
        {
            testcycle.config.forceScriptLoad = chkForceScript.Checked;
        }

        private void Label6_Click(object sender, EventArgs e)
        {

        }

        private void ChkDebug_CheckedChanged(object sender, EventArgs e)
        {
            testcycle.config.debug = chkDebug.Checked;
        }

        private void ChkMaxBrow_CheckedChanged(object sender, EventArgs e)
        {
            testcycle.config.maximiseBrowser = chkMaxBrow.Checked;
        }
    }
}
