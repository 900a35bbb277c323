/*
 * Starts test runs. Each entry point first drops cycle- and scenario-scoped statements, then
 * builds an executePlan and shows frmExecuteBar modally. Only an OK dialog result counts as
 * success. ExecuteWithConfig first lets the user set up the run in frmStartExec. ExecuteFromFile
 * reads a script, compiles it, filters it and picks a driver without a parent window.
 * compileScript turns validated source into a testCycle, and FileExecResults records how far a
 * file run got.
 */
using Gherkin;
using pickle.automation;
using pickle.core;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using pickle.core.execution;

namespace pickle.core
{
    public static class excute
    {
        /// <summary>
        /// Global statements survive; only those defined by a previous script are removed.
        /// </summary>
        private static void cleanUpStatements()
        {
            CustomGherkinStatements.ClearStatementsByType(GherkinStatementScope.cycle);
            CustomGherkinStatements.ClearStatementsByType(GherkinStatementScope.scenario);
        }

        public static status ExecuteWithConfig(Form parent, testCycle tc, string defaultSavePath, string driverPath)
        {
            cleanUpStatements();

            frmStartExec fStart = new frmStartExec();
            fStart.DefaultPath = defaultSavePath;
            fStart.DriverPath = driverPath;
            fStart.initForm(tc);
            // Any result other than Cancel goes on to execution.
            if (fStart.ShowDialog(parent) == DialogResult.Cancel)
            {
                return status.userCancelConfig;
            }
            // Records the driver picked in the dialog so that the plan below uses it. With no
            // driver found the run goes on without a browser.
            if (tc.driver != null)
            {
                tc.config.SeleniumDriverName = tc.driver.DriverType.ToString();
                tc.config.SeleniumCustomDriverName = "";
            }
            // This clears the script statements again before the plan is built.
            return ExecuteWithoutConfig(parent, tc, driverPath);
        }

        public static FileExecResults ExecuteFromFile(string fileName, string driverPath, string filter, bool stopOnFail, SeleniumTarget target, string CustomDriverName)
        {
            cleanUpStatements();

            try
            {
                // A missing file is returned as a failed result rather than thrown.
                if (!System.IO.File.Exists(fileName))
                {
                    return new FileExecResults()
                        {
                            status = status.failed,
                            exception = new System.IO.FileNotFoundException("Script not found!", fileName)
                        };
                }

                FileExecResults rs = new FileExecResults() { status = status.failed };
                string script = System.IO.File.ReadAllText(fileName);
                rs.cycle = compileScript(script);
                // Null comes back only when validation itself returns false.
                if (rs.cycle == null)
                {
                    return new FileExecResults()
                    {
                        status = status.failed,
                        exception = new Exception("Script compile failed!")
                    };
                }

                rs.cycle.Source = fileName;
                rs.cycle.config.FailQuietly = true;
                rs.cycle.config.StopOnFail = stopOnFail;
            
                rs.cycle.Filter = filter;
                rs.cycle.ApplyFilter();

                // Every driver is checked, so the last one that fits wins. A custom target also
                // needs a matching name. If none fits, the cycle's driver is left as it was.
                IEnumerable<driverUtils.automDriver> drivers = pickle.automation.driverUtils.GetAvailableDrivers(driverPath);
                foreach(driverUtils.automDriver driver in drivers)
                {
                    if (driver.DriverType == target)
                    {
                        if ((driver.DriverType != SeleniumTarget.custom) || driver.name == CustomDriverName)
                        {
                            rs.cycle.driver = driver;
                        }
                    }
                }

                rs.Compiled = true;
                // The failure returned here is a new object, so it carries no cycle and has
                // Compiled false.
                if (rs.cycle.compiledwithErrors)
                {
                    return new FileExecResults()
                    {
                        status = status.failed,
                        exception = new Exception("Script has errors!")
                    };
                }

                status Stat = ExecuteWithoutConfig(null, rs.cycle, driverPath);
                
                rs.Executed = true;
                rs.status = Stat;
                // An exception is attached only when the run did not succeed.
                rs.exception = (Stat == status.sucess) ? null : new Exception("Execution Failed.");
                return rs;
            }
            catch (Exception exc)
            {
                // Any exception from reading, compiling or running ends as a failed result instead
                // of propagating.
                return new FileExecResults()
                {
	                status = status.failed,
                    exception = exc
                };
            }
        }

        public static status ExecuteWithoutConfig(Form parent, testCycle tc, string driverPath)
        {

            cleanUpStatements();

            executePlan ep = new executePlan(tc, driverPath, tc.config.SeleniumTarget, tc.config.SeleniumCustomDriverName);
            frmExecuteBar bar = new frmExecuteBar();
            bar.execPlan = ep;

            // The parent is hidden while the bar is shown on the parent's screen, and it is shown
            // again after the bar closes.
            if (parent != null)
            {
                bar.targetScreen = Screen.FromControl(parent);
                parent.Hide();
            }

            // Blocks until the bar closes.
            bool res = (bar.ShowDialog(null) == DialogResult.OK);

            if (parent != null)
            {
                parent.Show();
            }

            if (res)
            {
                return status.sucess;
            } else
            {
                return status.failed;
            } 
           
        }
        /// <summary>
        /// Same flow as the cycle overload, for a test plan, with no Selenium target taken from a
        /// config.
        /// </summary>
        public static status ExecuteWithoutConfig(Form parent, testPlan tp, string driverPath)
        {

            cleanUpStatements();

            executePlan ep = new executePlan(tp, driverPath, null);
            frmExecuteBar bar = new frmExecuteBar();
            bar.execPlan = ep;

            if (parent != null)
            {
                bar.targetScreen = Screen.FromControl(parent);
                parent.Hide();
            }

            bool res = (bar.ShowDialog(null) == DialogResult.OK);

            if (parent != null)
            {
                parent.Show();
            }

            if (res)
            {
                return status.sucess;
            }
            else
            {
                return status.failed;
            }

        }

        /// <summary>
        /// validateSource returns true even when syntax errors were logged, so such scripts still
        /// become a testCycle.
        /// </summary>
        public static testCycle compileScript(string script)
        {
            gherkinValidator validator = new gherkinValidator();
            if (!validator.validateSource(script)) return null;
            return new testCycle(validator.results, script);
        }

    }

    public class FileExecResults
    {
        public testCycle cycle;
        public bool Compiled;
        public bool Executed;
        public Exception exception;
        public status status = status.failed;
    }
}
