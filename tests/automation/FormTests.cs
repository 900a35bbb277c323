/*
 * Tests the driver picker and the Selenium check form. Each test runs on an STA thread through
 * TestSite.RunOnSta and registers a TestSite.WhenShown handler before the blocking call
 * (SelectWebDriver or ShowDialog), because that call returns only once the form closes. The
 * handler then works the form from inside its own message loop: it finds controls by name, picks
 * or checks an item, presses OK and copies what the form shows into locals. Those locals are
 * asserted after RunOnSta returns.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using pickle.automation;
using Syncfusion.Windows.Forms.HTMLUI;
using Xunit;

namespace pickle.Tests.automation
{
    public class FormTests
    {
        [Fact]
        public void SelectWebDriverListsTheDriversFoundAndReturnsThePickedOne()
        {
            using (var site = new TestSite())
            {
                var current = new driverUtils.automDriver();
                driverUtils.automDriver picked = null;
                int listed = 0;
                TestSite.RunOnSta(() =>
                {
                    TestSite.WhenShown<Form>(f =>
                    {
                        var list = (ListView)f.Controls.Find("lstBrowsers", true)[0];
                        // The driver folder holds two links, chromedriver.exe and chromedriver,
                        // yet the dialog is expected to list a single entry.
                        listed = list.Items.Count;
                        list.Items[0].Selected = true;
                        ((Button)f.Controls.Find("cmdOK", true)[0]).PerformClick();
                    });
                    // This call blocks while the dialog is shown, and it returns only after the
                    // idle handler above has selected the first item and pressed OK.
                    picked = driverUtils.SelectWebDriver(current, site.DriverFolder, null);
                });
                Assert.Equal(1, listed);
                Assert.NotSame(current, picked);
                Assert.Equal(SeleniumTarget.chrome, picked.DriverType);
                // Picking a driver must also store it as driverUtils.lastSelectedDriver, and as
                // the same instance, not a copy.
                Assert.Same(picked, driverUtils.lastSelectedDriver);
            }
        }

        /// <summary>
        /// TestSite answers missing.html with a 404, so the same checks are expected to log Failed
        /// where index.html gives Passed.
        /// </summary>
        [Theory]
        [InlineData("index.html", "Page Content Valid[Passed]", "Testing Selenium[Passed]")]
        [InlineData("missing.html", "Page Content Valid[Failed]", "Testing Selenium[Failed]")]
        public void SeleniumCheckListsTheDriversAndShowsTheLogOfItsChecks(string page, string content, string selenium)
        {
            using (var site = new TestSite())
            {
                string listed = null, step = null, log = null;
                bool logEnd = false;
                TestSite.RunOnSta(() =>
                {
                    var frm = new frmSeleniumCheck() { DriverPath = site.DriverFolder, TestPageURL = site.Url + page };
                    TestSite.WhenShown<frmSeleniumCheck>(f =>
                    {
                        var list = (ListView)f.Controls.Find("lstBrowsers", true)[0];
                        listed = list.Items[0].Text;
                        list.Items[0].Checked = true;
                        ((Button)f.Controls.Find("cmdOK", true)[0]).PerformClick();
                        // Read right after PerformClick, so the test relies on the checks having
                        // finished, and the form having moved to its third step, before the click
                        // returns.
                        step = f.Controls.Find("lblInstr", true)[0].Text;
                        logEnd = ((HTMLUIControl)f.Controls.Find("htmlCons", true)[0]).Document.GetElementByUserId("DocEnd") != null;
                        // The log is a private field read by reflection. If it is renamed,
                        // GetField returns null and the next line throws, so this test must follow
                        // any rename.
                        object entries = typeof(frmSeleniumCheck).GetField("log", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                        log = (string)entries.GetType().GetProperty("Text").GetValue(entries);
                        f.Close();
                    });
                    frm.ShowDialog();
                });
                Assert.Equal("Chrome", listed);
                Assert.Equal("Step 3 - Review Results.", step);
                Assert.True(logEnd);
                Assert.Contains("Checks Completed.", log);
                Assert.Contains(content, log);
                Assert.Contains(selenium, log);
            }
        }

        [Fact]
        public void SeleniumCheckWithNoDriversKeepsStartDisabled()
        {
            // Starts true, so the assertion passes only if the handler ran and read a disabled
            // button.
            bool start = true;
            TestSite.RunOnSta(() =>
            {
                // Even with a driver folder that does not exist, the list is expected to hold a
                // first item. Checking that item must leave cmdOK disabled.
                var frm = new frmSeleniumCheck() { DriverPath = Path.Combine(Path.GetTempPath(), "no-such-driver-folder") };
                TestSite.WhenShown<frmSeleniumCheck>(f =>
                {
                    ((ListView)f.Controls.Find("lstBrowsers", true)[0]).Items[0].Checked = true;
                    start = f.Controls.Find("cmdOK", true)[0].Enabled;
                    f.Close();
                });
                frm.ShowDialog();
            });
            Assert.False(start);
        }
    }
}
