/*
 * Runs a three-step check of the Selenium drivers found under DriverPath. Load fills the list,
 * Start runs CheckDrivers synchronously on the UI thread, and the finished console can then be
 * copied. For each checked driver, CheckDrivers detects the driver version and compares it with
 * the installed browser's version. It then launches the driver on its own, reads the port it
 * listens on and probes that port over HTTP, and finally drives a WebDriver session against
 * TestPageURL. Each stage appends entries to the shared log, and UpdateConsole re-renders the
 * whole log into the HTML console. wizMode records the step and gates link clicks.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using OpenQA.Selenium;
using Syncfusion.Windows.Forms.HTMLUI;

namespace pickle.automation {
    public partial class frmSeleniumCheck : Form {

        /// <summary>
        /// Wizard step: 0 while drivers are being selected, 1 while CheckDrivers runs, 2 once
        /// results are shown; HtmlCons_LinkClicked acts only in step 2.
        /// </summary>
        private int wizMode = 0;
        /// <summary>
        /// Holds every entry the check produces; its Html feeds the console and its Text and Html
        /// feed the copy menu.
        /// </summary>
        private SelChecklogEntries log = new SelChecklogEntries();
        /// <summary>
        /// Folder that GetAvailableDrivers searches and WebDriver is given; it has to be set before
        /// the form loads, because Load enumerates it once.
        /// </summary>
        public string DriverPath = "";
        /// <summary>
        /// The page the Selenium check opens and reads; its title must hold "pickle automation unit test".
        /// The TestPageURL setting under pickle's settings key points it elsewhere.
        /// </summary>
        public string TestPageURL = (string)Registry.GetValue("HKEY_CURRENT_USER\\Software\\pelmelia-net\\pickle", "TestPageURL", null) ?? "http://testpages.example/unittest/AutomUnitTest.html";

        public frmSeleniumCheck() {
            InitializeComponent();
        }

        /// <summary>
        /// Lists only drivers whose AutomationType is Selenium, each with its name, version and the
        /// driver object in Tag.
        /// </summary>
        private void FrmSeleniumCheck_Load(object sender, EventArgs e) {

            foreach (driverUtils.automDriver drv in driverUtils.GetAvailableDrivers(DriverPath)) {
                if (drv.AutomationType == AutomationType.Selenium) {
                    // Each icon is appended just before its row is made, so Count - 1 is that
                    // driver's own icon index.
                    imlIcons.Images.Add(drv.Icon);
                    ListViewItem itm = new ListViewItem(drv.name, imlIcons.Images.Count - 1);
                    itm.SubItems.Add(drv.Version);
                    itm.Tag = drv;
                    lstBrowsers.Items.Add(itm);
                }
            }

            // The placeholder row has no Tag and no icon, which LstBrowsers_ItemChecked relies on
            // to keep Start disabled.
            if (lstBrowsers.Items.Count == 0) {
                lstBrowsers.Items.Add(new ListViewItem("No drivers found."));
            }
        }

        private void CmdCancel_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Moves to step 1, hides the driver list behind the scan panel and disables Close until
        /// CheckDrivers re-enables it at its end.
        /// </summary>
        private void CmdOK_Click(object sender, EventArgs e) {

            wizMode = 1;

            cmdOK.Visible=false;
            cmdCancel.Text = "Close";
            cmdCancel.Enabled = false;
            lstBrowsers.Visible = false;
            pnlScan.Visible = true;

            lblInstr.Text = "Step 2 - Checking Driver(s)... ";

            // Runs to completion before this handler returns; the form stays responsive only
            // through the DoEvents calls in UpdateConsole.
            CheckDrivers();
            UpdateConsole();

        }

        /// <summary>
        /// Reloads the full log HTML each time rather than appending, then scrolls to the element
        /// with user id DocEnd so the newest entries stay in view.
        /// </summary>
        private void UpdateConsole() {
            htmlCons.LoadFromString(log.Html);
            htmlCons.ScrollToElement(htmlCons.Document.GetElementByUserId("DocEnd"));
            // Lets the form repaint and handle input between stages, since the checks block the UI
            // thread.
            Application.DoEvents();
        }

        /// <summary>
        /// Walks the checked drivers in list order and gives each an equal share of the 100-point
        /// gauge; any exception inside a driver's checks is caught, that driver's header is marked
        /// as an internal error, and the loop goes on.
        /// </summary>
        private void CheckDrivers() {

            // Integer division before the floor: with 3 drivers, 100 / 3 = 33 points each.
            int driverInc = (int)Math.Floor((float)(100 / lstBrowsers.CheckedItems.Count));
            // One twentieth of a driver's share, again by integer division: 33 / 20 = 1, so stages
            // move the gauge to offset + 2, 5, 7, 10 and 15. With one driver, 100 / 20 = 5 gives
            // 10, 25, 35, 50 and 75; from 6 drivers upward (100 / 6 = 16) the increment is 0 and
            // the gauge moves only between drivers.
            double increment = Math.Floor((float)(driverInc / 20));

            int progressOffset = 0;

            foreach (ListViewItem li in lstBrowsers.CheckedItems) {
                driverUtils.automDriver drv = (driverUtils.automDriver)li.Tag;

                
                // start - Add Driver testing heading.
                log.Add(new SelChecklogEntry() { Text = "", InfoOnly = true });
                log.Add(new SelChecklogEntry() { Text = "------ Driver: " + drv.name + " [" + drv.ExePath + "] ------", InfoOnly=true });
                // Header entry for this driver; it starts out successful and is set to failed by
                // any later step, so it summarises every check below it.
                SelChecklogEntry hdr;
                hdr = new SelChecklogEntry();
                hdr.module = drv.name;
                hdr.Text = "Checking Diver";
                hdr.success = true;
                log.Add(hdr);
                UpdateConsole();


                // Custom drivers skip all checks and are only marked failed further down.
                if (drv.DriverType!=SeleniumTarget.custom) { 

                    try {
                        // subHdr - Check Driver Version
                        SelChecklogEntry subHdr;
                        subHdr = new SelChecklogEntry();
                        subHdr.module = drv.name;
                        subHdr.Text = "Getting Driver Version";
                        subHdr.success = true;
                        log.Add(subHdr);


                        // A known version is logged as is; otherwise the driver is run with
                        // --version and the version is parsed from its output.
                        if (drv.Version != "" && drv.Version != "" && drv.Version != "Unknown") {
                                log.Add(new SelChecklogEntry() { Text = "Version: " + drv.Version, SubItem = true, Busy = false, success = true });
                            } else { 
                                string verString= pickleConsole.Console.GetCommandOutput(Path.GetDirectoryName(drv.ExePath), drv.ExePath, "--version");

                                // Matches three or four dot-separated numbers; the first match is
                                // used, so "ChromeDriver 119.0.6045.105 (...)" yields
                                // 119.0.6045.105.
                                Regex verRegex = new Regex("(\\d+\\.\\d+\\.\\d+(\\.\\d+)?)");
                                MatchCollection mc = verRegex.Matches(verString);
                                if (mc.Count < 1) {
                                    hdr.success = subHdr.success = false;
                                    subHdr.error = "Could not detect version.";
                                    log.Add(new SelChecklogEntry() { Text = "Version: ??", SubItem = true, Busy = false, success = false });
                                } else {
                                    drv.Version = mc[0].Value;
                                    log.Add(new SelChecklogEntry() { Text = "Version: " + drv.Version, SubItem = true, Busy = false, success = true });
                                }
                            }


                        // Browser comparisons run only when a version is known, which includes one
                        // just parsed into drv.Version above.
                        if (drv.Version != "" && drv.Version != "" && drv.Version != "Unknown") {
                        // Chrome and Edge (Chromium) compare major versions taken from the
                        // browser's BLBeacon Version value under the current user.
                        if (drv.DriverType == SeleniumTarget.chrome) {
                            // Registry.GetValue returns the supplied default "" when the value is
                            // absent and null when the key is, and both are read as "", which marks
                            // the browser version as undetectable.
                            string cV = (string)Registry.GetValue("HKEY_CURRENT_USER\\Software\\Google\\Chrome\\BLBeacon", "Version", "") ?? "";
                            if (cV == "") {
                                hdr.success = subHdr.success = false;
                                subHdr.error = "Could not detect chrome version.";
                                log.Add(new SelChecklogEntry() { Text = "Chrome Version: ??", SubItem = true, Busy = false, success = false });
                            } else {
                                log.Add(new SelChecklogEntry() { Text = "Chrome Version: " + cV, SubItem = true, Busy = false, success = true });
                                string[] cVer = cV.Split(new char[] { '.' });
                                string[] dVer = drv.Version.Split(new char[] { '.' });

                                // Compares the first dot-separated parts as integers: browser
                                // 120.0.6099.109 against driver 119.0.6045.105 gives 120 against
                                // 119, a mismatch. A part that is not a number throws, and the
                                // outer catch records it as an internal error.
                                if (cVer.Count() > 1 && dVer.Count() > 1 && System.Convert.ToInt32(cVer[0]) != System.Convert.ToInt32(dVer[0])) {
                                    log.Add(new SelChecklogEntry() {
                                        Text = "Driver Compatibility",
                                        SubItem = true,
                                        Busy = false,
                                        success = false,
                                        error = "Driver and Chrome major version do not match. This may cause issues. <a href='https://sites.google.com/a/chromium.org/chromedriver/downloads'>Latest Driver</a>"
                                    });
                                } else {
                                    log.Add(new SelChecklogEntry() { Text = "Driver Compatibility", SubItem = true, Busy = false, success = true });
                                }
                            }
                        }

                        if (drv.DriverType == SeleniumTarget.edge_chromium) {
                            // A null from a missing key and an empty default from a missing value
                            // both become "".
                            string cV = (string)Registry.GetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Edge\\BLBeacon", "Version", "") ?? "";
                            if (cV == "") {
                                hdr.success = subHdr.success = false;
                                subHdr.error = "Could not detect edge version.";
                                log.Add(new SelChecklogEntry() { Text = "Edge Version: ??", SubItem = true, Busy = false, success = false });
                            } else {
                                log.Add(new SelChecklogEntry() { Text = "Edge Version: " + cV, SubItem = true, Busy = false, success = true });
                                string[] cVer = cV.Split(new char[] { '.' });
                                string[] dVer = drv.Version.Split(new char[] { '.' });

                                // A browser major version below 80 is logged as not Chromium, and
                                // the major-version comparison still runs afterwards.
                                if (System.Convert.ToInt32(cVer[0]) < 80) {
                                    log.Add(new SelChecklogEntry() { Text = "Edge Version is not Chromium", SubItem = true, Busy = false, success= false });
                                }

                                if (cVer.Count() > 1 && dVer.Count() > 1 && System.Convert.ToInt32(cVer[0]) != System.Convert.ToInt32(dVer[0])) {
                                    log.Add(new SelChecklogEntry() {
                                        Text = "Driver Compatibility",
                                        SubItem = true,
                                        Busy = false,
                                        success = false,
                                        error = "Driver and edge major version do not match. This may cause issues. <a href='https://developer.microsoft.com/en-us/microsoft-edge/tools/webdriver/'>Latest Driver</a>"
                                    });
                                } else {
                                    log.Add(new SelChecklogEntry() { Text = "Driver Compatibility", SubItem = true, Busy = false, success = true });
                                }
                            }
                        }

                        if (drv.DriverType == SeleniumTarget.firefox) {
                            // Reads the key's default (unnamed) value as the Firefox version; no
                            // driver comparison follows.
                            string cV = (string)Registry.GetValue("HKEY_CURRENT_USER\\Software\\Mozilla\\Mozilla Firefox", "", "") ?? "";
                            if (cV == "") {
                                hdr.success = subHdr.success = false;
                                subHdr.error = "Could not detect FireFox version.";
                                log.Add(new SelChecklogEntry() { Text = "FireFox Version: ??", SubItem = true, Busy = false, success = false });
                            } else {
                                log.Add(new SelChecklogEntry() { Text = "FireFox Version: " + cV, SubItem = true, Busy = false, success = true });
                                log.Add(new SelChecklogEntry() {
                                    Text = "Driver Compatibility - Cannot Verify - <a href='https://github.com/mozilla/geckodriver/releases'>Latest Driver</a>",
                                    SubItem = true,
                                    Busy = false,
                                    success = true
                                });
                            }
                        }

                        // svcVersion is tried first and the Version value only when it is empty or
                        // missing.
                        if (drv.DriverType == SeleniumTarget.ie) {
                            string cV = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Microsoft\\Internet Explorer", "svcVersion", "") ?? "";
                            if (cV == "") {
                                cV = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Microsoft\\Internet Explorer", "Version", "") ?? "";
                            }
                            if (cV == "") {

                                hdr.success = subHdr.success = false;
                                subHdr.error = "Could not detect IE version.";
                                log.Add(new SelChecklogEntry() { Text = "IE Version: ??", SubItem = true, Busy = false, success = false });
                            } else {
                                log.Add(new SelChecklogEntry() { Text = "IE Version: " + cV, SubItem = true, Busy = false, success = true });
                                log.Add(new SelChecklogEntry() {
                                    Text = "Driver Compatibility - Cannot Verify - <a href='https://github.com/SeleniumHQ/selenium/wiki/InternetExplorerDriver'>Latest Driver</a>",
                                    SubItem = true,
                                    Busy = false,
                                    success = true
                                });
                            }
                        }

                        // The non-Chromium Edge version is read from PowerShell's Get-AppxPackage
                        // output; if no version pattern is found, that raw output is logged as the
                        // error.
                        if (drv.DriverType == SeleniumTarget.edge) {

                                string cV = pickleConsole.Console.GetCommandOutput(Path.GetDirectoryName(drv.ExePath), "powershell.exe", "\"(Get-AppxPackage Microsoft.MicrosoftEdge).Version\"");
                            Regex verRegex = new Regex("(\\d+\\.\\d+\\.\\d+(\\.\\d+)?)");
                            MatchCollection mc = verRegex.Matches(cV);
                            if (mc.Count < 1) {
                                hdr.success = subHdr.success = false;
                                subHdr.error = "Could not detect Edge version.";
                                log.Add(new SelChecklogEntry() { Text = "Edge Version failed.", error=cV, SubItem = true, Busy = false, success = false });
                            } else {
                                log.Add(new SelChecklogEntry() { Text = "Edge Version: " + mc[0].Value, SubItem = true, Busy = false, success = true });
                                log.Add(new SelChecklogEntry() {
                                    Text = "Driver Compatibility - Cannot Verify - <a href='https://developer.microsoft.com/en-us/microsoft-edge/tools/webdriver/'>Latest Driver</a>",
                                    SubItem = true,
                                    Busy = false,
                                    success = true
                                });
                            }
                        }



                        // Progress after the version stage: offset + 2 increments.
                        rgProg.Value = progressOffset + (int)(2 * increment);
                    }


                        // Closes the version sub-header before subHdr is pointed at the next
                        // stage's entry.
                        subHdr.Busy = false;

                        subHdr = new SelChecklogEntry();
                        subHdr.module = drv.name;
                        subHdr.Text = "Testing Standalone";
                        subHdr.success = true;
                        log.Add(subHdr);

                        // Starts the driver in its own console; Firefox's driver gets --log config
                        // appended to its command line.
                        Process p = pickleConsole.Console.OpenStandaloneConsole("Pickle Driver Test", Path.GetDirectoryName(drv.ExePath), drv.ExePath + (drv.DriverType==SeleniumTarget.firefox ? " --log config" : ""), true);

                        // Read connect data.
                        rgProg.Value = progressOffset + (int)(5 * increment);
                        UpdateConsole();

                        string output = "";
                        int port = -1;
                        // Polls the console output up to 39 times, sleeping 500 ms after each
                        // miss, so it waits about 19.5 s at most for a port to appear.
                        for (int x=1;x<40;x++) {
                            // Get output.
                            output = pickleConsole.Console.ConEmuReadConsoleOutputText(p);

                            // Read Port
                            if ((drv.DriverType==SeleniumTarget.firefox) || (drv.DriverType==SeleniumTarget.edge)) {
                                // Firefox and non-Chromium Edge drivers print "Listening on
                                // ...:port"; the other drivers print "port N". Both patterns need
                                // at least three digits, and the first match wins.
                                Regex portRegex = new Regex("Listening\\son.*\\:(\\d\\d\\d+)");
                                MatchCollection mc = portRegex.Matches(output);
                                if (mc.Count>0) {
                                    port = Convert.ToInt32(mc[0].Groups[1].Value);
                                }
                            } else { 
                                Regex portRegex=new Regex("port\\s(\\d\\d\\d+)");
                                MatchCollection mc=portRegex.Matches(output);
                                if (mc.Count>0) {
                                    port=Convert.ToInt32(mc[0].Groups[1].Value);
                                }
                            }

                            // If a port was detected, we should break out of waiting.
                            if (port>-1) break;

                            // Else delay a turn, and try again.
                            Thread.Sleep(500);
                        }

                        // -1 means no port was read, and the HTTP probes below are skipped.
                        if (port==-1) {
                            hdr.success=subHdr.success=false;
                            log.Add(new SelChecklogEntry() { Text = "Detected Port: ??", SubItem = true, Busy = false, success = false });
                        } else {
                            log.Add(new SelChecklogEntry() { Text = "Detected Port: " + port.ToString(), SubItem = true, Busy = false, success = true });
                        }

                        // Check can connect.
                        rgProg.Value = progressOffset + (int)(7 * increment);
                        UpdateConsole();

                        if (port!=-1) {
                            string url="http://localhost:" + port.ToString() + "/";
                            try {
                                // Any response counts as a connection; the downloaded body is
                                // discarded.
                                using (WebClient wc=new WebClient()) {
                                    wc.DownloadString(url);
                                }
                                log.Add(new SelChecklogEntry() { Text = "Connect on localhost", SubItem = true, Busy = false, success = true });

                            } catch (WebException wex) {
                                // A WebException whose response is JSON still shows the driver
                                // answered, so it counts as success; a missing response or another
                                // content type is a failure.
                                if (wex.Response==null || (!wex.Response.ContentType.ToLower().Contains("application/json"))) {
                                    hdr.success=subHdr.success=false;
                                    log.Add(new SelChecklogEntry() { Text = "Connect on localhost", SubItem = true, Busy = false, success = false, error = wex.Message });
                                } else {
                                    log.Add(new SelChecklogEntry() { Text = "Connect on localhost [Json Response]", SubItem = true, Busy = false, success = true });
                                }
                            } catch (Exception ex) {
                                hdr.success=subHdr.success=false;
                                log.Add(new SelChecklogEntry() { Text = "Connect on localhost", SubItem = true, Busy = false, success = false, error = ex.Message });
                            }

                            // So that a blank page load timeout doesn;t cause issues, we test 127.0.0.1 too.
                            url="http://127.0.0.1:" + port.ToString() + "/";
                            try {
                                using (WebClient wc=new WebClient()) {
                                    wc.DownloadString(url);
                                }
                                log.Add(new SelChecklogEntry() { Text = "Connect on 127.0.0.1", SubItem = true, Busy = false, success = true });

                            } catch (WebException wex) {
                                if (wex.Response==null || (!wex.Response.ContentType.ToLower().Contains("application/json"))) {
                                    hdr.success=subHdr.success=false;
                                    log.Add(new SelChecklogEntry() { Text = "Connect on 127.0.0.1", SubItem = true, Busy = false, success = false, error = wex.Message });
                                } else {
                                    log.Add(new SelChecklogEntry() { Text = "Connect on 127.0.0.1 [Json Response]", SubItem = true, Busy = false, success = true });
                                }
                            } catch (Exception ex) {
                                hdr.success=subHdr.success=false;
                                log.Add(new SelChecklogEntry() { Text = "Connect on 127.0.0.1", SubItem = true, Busy = false, success = false, error = ex.Message });
                            }
                        }

                        // The standalone console is closed whether or not a port was found, before
                        // the WebDriver session starts a driver of its own.
                        pickleConsole.Console.ConEmuCloseConsole(p);
                        rgProg.Value = progressOffset + (int)(10 * increment);
                        subHdr.Busy = false;

                        UpdateConsole();


                        // functional check
                        subHdr = new SelChecklogEntry();
                        subHdr.module = drv.name;
                        subHdr.Text = "Testing Selenium";
                        subHdr.success = true;
                        log.Add(subHdr);



                        // Functional check: a WebDriver session built from this driver, DriverPath
                        // and TestPageURL.
                        WebDriver selDrv = new WebDriver(drv, DriverPath, TestPageURL, 20, true, false);
                        if (selDrv.isInit) {
                            log.Add(new SelChecklogEntry() { Text = "Driver Initialised", SubItem = true, Busy = false, success = true });
                        } else {
                            hdr.success = subHdr.success = false;
                            log.Add(new SelChecklogEntry() { Text = "Driver Initialised", SubItem = true, Busy = false, success = false });
                        }

                        rgProg.Value = progressOffset + (int)(15 * increment);
                            UpdateConsole();

                        // Navigation and the source read run even when initialisation failed; each
                        // result is logged as its own entry.
                        automationStatus status = selDrv.NavigateTo(TestPageURL);
                        if (status.success) {
                            log.Add(new SelChecklogEntry() { Text = "Opened Page", SubItem = true, Busy = false, success = true });
                            UpdateConsole();
                        } else {
                            hdr.success = subHdr.success = false;
                            log.Add(new SelChecklogEntry() { Text = "Opened Page", SubItem = true, Busy = false, success = false, error = status.message });
                            UpdateConsole();
                        }

                        status = selDrv.GetSource();
                        if (status.success) {
                            log.Add(new SelChecklogEntry() { Text = "Read Page", SubItem = true, Busy = false, success = true });
                            UpdateConsole();
                            // Lower-casing the source makes the title check case-insensitive.
                            if (status.data.ToLower().Contains("pickle automation unit test")) {
                                log.Add(new SelChecklogEntry() { Text = "Page Content Valid", SubItem = true, Busy = false, success = true });
                                UpdateConsole();
                            } else {
                                hdr.success = subHdr.success = false;
                                log.Add(new SelChecklogEntry() { Text = "Page Content Valid", SubItem = true, Busy = false, success = false });
                                UpdateConsole();
                            }
                        } else {
                            hdr.success = subHdr.success = false;
                            log.Add(new SelChecklogEntry() { Text = "Read Page", SubItem = true, Busy = false, success = false, error = status.message });
                            UpdateConsole();
                        }
                        // Quits the browser session before the next driver is checked.
                        selDrv.Quit();
                        log.Add(new SelChecklogEntry() { Text = "Browser Closed.", SubItem = true, Busy = false, success = true });

                        rgProg.Value = progressOffset + (int)(15 * increment);
                        UpdateConsole();

                        subHdr.Busy = false;

                    } catch (Exception ex) {
                        // The exception text follows "Internal Error." directly, e.g. "Internal
                        // Error.Input string was not in a correct format."
                        hdr.success = false;
                        hdr.error = "Internal Error." + ex.Message;
                    }
                }



                // Custom drivers end up with a failed header carrying this message, since none of
                // their checks ran.
                if (drv.DriverType==SeleniumTarget.custom) {
                    hdr.Busy=false;
                    hdr.success=false;
                    hdr.error="Cannot currently check custom drivers.";
                } else { 
                    // Log header - done checking.
                    hdr.Busy = false;
                }

                // increment the offset.
                progressOffset += driverInc;

                rgProg.Value = progressOffset;
                UpdateConsole();


            }


            // Forces the gauge to 100, since the floored shares can fall short (99 for 3 drivers).
            rgProg.Value = 100;
            log.Add(new SelChecklogEntry() { Text = "", InfoOnly = true });
            log.Add(new SelChecklogEntry() { Text = "Checks Completed.", InfoOnly=true});
            cmdCancel.Enabled = true;
            cmdCopy.Visible = true;
            // The copy menu is attached to the console only once results are final, and the gauge
            // is hidden to leave room for the log.
            htmlCons.ContextMenuStrip = mnuCopy;
            rgProg.Visible = false;
            lblInstr.Text = "Step 3 - Review Results.";
            UpdateConsole();
            // From here on, links in the console open on click.
            wizMode = 2;
        }

        private void LstBrowsers_ItemChecked(object sender, ItemCheckedEventArgs e) {
            // Start is only enabled while at least one driver is checked; the placeholder row has no
            // Tag and does not count.
            cmdOK.Enabled = lstBrowsers.CheckedItems.Cast<ListViewItem>().Any(li => li.Tag != null);
        }

        private void HtmlCons_LinkClicked(object sender, LinkForwardEventArgs e) {
            // Cancelling stops the HTML control from navigating itself; links are opened
            // externally only in step 2, and paths starting with cmd:\ are ignored.
            e.Cancel = true;
            if (wizMode!= 2) return;

            if (!e.Path.StartsWith("cmd:\\")) {
                try {
                    // Hands the path to the shell; any failure to open it is swallowed.
                    Process.Start(e.Path);
                } catch (Exception) {
                }
            }
        }

        private void CmdCopy_Click(object sender, EventArgs e) {
            // Drops the copy menu from the button's top-left corner.
            mnuCopy.Show(cmdCopy,0,0);
        }

        private void MnuCopy_Opening(object sender, System.ComponentModel.CancelEventArgs e) {

        }

        private void MnuCopyText_Click(object sender, EventArgs e) {
            Clipboard.Clear();
            // Copies the log's plain-text form.
            Clipboard.SetData(DataFormats.Text,log.Text);
        }

        /// <summary>
        /// Builds a clipboard HTML header of Version, StartHTML, EndHTML, StartFragment and
        /// EndFragment, and puts it in front of the log HTML.
        /// </summary>
        private void MnuCopyHtml_Click(object sender, EventArgs e) {
            string html = log.Html;

            Clipboard.Clear();
            int bodyEnd = html.Length;
            // Every offset is padded to 15 digits, so the header is always 124 characters long: 13
            // + 26 + 25 + 31 + 29. The HTML therefore starts at 124.
            int bodyStart = 124;
            // End offset is the header length plus the HTML length: a 1000-character log gives
            // EndHTML 1124. Both offsets count characters.
            int realHtmlEnd = bodyStart + bodyEnd;
            string hdr =
            "Version: 0.9\n" +
            "StartHTML: " + bodyStart.ToString("D15") +
            "\nEndHTML: " + realHtmlEnd.ToString("D15") +
            "\nStartFragment: " + bodyStart.ToString("D15") +
            "\nEndFragment: " + realHtmlEnd.ToString("D15");
            Clipboard.SetData(DataFormats.Html, hdr + html);
        }

        private void HtmlCons_KeyPress(object sender, KeyPressEventArgs e) {
            
        }

        private void HtmlCons_Layout(object sender, LayoutEventArgs e) {
            
        }

        /// <summary>
        /// Ctrl+C in the console copies the HTML form; the null EventArgs is never read by the copy
        /// handler.
        /// </summary>
        private void HtmlCons_KeyUp(object sender, KeyEventArgs e) {
            if (e.Control && e.KeyCode == System.Windows.Forms.Keys.C) {
                MnuCopyHtml_Click(sender, null);
                e.Handled = true;
            }
        }
    }
}
