/*
 * Runs a feature that has no automated statements, so each step asks the tester through the
 * feedback window. Ui.Answer handlers stand in for the tester. Each handler reads the current step
 * from the open execute bar's plan, optionally types a note, and clicks Passed, Skipped or Failed.
 * The first test checks statuses, counts, notes and nested timestamps. The second cancels during
 * the first answer.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using pickle.core;
using pickle.core.execution;
using Xunit;

namespace pickle.Tests.execution
{
    public class ManualRunTests
    {
        const string Feature =
@"Feature: Counter service
  Scenario: Serve a customer
    Given the counter is open
    When the customer asks for a form
    Then the clerk hands over the form
    And the clerk stamps the form

  Scenario: Close the counter
    Given the clerk pulls down the shutter
    Then the counter is closed
";

        /// <summary>
        /// Single throws unless exactly one execute bar is open.
        /// </summary>
        static executePlan Plan()
        {
            return Application.OpenForms.OfType<frmExecuteBar>().Single().execPlan;
        }

        [Fact]
        public void TheTesterPassesSkipsAndFailsStepsInTheFeedbackWindow()
        {
            string dir = Ui.TempDir();
            testCycle tc = Ui.Compile(dir, "counter.feature", Feature);
            // Starting as failed means the later assertion proves the run set success.
            status result = status.failed;
            bool barShown = false;
            int asked = 0;

            Ui.Run(() =>
            {
                using (Ui.Answer(f => f is frmExecuteBar, f => barShown = true))
                using (Ui.Answer(f => f.GetType().Name == "frmExecuteFeedback", f =>
                {
                    asked++;
                    // The plan's current step tells the handler which step the window is asking
                    // about.
                    string step = Plan().teststep.text;
                    // The note is typed before the click so it is saved as the step's userNotes.
                    if (step.Contains("asks for a form")) { Ui.Type(f, "no forms left"); Ui.Click(f, "cmdSkipped"); }
                    else if (step.Contains("hands over")) { Ui.Type(f, "nothing to hand over"); Ui.Click(f, "cmdFailed"); }
                    else Ui.Click(f, "cmdPassed");
                }))
                {
                    result = excute.ExecuteWithoutConfig(null, tc, dir);
                }
            });

            Assert.Equal(status.sucess, result);
            Assert.True(barShown);
            // The failed step ends its scenario (FailQuietly and StopOnFail are the defaults).
            Assert.Equal(5, asked);
            // Five answers: the first scenario asks three times and stops at its failed step, then
            // the second asks twice.
            testCase served = tc.testCases[0];
            Assert.Equal(new[] { testStatus.Passed, testStatus.Skipped, testStatus.Failed, testStatus.NotExecuted }, served.testSteps.Select(s => s.status).ToArray());
            Assert.Equal("no forms left", served.testSteps[1].userNotes);
            Assert.Equal("nothing to hand over", served.testSteps[2].userNotes);
            Assert.Equal(ExecutionMethod.Manual, served.testSteps[2].method);
            Assert.Equal(testStatus.Failed, served.status);
            // Passed, skipped, failed and not-run steps are each counted once.
            Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { served.Passed, served.Skipped, served.Failed, served.NotExec });
            Assert.Equal(testStatus.Passed, tc.testCases[1].status);
            // At cycle level the counts are of cases: one passed and one failed, so the cycle
            // fails.
            Assert.Equal(1, tc.Passed);
            Assert.Equal(1, tc.Failed);
            Assert.Equal(testStatus.Failed, tc.status);
            // The cycle's time span contains the case's, and the case's contains its steps'.
            Assert.True(tc.StartedAt <= served.StartedAt && served.StartedAt <= served.testSteps[0].EndedAt && served.EndedAt <= tc.EndedAt);
            // A skipped step still records its start time.
            Assert.NotEqual(default(System.DateTime), served.testSteps[1].StartedAt);
        }

        [Fact]
        public void CancelStopsTheRunOnceTheCurrentStepIsAnswered()
        {
            string dir = Ui.TempDir();
            testCycle tc = Ui.Compile(dir, "counter.feature", Feature);
            // Starting as success means the later assertion proves the cancel turned the result to
            // failed.
            status result = status.sucess;
            int asked = 0;

            Ui.Run(() =>
            {
                using (Ui.Answer(f => f.GetType().Name == "frmExecuteFeedback", f =>
                {
                    asked++;
                    // Cancel is requested before the click, so the current step still gets
                    // recorded as Passed. Nothing after it runs.
                    Plan().CancelExecution();
                    Ui.Click(f, "cmdPassed");
                }))
                {
                    result = excute.ExecuteWithoutConfig(null, tc, dir);
                }
            });

            Assert.Equal(status.failed, result);
            Assert.Equal(1, asked);
            Assert.Equal(testStatus.Passed, tc.testCases[0].testSteps[0].status);
            Assert.Equal(testStatus.NotExecuted, tc.testCases[0].testSteps[1].status);
            Assert.Equal(testStatus.NotExecuted, tc.testCases[1].testSteps[0].status);
        }
    }
}
