/*
 * Finds the browser drivers installed in a folder and lets the user choose one.
 * GetAvailableDrivers checks a directory for five known driver executables and for JSON files that
 * describe custom drivers, and turns each into an automDriver record. GetDriverFromTarget picks a
 * record for a requested target, and SelectWebDriver shows a picker dialog and remembers the
 * confirmed choice in the static lastSelectedDriver. The driver list is rebuilt from disk on each
 * call, so lastSelectedDriver is the only state shared between calls.
 */
using Microsoft.Edge.SeleniumTools;
using Newtonsoft.Json;
using OpenQA.Selenium;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace pickle.automation
{
    public static class driverUtils
    {
        /// <summary>
        /// Shared by all callers and null until the first time the user confirms the picker in
        /// SelectWebDriver; cancelling leaves it unchanged.
        /// </summary>
        public static automDriver lastSelectedDriver = null;

        /// <summary>
        /// Reads a manifest resource of the executing assembly as text; embedPath must be the full
        /// manifest name, because a name that is not found yields a null stream, which the
        /// StreamReader constructor rejects with an exception. With removeCRLFTabs every CR, LF and
        /// tab is stripped, so "a\r\n\tb" becomes "ab".
        /// </summary>
        public static string getTextResource(string embedPath, bool removeCRLFTabs)
        {
            string result;
            using (var reader = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(embedPath)))
                result = reader.ReadToEnd();
            if (removeCRLFTabs)
                result = result.Replace("\r", "").Replace("\n", "").Replace("\t", "");
            return result;
        }

        /// <summary>
        /// Rescans DriverPath on every call and returns null only when the scan finds nothing. A
        /// built-in target matches on DriverType alone, while a custom target also needs its name
        /// to equal customDriverName.
        /// </summary>
        public static automDriver GetDriverFromTarget(SeleniumTarget target, string customDriverName, string DriverPath)
        {
            var drivers = GetAvailableDrivers(DriverPath);
            if (drivers.Count < 1) return null;
            foreach (automDriver drv in drivers)
            {
                if (drv.DriverType == target)
                {
                    if (drv.DriverType != SeleniumTarget.custom) return drv;
                    else //is custom
                    {
                        if (drv.name == customDriverName) return drv;
                    }
                }
            }//for
            // With no match, the first scanned driver is returned instead. The scan adds Chrome
            // first, so asking for firefox in a folder that holds only chromedriver.exe and one
            // JSON file returns the Chrome entry.
            return drivers.First();
        }

        /// <summary>
        /// The dialog reads current to preselect the matching row, so current is passed in before
        /// ShowDialog. OK returns the driver the user highlighted and records it in
        /// lastSelectedDriver, while any other result returns current unchanged.
        /// </summary>
        public static automDriver SelectWebDriver(automDriver current, string driverPath, Form parent)
        {
            using (frmSelectSelenium frm = new frmSelectSelenium())
            {
                frm.DriverPath = driverPath;
                frm.driver = current;
                if (frm.ShowDialog(parent) == DialogResult.OK)
                {
                    lastSelectedDriver = frm.driver;
                    return frm.driver;
                }
                else return current;
            }
        }

        /// <summary>
        /// Shows the check dialog modally for the given folder; its dialog result is not used.
        /// </summary>
        public static void CheckSelenium(Form parent, string path)
        {
            using (frmSeleniumCheck frm = new frmSeleniumCheck())
            {
                frm.DriverPath = path;
                frm.ShowDialog(parent);
            }
        }


        /// <summary>
        /// Returns an empty list when the folder does not exist. Entries come in a fixed order
        /// (Chrome, Edge Chromium, Firefox, legacy Edge, IE), followed by one entry for each JSON
        /// file that parses. GetDriverFromTarget relies on this order for its fallback.
        /// </summary>
        public static List<automDriver> GetAvailableDrivers(string path)
        {
            List<automDriver> result = new List<automDriver>();

            if (!System.IO.Directory.Exists(path))
                return result;


            //chrome
            string exe = path + @"\chromedriver.exe" ;
            if (File.Exists(exe))
            {
                // If the version cannot be read, the catch still adds the driver with "Unknown",
                // so an executable that is present is never left out; the same pattern repeats for
                // each driver below.
                try
                {
                    string ver = FileVersionInfo.GetVersionInfo(exe).ProductVersion;
                    result.Add(new automDriver()
                    {
                        name = "Chrome",
                        Version = ver == null ? "Unknown" : ver,
                        AutomationType = AutomationType.Selenium,
                        DriverType = SeleniumTarget.chrome,
                        ExePath = exe
                    });
                }
                catch
                {
                    result.Add(new automDriver()
                    {
                        name = "Chrome",
                        Version = "Unknown",
                        AutomationType = AutomationType.Selenium,
                        DriverType = SeleniumTarget.chrome,
                        ExePath = exe
                    });
                }
                
            }

            //edge chromium
            exe = path + @"\msedgedriver.exe";
            if (File.Exists(exe))
            {
                try
                {
                    string ver = FileVersionInfo.GetVersionInfo(exe).ProductVersion;
                    result.Add(new automDriver()
                    {
                        name = "MS Edge (Chromium)",
                        Version = ver == null ? "Unknown" : ver,
                        AutomationType = AutomationType.Selenium,
                        DriverType = SeleniumTarget.edge_chromium,
                        ExePath = exe
                    });
                }
                catch
                {
                    result.Add(new automDriver()
                    {
                        name = "MS Edge (Chromium)",
                        Version = "Unknown",
                        AutomationType = AutomationType.Selenium,
                        DriverType = SeleniumTarget.edge_chromium,
                        ExePath = exe
                    });

                }
            }

            //firefox
            exe = path + @"\geckodriver.exe";
            if (File.Exists(exe))
            {
                try
                {
                    string ver = FileVersionInfo.GetVersionInfo(exe).ProductVersion;
                    result.Add(new automDriver()
                    {
                        name = "FireFox",
                        Version = ver == null ? "Unknown" : ver,
                        AutomationType = AutomationType.Selenium,
                        DriverType = SeleniumTarget.firefox,
                        ExePath = exe
                    });
                }
                catch
                {
                    result.Add(new automDriver()
                    {
                        name = "FireFox",
                        Version = "Unknown",
                        AutomationType = AutomationType.Selenium,
                        DriverType = SeleniumTarget.firefox,
                        ExePath = exe
                    });

                }
            }

            //edge
            exe = path + @"\MicrosoftWebDriver.exe";
            if (File.Exists(exe))
            {
                try
                {
                    string ver = FileVersionInfo.GetVersionInfo(exe).ProductVersion;
                    result.Add(new automDriver()
                    {
                        name = "Edge",
                        Version = ver == null ? "Unknown" : ver,
                        AutomationType = AutomationType.Selenium,
                        DriverType = SeleniumTarget.edge,
                        ExePath = exe
                    });
                }
                catch
                {
                    result.Add(new automDriver()
                    {
                        name = "Edge",
                        Version = "Unknown",
                        AutomationType = AutomationType.Selenium,
                        DriverType = SeleniumTarget.edge,
                        ExePath = exe
                    });

                }
            }

            //ie
            exe = path + @"\IEDriverServer.exe";
            if (File.Exists(exe))
            {
                try
                {
                    string ver = FileVersionInfo.GetVersionInfo(exe).ProductVersion;
                    result.Add(new automDriver()
                    {
                        name = "IE",
                        Version = ver == null ? "Unknown" : ver,
                        AutomationType = AutomationType.Selenium,
                        DriverType = SeleniumTarget.ie,
                        ExePath = exe
                    });
                }
                catch
                {
                    result.Add(new automDriver()
                    {
                        name = "IE",
                        Version = "Unknown",
                        AutomationType = AutomationType.Selenium,
                        DriverType = SeleniumTarget.ie,
                        ExePath = exe
                    });

                }
            }

            //check for custom json config
            string[] configs = System.IO.Directory.GetFiles(path, "*.json");
            // Every *.json file in the folder is tried, and one that fails to read or parse is
            // skipped without notice. A file containing only null deserializes to null, and the
            // resulting NullReferenceException on config.name is caught here too. For these
            // entries ExePath holds the JSON file's path, not an executable.
            foreach (string c in configs)
            {
                try
                {
                    seleniumCustomConfig config = JsonConvert.DeserializeObject<seleniumCustomConfig>(File.ReadAllText(c));
                    result.Add(new automDriver()
                    {
                        name = config.name,
                        Version = "n/a",
                        AutomationType = AutomationType.Selenium,
                        DriverType = SeleniumTarget.custom,
                        ExePath = c,
                        config = config
                    });
                }
                catch (Exception)
                {
                    //ignore
                }

            }
            return result;
        }

        /// <summary>
        /// Describes one discovered driver. The defaults are an Undefined automation type and the
        /// custom target, and GetAvailableDrivers overwrites both for every entry it creates.
        /// </summary>
        public class automDriver
        {
            public AutomationType AutomationType = AutomationType.Undefined;
            public SeleniumTarget DriverType = SeleniumTarget.custom;
            public string name = "";
            public string Version = "";
            public string ExePath = "";
            /// <summary>
            /// Set only for entries read from a JSON file; the picker matches custom drivers
            /// through its name.
            /// </summary>
            public seleniumCustomConfig config = null;

            /// <summary>
            /// Maps the driver type to an embedded PNG name. The checks run in order and later ones
            /// win, so AutomationType.Desktop gives "win" whatever DriverType is, and a custom
            /// driver keeps "generic". Each get creates a new Bitmap, which the caller then owns.
            /// </summary>
            public Image Icon
            {
                get
                {
                    string icon = "generic";

                    if (DriverType == SeleniumTarget.chrome) icon = "chrome";
                    if (DriverType == SeleniumTarget.edge) icon = "edge";
                    if (DriverType == SeleniumTarget.edge_chromium) icon = "edgenew";
                    if (DriverType == SeleniumTarget.firefox) icon = "firefox";
                    if (DriverType == SeleniumTarget.ie) icon = "ie";
                    if (AutomationType == AutomationType.Desktop) icon = "win";

                    return new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("pickle.automation.images."+icon+".png"));


                }
            }

        }

    }

    /// <summary>
    /// Shape of a custom driver JSON file, of which only name is read here; {"name":"Grid"}
    /// produces a driver listed as "Grid".
    /// </summary>
    [Serializable()]
    public class seleniumCustomConfig
    {
        public string name;
    }

}
