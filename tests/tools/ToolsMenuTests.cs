/*
 * Tests the Tools menu against a throwaway Behat project. The Behat check dialog must report the
 * versions it finds. The install, update and run commands must each open one console window in the
 * project folder, and that window's output is then read. The Selenium check runs against a
 * TestSite through the DriverPath and TestPageURL settings. Console windows are found through temp
 * files named conEmu.<pid> written after each click, and their command lines are read from /proc,
 * so these tests need Linux.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using pickle.Tests.automation;
using pickle.Tests.pickle;
using Xunit;

namespace pickle.Tests.tools
{
    public class ToolsMenuTests
    {
        /// <summary>
        /// A pickle project that requires behat, with the behat stand-in as its vendor/bin/behat and one feature it can run,
        /// in a folder whose name has a space. Composer is told to use no package registry, so it answers without going out.
        /// </summary>
        private static string BehatProject()
        {
            // A random temp folder holds a folder whose name has a space, so the console command
            // lines are checked with a path that contains one.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "Behat Project")).FullName;
            File.WriteAllText(Path.Combine(folder, ".pickle.prjx"), "{\"name\": \"Behat Project\"}");
            // Turning off the packagist.org registry keeps composer from going out over the
            // network.
            File.WriteAllText(Path.Combine(folder, "composer.json"), "{\"require\": {\"behat/behat\": \"^3.8\"}, \"repositories\": [{\"packagist.org\": false}]}");
            string bin = Directory.CreateDirectory(Path.Combine(folder, "vendor", "bin")).FullName;
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(ToolsMenuTests).Assembly.Location), "behat", "behat"), Path.Combine(bin, "behat"));
            // Marks the copy executable and waits for chmod, so it can run as vendor/bin/behat
            // once the project opens.
            Process.Start("chmod", "+x \"" + Path.Combine(bin, "behat") + "\"").WaitForExit();
            Directory.CreateDirectory(Path.Combine(folder, "features", "bootstrap"));
            // The Then step throws when its count differs from the Given one; the feature uses 3
            // for both, so a run reports 1 scenario (1 passed).
            File.WriteAllText(Path.Combine(folder, "features", "bootstrap", "FeatureContext.php"),
                "<?php\nuse Behat\\Behat\\Context\\Context;\nclass FeatureContext implements Context\n{\n    private $n;\n" +
                "    /** @Given I have :n pickles */\n    public function have($n) { $this->n = $n; }\n" +
                "    /** @Then I should have :n pickles */\n    public function should($n) { if ($this->n != $n) throw new Exception('wrong'); }\n}\n");
            File.WriteAllText(Path.Combine(folder, "features", "pickles.feature"), "Feature: Pickles\n  Scenario: Count\n    Given I have 3 pickles\n    Then I should have 3 pickles\n");
            return folder;
        }

        /// <summary>
        /// The console windows opened since the given time: their process and the command line they were started with.
        /// </summary>
        private static Tuple<Process, string>[] ConsolesSince(DateTime since)
        {
            // /proc/<pid>/cmdline ends each argument with a NUL byte; replacing each one with a
            // space leaves the text ending in a space, which is why the command-line assertions
            // expect one.
            return Directory.GetFiles(Path.GetTempPath(), "conEmu.*").Where(f => File.GetLastWriteTime(f) >= since)
                .Select(f => Path.GetExtension(f).Substring(1))
                .Select(pid => Tuple.Create(Process.GetProcessById(int.Parse(pid)), File.ReadAllText("/proc/" + pid + "/cmdline").Replace('\0', ' ')))
                .ToArray();
        }

        [Fact]
        public void BehatCheckFindsTheToolsAndTheBehatOfTheProject()
        {
            string folder = BehatProject();
            string[] status = null;
            PickleUi.Run(ui =>
            {
                PickleUi.Call(ui.Main, "openProject", folder);
                // UpdateView refreshes the menu state after the project opens, so the Behat item
                // can be asserted enabled.
                ui.Main.UpdateView();
                Assert.True(PickleUi.Get<ToolStripMenuItem>(ui.Main, "mnuToolsBehat").Enabled);
                ui.Answer(f =>
                {
                    // The checks run from the dialog's own timer: wait for Close to be enabled without blocking them.
                    var wait = new Timer { Interval = 100 };
                    wait.Tick += (s, e) =>
                    {
                        if (!PickleUi.Get<Button>(f, "cmdClose").Enabled) return;
                        wait.Dispose();
                        // Read in a fixed order (PHP, Git, NodeJS, Composer, Behat) that matches
                        // status[0] to status[4] below.
                        status = new[] { "lblPHPStatus", "lblGitStatus", "lblNodeStatus", "lblComposerStatus", "lblBehatStatus" }.Select(n => PickleUi.Get<Label>(f, n).Text).ToArray();
                        f.Close();
                    };
                    wait.Start();
                });
                ui.Click("mnuToolsBehatCheck");
            });
            Assert.StartsWith("Found PHP. PHP 8.", status[0]);
            Assert.Matches(@"^Found GIT\. Version \d+\.\d+\.\d+\.$", status[1]);
            Assert.Matches(@"^Found NodeJS\. Version \d+\.\d+\.\d+\.$", status[2]);
            Assert.Matches(@"^Found Composer\. Version \d+\.\d+\.\d+\.$", status[3]);
            Assert.StartsWith("Found Behat. Version 3.8.1", status[4]);
        }

        [Fact]
        public void BehatInstallUpdateAndRunOpenTheConsoleInTheProjectFolder()
        {
            string folder = BehatProject();
            PickleUi.Run(ui =>
            {
                PickleUi.Call(ui.Main, "openProject", folder);
                // Each tuple holds the control to click, the command the console's command line
                // must end with, and text that must appear in the console's output.
                foreach (var item in new[] { Tuple.Create("mnuToolsBehatInstall", "composer install", "behat/behat"), Tuple.Create("mnuToolsBehatUpdate", "composer update", "behat/behat"), Tuple.Create("cmdRunBehatSimple", "vendor\\bin\\behat", "1 scenario (1 passed)") })
                {
                    // Taken per item, so only the console opened by this click is counted.
                    var before = DateTime.Now;
                    ui.Click(item.Item1);
                    Tuple<Process, string>[] opened = ConsolesSince(before);
                    // Waits up to 200 × 100 ms, about 20 seconds, for the console's temp file to
                    // appear.
                    for (int i = 0; i < 200 && opened.Length == 0; i++)
                    {
                        System.Threading.Thread.Sleep(100);
                        opened = ConsolesSince(before);
                    }
                    var console = Assert.Single(opened);
                    // The folder, with its space, is expected unquoted between -Dir and the next
                    // argument.
                    Assert.Contains("-Dir " + folder + " ", console.Item2);
                    Assert.EndsWith("-run " + item.Item2 + " ", console.Item2);
                    // Waits up to 20000 ms for the text; the control name is the failure message,
                    // so it shows which step failed.
                    Assert.True(pickleConsole.Console.ConEmuReadFindConsoleText(console.Item1, item.Item3, 20000), item.Item1);
                    pickleConsole.Console.ConEmuCloseConsole(console.Item1);
                    // Waits at most 10 seconds for the console to exit before the next item.
                    console.Item1.WaitForExit(10000);
                }
            });
        }

        [Fact]
        public void SeleniumCheckTestsTheDriverAgainstTheTestPageOfTheSetting()
        {
            string log = null;
            using (var site = new TestSite())
            using (new LocalSetting("DriverPath", site.DriverFolder))
            using (new LocalSetting("TestPageURL", site.Url + "index.html"))
            {
                PickleUi.Run(ui =>
                {
                    ui.Answer(f =>
                    {
                        PickleUi.Get<ListView>(f, "lstBrowsers").Items[0].Checked = true;
                        PickleUi.Get<Button>(f, "cmdOK").PerformClick();
                        // The log is read through reflection on its Text property right after the
                        // click, so the checks must have finished inside the click.
                        object entries = PickleUi.Get<object>(f, "log");
                        log = (string)entries.GetType().GetProperty("Text").GetValue(entries);
                        f.Close();
                    });
                    ui.Click("mnuToolsCheckSelenium");
                });
            }
            Assert.Contains("Checks Completed.", log);
            Assert.Contains("Page Content Valid[Passed]", log);
        }
    }
}
