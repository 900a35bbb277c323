/*
 * Runs a test on a background thread. Execute runs either a single cycle through RunCycle or a
 * plan through RunPlan, which hands each chosen script's cycle to RunCycle in turn. RunCycle loops
 * while there is a current step: NextCase and nextStep move caseIndex and stepIndex and publish
 * testcase and teststep, and ProcessSpecialStatements gets each step's result. Results reach
 * UpdateStep from an automated statement match or from the tester's feedback dialog, and the
 * failCase flag it sets decides whether RunCycle goes to the next step or the next case. NextCase
 * also tallies the finished case, opens and closes the per-case browser, and ends the cycle by
 * clearing teststep.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using pickle.automation;
using pickle.core.tools;

namespace pickle.core.execution
{
    /// <summary>
    /// Every event passes the run as sender, so handlers read CurrentCase, CurrentStep, Progress,
    /// testcase or teststep from it. Because events fire on the run's thread, a handler that
    /// touches a form must marshal to that form's thread.
    /// </summary>
    public delegate void executePlanEvent(executePlan sender);
    public delegate void executePlanUpdateEvent(executePlan sender, executePlanUpdateParam status);
    public delegate void executePlanNotifyEvent(executePlan sender, string Message);
    public delegate void executePlanFailedEvent(executePlan sender, executePlanFailedParams param);
    public delegate void executePlanInputEvent(executePlan sender, testStep step);

    /// <summary>
    /// Runs a test cycle, or a test plan script by script, on its own thread. Automated steps run
    /// through CustomGherkinStatements; every other step is put to the tester in
    /// frmExecuteFeedback, which records it through UpdateStep. Events are raised on the run's
    /// thread.
    /// </summary>
    public class executePlan
    {
        /// <summary>
        /// onNextStep fires after a step becomes current and before its instructions are shown;
        /// onStepExecuting and onStepExecuted bracket the step's execution; onStepCompleted fires
        /// at the end of UpdateStep.
        /// </summary>
        public event executePlanEvent onNextStep, onCompleted, onCaseCompleted, onCycleCompleted, onExecute, onNextCase, onNextScript, onReady, onStepCompleted, onStepExecuted, onStepExecuting;
        public event executePlanUpdateEvent onStepChanged, onCancelled, onCycleChanged, onError, onUpdate, onCaseChanged;
        public event executePlanNotifyEvent onNotifyUser;
        public event executePlanFailedEvent onStepFailed;
        public event executePlanInputEvent onUserInputRequired;

        /// <summary>
        /// Cycle being run. RunPlan replaces it with each script's cycle, so after a plan run it
        /// holds the last script's cycle.
        /// </summary>
        public testCycle testcycle;
        /// <summary>
        /// Current case and step, set by NextCase and nextStep; both become null when a cycle ends,
        /// which stops RunCycle.
        /// </summary>
        public testCase testcase;
        public testStep teststep;
        public bool wasCancelled = false;
        /// <summary>
        /// 1-based number of the running script; 0 before the first.
        /// </summary>
        public int CurrentScript = 0;
        /// <summary>
        /// Counts the scenarios run so far in this cycle, the current one included, so it starts at
        /// 1 once a case is running.
        /// </summary>
        public int CurrentCase { get { return currCase; } }
        public int CurrentStep { get { return stepIndex + 1; } }
        /// <summary>
        /// Falls back to 0 without a cycle, which also makes Progress return 0.
        /// </summary>
        public int CaseCount { get { return testcycle == null ? 0 : testcycle.CaseCount; } }
        /// <summary>
        /// Share of the cycle's selected scenarios done, 0-100.
        /// </summary>
        public int Progress
        {
            get
            {
                if (testcase == null || CaseCount == 0) return 0;
                // Whole cases done count 100 each and the current case adds its share of steps,
                // all divided by the case count with integer division. Example: currCase 2,
                // stepIndex 3 of 6 steps, CaseCount 4 gives (100 + 300 / 6) / 4 = 150 / 4 = 37.
                return Math.Min(100, (100 * (currCase - 1) + 100 * stepIndex / testcase.testSteps.Count) / CaseCount);
            }
        }

        /// <summary>
        /// Null when the run was built from a single cycle; Execute uses this to choose between
        /// RunCycle and RunPlan.
        /// </summary>
        private testPlan plan;
        private string driverPath;
        private Form parent;
        /// <summary>
        /// caseIndex is -1 until the first case starts. currCase counts only the scenarios actually
        /// run. stepIndex is zero-based within the current case.
        /// </summary>
        private int caseIndex = -1, currCase = 0, stepIndex = 0;
        /// <summary>
        /// Browser for the current case; null when the case does not need browser automation.
        /// NextCase quits it before moving on, and so do cancellation and errors.
        /// </summary>
        private pickle.automation.WebDriver autom;
        /// <summary>
        /// Set by UpdateStep, read by RunCycle: true skips the rest of the current case.
        /// </summary>
        private bool failCase = false;

        public executePlan(testCycle cycle, string driverPath, SeleniumTarget target, string customDriverName)
        {
            testcycle = cycle;
            this.driverPath = driverPath;
            // Stored on the cycle so NextCase can pass it to the WebDriver it opens per case.
            cycle.driverLocation = driverPath;
            // A driver picked before the run is kept; otherwise the configured one is looked up.
            if (cycle.driver == null) cycle.driver = driverUtils.GetDriverFromTarget(target, customDriverName, driverPath);
        }

        /// <summary>
        /// testcycle stays null here until RunPlan picks a script with a cycle.
        /// </summary>
        public executePlan(testPlan plan, string driverPath, Form parent)
        {
            this.plan = plan;
            this.driverPath = driverPath;
            this.parent = parent;
        }

        public bool Initialise()
        {
            // A cycle run needs a cycle and a plan run needs a root script; otherwise false is
            // returned and onReady is not raised.
            if (plan == null ? testcycle == null : plan.GetRootScript() == null) return false;
            onReady?.Invoke(this);
            return true;
        }

        public void ExecuteAsync()
        {
            // STA, as the dialogs shown for the tester need it.
            Thread t = new Thread(Execute);
            t.SetApartmentState(ApartmentState.STA);
            // As a background thread it will not keep the process alive once the application
            // closes.
            t.IsBackground = true;
            t.Start();
        }

        public void CancelExecution()
        {
            // Takes effect once the current step has a result.
            wasCancelled = true;
        }

        private void Execute()
        {
            try
            {
                onExecute?.Invoke(this);
                if (plan == null)
                {
                    // A single cycle counts as script 1, so CurrentScript reads the same as after
                    // a plan's first script.
                    CurrentScript = 1;
                    RunCycle();
                }
                else
                {
                    RunPlan();
                }
                if (wasCancelled)
                {
                    // A cancelled run raises onCancelled instead of onCompleted.
                    onCancelled?.Invoke(this, new executePlanUpdateParam() { progress = Progress, message = "Cancelled." });
                }
                else
                {
                    onCompleted?.Invoke(this);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the run closes the open browser, then raises onError and
                // onCancelled, both carrying the exception; onCompleted is not raised.
                if (autom != null) autom.Quit();
                autom = null;
                onError?.Invoke(this, new executePlanUpdateParam() { progress = Progress, message = ex.Message, error = true, exception = ex });
                onCancelled?.Invoke(this, new executePlanUpdateParam() { progress = Progress, message = ex.Message, error = true, exception = ex });
            }
        }

        /// <summary>
        /// Walks the plan from its root script. After each script the first child whose rule
        /// (PassOnly, FailOnly or none) fits the script's result and whose Condition holds runs
        /// next. ExecutionOrder numbers the scripts run from 0; the rest keep -1.
        /// </summary>
        private void RunPlan()
        {
            // Cleared first so scripts that this run does not reach keep -1 rather than an order
            // from a previous run.
            foreach (testPlanScript s in plan.Scripts) s.ExecutionOrder = -1;
            testPlanScript script = plan.GetRootScript();
            while (script != null && !wasCancelled)
            {
                // Only a compiled feature script has a cycle to run.
                if (script.testCycle != null)
                {
                    // Taken before the increment, so ExecutionOrder is 0-based while CurrentScript
                    // becomes 1-based.
                    script.ExecutionOrder = CurrentScript;
                    CurrentScript++;
                    onNextScript?.Invoke(this);
                    onNotifyUser?.Invoke(this, "Test Plan " + plan.Name + " : " + script.Name);
                    testcycle = script.testCycle;
                    testcycle.driverLocation = driverPath;
                    // The driver is chosen fresh for each script from its own browser setting,
                    // unlike the cycle constructor, which keeps a driver already set.
                    testcycle.driver = driverUtils.GetDriverFromTarget(script.browser, script.customBrowserName, driverPath);
                    // Plan variables flow into the script before it runs, and at 206 the script's
                    // variables flow back, so later scripts and child Conditions see values set
                    // earlier.
                    if (script.InheritVars) testcycle.dynamicData.UpdateWith(plan.dynamicData);
                    onCycleChanged?.Invoke(this, new executePlanUpdateParam() { progress = Progress, message = script.Name });
                    RunCycle();
                    plan.dynamicData.UpdateWith(testcycle.dynamicData);
                }
                // Also evaluated for a script without a cycle, so its children are still chosen
                // from its status.
                bool passed = script.GetScriptTestStatus() == testStatus.Passed;
                testPlanScript next = null;
                foreach (testPlanScript child in plan.GetChildren(script))
                {
                    // PassOnly children need a passed parent and FailOnly children a non-passed
                    // one; any other rule accepts either.
                    if ((child.rule == testPlanScriptRules.PassOnly && !passed) || (child.rule == testPlanScriptRules.FailOnly && passed)) continue;
                    // A blank Condition always allows the child; otherwise the expression must
                    // evaluate true against the plan's variables.
                    if (child.Condition.Trim() != "" && !plan.dynamicData.EvalsAsTrue(child.Condition)) continue;
                    next = child;
                    break;
                }
                // When no child fits, script becomes null and the plan ends.
                script = next;
            }
        }

        private void RunCycle()
        {
            // Reset for every cycle, since RunPlan calls this once per script.
            caseIndex = -1;
            currCase = 0;
            stepIndex = 0;
            NextCase();
            while (teststep != null)
            {
                ProcessSpecialStatements();
                // Checked only after the current step has a result. Returning here skips NextCase,
                // so the case in progress is not tallied.
                if (wasCancelled)
                {
                    if (autom != null) autom.Quit();
                    autom = null;
                    return;
                }
                // A failed scenario jumps straight to the next case; its remaining steps are never
                // run.
                if (failCase) NextCase(); else nextStep();
            }
        }

        private void NextCase()
        {
            ErrHelper.source = testcycle.rawScript;
            #region Complete current test (if applicable)
            // caseIndex is -1 only on the first call of a cycle, when there is no finished case to
            // tally.
            if (caseIndex > -1)    // If -1 we are starting a new cycle
            {
                #region Update Cleanup and diags from automation
                if (autom != null)
                {
                    // The browser is closed before the case is tallied, so each case that needs
                    // automation starts with a new browser.
                    autom.Quit();
                    autom = null;
                }
                #endregion

                #region Update the current case based on status of its steps
                bool caseExists = true;
                // An index out of range throws, and the catch treats that the same as a null case.
                try
                {
                    if (testcycle.testCases[caseIndex] == null)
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

                    foreach (testStep item in testcycle.testCases[caseIndex].testSteps)
                    {
                        testcycle.testCases[caseIndex].EndedAt = DateTime.Now;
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
                    // One failed step fails the case; every other mix passes it. Example: steps
                    // Passed, PassedWithIssues and NotExecuted give Passed with Passed 1, Warning
                    // 1, NotExec 1, Failed 0.
                    if (failCt > 0)
                    {
                        testcycle.testCases[caseIndex].status = testStatus.Failed;
                        // testcycle.Failed and testcycle.Passed count cases, not steps; Failed
                        // decides the cycle status at 397.
                        testcycle.Failed++;
                    }
                    else
                    {
                        testcycle.testCases[caseIndex].status = testStatus.Passed;
                        testcycle.Passed++;
                    }
                    testcycle.testCases[caseIndex].Passed = passCt;
                    testcycle.testCases[caseIndex].Failed = failCt;
                    testcycle.testCases[caseIndex].Skipped = skipCt;
                    testcycle.testCases[caseIndex].Warning = warn;
                    testcycle.testCases[caseIndex].NotExec = notExecCt;
                    onCaseCompleted?.Invoke(this);
                }
                else
                {
                    ErrHelper.ShowError(parent, new Exception("Test case could not be updated during execution. Trying to update case no. " + caseIndex + " but does not exist anymore. Case Count = " + testcycle.testCases.Count()));
                    // Moves caseIndex past the end, so the search below finds nothing and the
                    // lookup at 382 throws, which ends the cycle.
                    caseIndex = testcycle.testCases.Count()+1;
                }
                #endregion
            }
            else
            {
                testcycle.StartedAt = DateTime.Now;
            }
            #endregion
            #region Move to next Case
            // Statements scoped to a scenario are dropped before the next case starts, so one
            // case's definitions do not reach the next.
            CustomGherkinStatements.ClearStatementsByType(GherkinStatementScope.scenario);
            bool hasMoreCases = false;
            for (int i = caseIndex + 1; i < testcycle.testCases.Count(); i++)
            {
                // The first case after the current one that is not ignored and has at least one
                // step becomes current; cases passed over are marked Ignore at 376.
                if ((!testcycle.testCases[i].Ignore) && testcycle.testCases[i].testSteps.Count >= 1)
                {
                    testcycle.testCases[i].StartedAt = DateTime.Now;
                    testcycle.testCases[i].testSteps[0].StartedAt = DateTime.Now;
                    caseIndex = i;
                    currCase++;
                    stepIndex = 0;
                    hasMoreCases = true;
                    #region Check for seleniun automation
                    if (testcycle.testCases[i].needsbrowserAutomation)
                    {
                        #region Begin selenium
                        // Opened only for cases that need a browser, with the wait timeout, iframe
                        // bypass and maximise settings from the cycle's config.
                        autom = new pickle.automation.WebDriver(testcycle.driver, testcycle.driverLocation, "",testcycle.config.SeleniumWaitTimoutSeconds, testcycle.config.BypassIFrameSecurity, testcycle.config.maximiseBrowser);

                        autom.forceLoadScript = testcycle.config.forceScriptLoad;
                                //add JS file used by scenarios if present
                                string defScript = Path.GetDirectoryName(Path.GetFullPath(testcycle.Source)) + "\\js\\features.js";
                                // features.js in a js folder beside the cycle's source file
                                // becomes the browser's default script, and its statements are
                                // parsed with cycle scope, so the scenario-scope clear at 332 does
                                // not remove them.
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
                                        // A file that cannot be read is reported, and the case
                                        // runs without the default script.
                                        ErrHelper.ShowError(parent, ex);
                                    }
                                }
                                
                        #endregion
                    }
                    #endregion
                    // Pushes i past the end to stop the loop once a case has been picked.
                    i = testcycle.testCases.Count() + 1;
                }
                else
                {
                    testcycle.testCases[i].Ignore = true;
                }
            }
            #region Abandon all hope, end of test cycle
            try
            {
                // This check can only clear hasMoreCases; with caseIndex still -1 after an empty
                // search the index throws and the catch ends the cycle.
                if (testcycle.testCases[caseIndex] == null)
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
                testcycle.EndedAt = DateTime.Now;
                //Determine if this is a pass or fail cycle
                if (testcycle.Failed > 0)
                {
                    testcycle.status = testStatus.Failed;
                }
                else
                {
                    testcycle.status = testStatus.Passed;
                }
                //process any scenario catch-all steps
                testcycle.PostProcess();
                // No current step ends the run loop.
                testcase = null;
                teststep = null;
                onCycleCompleted?.Invoke(this);
                return;
            }
            #endregion
            #endregion
            #region If here, we go on
            {
                #region Update predefined and dynamic variables
                //predefined variables persist through the entire cycle, so we need to refresh it (with dynamics overwriting preds on conflict)
                testcycle.dynamicData.UpdateWith(testcycle.testCases[caseIndex].preDefinedData);
                //update simple replacements
                string drvstr = "None";
                if (testcycle.driver != null) drvstr = testcycle.driver.DriverType.ToString();
                // Variables are substituted into the first step's text in place, using the source
                // file's folder and the driver type name, or None without a driver.
                testcycle.testCases[caseIndex].testSteps[stepIndex].text = testcycle.dynamicData.RefactorStep(testcycle.testCases[caseIndex].testSteps[stepIndex].text, Path.GetDirectoryName(Path.GetFullPath(testcycle.Source)), drvstr);
                #endregion
                #region Update Display
                // testcase and teststep are set before the events fire so handlers read the new
                // case and step.
                testcase = testcycle.testCases[caseIndex];
                teststep = testcase.testSteps[stepIndex];
                onNextCase?.Invoke(this);
                onCaseChanged?.Invoke(this, new executePlanUpdateParam() { progress = Progress, message = testcase.text });
                onNextStep?.Invoke(this);
                // Instructions are shown modally before the step runs, because RunCycle only
                // executes the step after NextCase returns.
                showInstructions();
                #endregion
            }
            #endregion
        }
        private void nextStep()
        {
            try
            {
                // The finished step is stamped here; the last step of a case is also stamped
                // before NextCase tallies the case.
                testcycle.testCases[caseIndex].testSteps[stepIndex].EndedAt = DateTime.Now;
                if (testcycle.testCases[caseIndex].testSteps.Count() > (stepIndex + 1))
                {
                    stepIndex++;
                    testcycle.testCases[caseIndex].testSteps[stepIndex].StartedAt = DateTime.Now;

                    //update variables and simple replacements
                    string drvstr = "None";
                    if (testcycle.driver != null) drvstr = testcycle.driver.DriverType.ToString();
                    testcycle.testCases[caseIndex].testSteps[stepIndex].text = testcycle.dynamicData.RefactorStep(testcycle.testCases[caseIndex].testSteps[stepIndex].text, Path.GetDirectoryName(Path.GetFullPath(testcycle.Source)), drvstr);

                    //update display
                    teststep = testcase.testSteps[stepIndex];
                    onNextStep?.Invoke(this);
                    showInstructions();
                }
                else
                {
                    // Past the last step, the case is finished and NextCase tallies it and finds
                    // the next one.
                    NextCase();
                }
            }
            catch (Exception ex)
            {
                ex = new Exception("Could not move to the next step during execution. Step no. " + caseIndex.ToString() + ":" + stepIndex.ToString() + " but failed. Case Count = " + testcycle.testCases.Count().ToString() + ", Step Count = " + testcycle.testCases[caseIndex].testSteps.Count().ToString());
                frmError f = new frmError();
                f.setError(ex);
                f.ShowDialog(parent);
                // After an error the rest of the case is skipped and the run moves on to the next
                // case.
                NextCase();
            }
        }
        private void ProcessSpecialStatements()
        {
            onStepExecuting?.Invoke(this);
            // autom is null for cases without browser automation; the case's method is passed
            // along with the step text and variables.
            GherkinStatementResult result = CustomGherkinStatements.CheckStatement(testcycle.testCases[caseIndex].testSteps[stepIndex].text, testcycle.dynamicData, parent, testcycle.testCases[caseIndex].method, autom);
            // Manual means the statement matched but the tester records the result. Only
            // automated runs set the status here.
            if (result.matched && result.ExecuteVia != ExecutionMethod.Manual)
            {
                if (!result.success)
                {
                    // Automated results are recorded through the same UpdateStep the feedback
                    // dialog uses, so failCase is set the same way.
                    UpdateStep(testStatus.Failed, result.message, result.ExecuteVia);
                }
                else
                {
                    UpdateStep(testStatus.Passed, result.message, result.ExecuteVia);
                }
            }
            else
            {
                // The tester's answer comes back through UpdateStep.
                failCase = false;
                // Cleared so that, if the dialog closes without a result, an earlier step's
                // failure does not end this scenario.
                onUserInputRequired?.Invoke(this, teststep);
                frmExecuteFeedback f = new frmExecuteFeedback();
                f.execPlan = this;
                // The run thread waits here until the tester closes the dialog; execPlan lets the
                // dialog call UpdateStep.
                f.ShowDialog(parent);
            }
            onStepExecuted?.Invoke(this);
        }
        private void showInstructions()
        {
            // Shown only when the step has instruction lines and the cycle allows instructions.
            if ((testcycle.testCases[caseIndex].testSteps[stepIndex].instruction.Count>0) && (testcycle.ShowPickleInstructions))
            {
                frmExecuteInstructions f = new frmExecuteInstructions();
                string instructions = "";
                foreach (string s in testcycle.testCases[caseIndex].testSteps[stepIndex].instruction)
                {
                    if (instructions != "")
                    {
                        // Lines are joined with CRLF and none is put before the first: ["Open
                        // page", "Click Save"] becomes "Open page\r\nClick Save".
                        instructions += "\r\n";
                    }
                    instructions += s;
                }
                f.Init(testcycle.testCases[caseIndex].testSteps[stepIndex].text, instructions);
                f.ShowDialog(parent);
            }
        }

        #region status management
        /// <summary>
        /// Records the current step's result. The run moves on once it returns; a failed step
        /// ends its scenario when FailQuietly and StopOnFail are both set or, without
        /// FailQuietly, when the tester says so.
        /// </summary>
        public void UpdateStep(testStatus status, string comments,ExecutionMethod method)
        {
            // Writes to the step at caseIndex and stepIndex, so it is only valid while a step is
            // current.
            testcycle.testCases[caseIndex].testSteps[stepIndex].status = status;
            testcycle.testCases[caseIndex].testSteps[stepIndex].userNotes = comments;
            testcycle.testCases[caseIndex].testSteps[stepIndex].method = method;
            onStepChanged?.Invoke(this, new executePlanUpdateParam() { progress = Progress, message = comments });
            onUpdate?.Invoke(this, new executePlanUpdateParam() { progress = Progress });

            // Reset for each result, so only this step's failure can end the scenario.
            failCase = false;
            if (status == testStatus.Failed)
            {
                onStepFailed?.Invoke(this, new executePlanFailedParams() { step = teststep, message = comments });
                if (testcycle.config.FailQuietly)
                {
                    // With FailQuietly set the tester is not asked: StopOnFail alone decides.
                    // Example: FailQuietly true and StopOnFail false leaves failCase false, and
                    // the next step runs.
                    failCase = testcycle.config.StopOnFail;
                }
                else
                {
                    //offer choice to keep going with current test
                    // NextCase tallies the case as Failed because of this step. Its remaining
                    // steps stay NotExecuted.
                    failCase = (MessageBox.Show("The test step has failed.  Fail the entire scenario?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes);
                }
            }
            onStepCompleted?.Invoke(this);
        }
        #endregion
    }
}
