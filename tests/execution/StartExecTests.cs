/*
 * Drives the start window that ExecuteWithConfig opens before a run. The test reads the detected
 * driver, the tag list, the generated notes and the fail-quietly box, and exports the script as
 * xlsx and csv through the save dialog. It then unticks one tag, edits the notes and starts a
 * manual run answered by a feedback handler. The second test points at a folder with no driver and
 * still runs manually.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using pickle.core;
using pickle.Tests.automation;
using Xunit;

namespace pickle.Tests.execution
{
    public class StartExecTests
    {
        /// <summary>
        /// Two scenarios of manual steps, each with its own tag, so a single tag controls which one
        /// runs.
        /// </summary>
        const string Feature =
@"Feature: Post office
  @counter
  Scenario: Sell a stamp
    Given the clerk sells a stamp

  @parcel
  Scenario: Weigh a parcel
    Given the clerk weighs the parcel
";

        /// <summary>
        /// Saves through the "Export Script" file dialog.
        /// </summary>
        static void Export(Form start, string file)
        {
            // Answers the save dialog by typing the path into its editable name box and pressing
            // Save.
            using (Ui.Answer(f => f.Text == "Export Script", f =>
            {
                // The exact type check and the DropDown style single out the file-name box among
                // the dialog's combo boxes.
                Ui.All(f).OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = file;
                Ui.All(f).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            }))
            {
                // button1 opens the "Export Script" dialog.
                Ui.Click(start, "button1");
            }
        }

        [Fact]
        public void TheStartWindowShowsTheRunSettingsExportsTheScriptAndStartsTheRun()
        {
            string dir = Ui.TempDir();
            testCycle tc = Ui.Compile(dir, "post.feature", Feature);
            status result = status.failed;
            string driver = null, notes = null;
            string[] tags = null;
            bool failQuietly = false;
            int asked = 0;

            using (var site = new TestSite())
            {
                Ui.Run(() =>
                {
                    using (Ui.Answer(f => f.GetType().Name == "frmStartExec", f =>
                    {
                        driver = Ui.Find<Button>(f, "cmdSelectSelenium").Text;
                        var list = Ui.Find<CheckedListBox>(f, "lstTags");
                        tags = list.Items.Cast<object>().Select(i => i.ToString()).ToArray();
                        notes = Ui.Find<TextBox>(f, "txtNotes").Text;
                        failQuietly = Ui.Find<CheckBox>(f, "chkFailQ").Checked;
                        Export(f, Path.Combine(dir, "blank.xlsx"));
                        Export(f, Path.Combine(dir, "blank.csv"));
                        // Only the @counter scenario runs.
                        list.SetItemChecked(2, false);
                        Ui.Find<TextBox>(f, "txtNotes").Text = "Stamps only today";
                        Ui.Click(f, "cmdManual");
                    }))
                    using (Ui.Answer(f => f.GetType().Name == "frmExecuteFeedback", f => { asked++; Ui.Click(f, "cmdPassed"); }))
                    {
                        // The driver folder here is the test site's, which the start window
                        // reports as Chrome.
                        result = excute.ExecuteWithConfig(null, tc, dir, site.DriverFolder);
                    }
                });
            }

            Assert.Equal("Chrome", driver);
            Assert.Equal(new[] { "No-Tags", "@counter", "@parcel" }, tags);
            // The generated notes name the scenarios, including the one about to be unticked.
            Assert.Contains("Weigh a parcel", notes);
            Assert.True(failQuietly);
            Assert.True(new FileInfo(Path.Combine(dir, "blank.xlsx")).Length > 0);
            Assert.Contains("Sell a stamp", File.ReadAllText(Path.Combine(dir, "blank.csv")));
            Assert.Equal(status.sucess, result);
            // Only the @counter scenario asks for an answer.
            Assert.Equal(1, asked);
            Assert.Equal(testStatus.Passed, tc.testCases[0].status);
            Assert.True(tc.testCases[1].Ignore);
            // Typing turned Auto Generate off, so the run keeps the tester's notes.
            Assert.Equal("Stamps only today", tc.userNotes);
        }

        [Fact]
        public void WithNoDriverFoundAManualScriptStillRuns()
        {
            string dir = Ui.TempDir();
            testCycle tc = Ui.Compile(dir, "post.feature", Feature);
            status result = status.failed;
            string driver = null;

            Ui.Run(() =>
            {
                using (Ui.Answer(f => f.GetType().Name == "frmStartExec", f => { driver = Ui.Find<Button>(f, "cmdSelectSelenium").Text; Ui.Click(f, "cmdManual"); }))
                using (Ui.Answer(f => f.GetType().Name == "frmExecuteFeedback", f => Ui.Click(f, "cmdPassed")))
                {
                    // The folder holds only the feature file, so the start window reports no
                    // driver.
                    result = excute.ExecuteWithConfig(null, tc, dir, dir);
                }
            });

            Assert.Equal("None", driver);
            Assert.Equal(status.sucess, result);
            Assert.Equal(testStatus.Passed, tc.status);
        }
    }
}
