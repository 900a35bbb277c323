/*
 * Runs feature files from disk through ExecuteFromFile and checks the FileExecResults it returns.
 * The first test relies on a tag filter to skip a scenario that would need a tester. The second
 * shows date steps failing on text that is not a date, then checks number comparisons under a
 * comma-decimal culture. The third checks that a missing file gives a failed result instead of a
 * thrown exception.
 */
using System.Globalization;
using System.IO;
using System.Threading;
using pickle.automation;
using pickle.core;
using Xunit;

namespace pickle.Tests.execution
{
    public class ExecuteFromFileTests
    {
        const string Feature =
@"Feature: Till
  @smoke
  Scenario: Count the float
    Given I record 40 into {float}
    Then ""{float}"" equals ""40""

  @slow
  Scenario: Count every coin by hand
    Given the clerk counts each coin
";

        [Fact]
        public void RunsOnlyTheScenariosOfTheTagFilter()
        {
            string dir = Ui.TempDir();
            string file = Path.Combine(dir, "till.feature");
            File.WriteAllText(file, Feature);
            FileExecResults rs = null;

            // The @slow scenario would wait for a tester; the filter leaves it out.
            Ui.Run(() => rs = excute.ExecuteFromFile(file, dir, "@smoke", true, SeleniumTarget.chrome, ""));

            // The result reports compile and execute separately, and success here means both
            // happened without an exception.
            Assert.Null(rs.exception);
            Assert.Equal(status.sucess, rs.status);
            Assert.True(rs.Compiled && rs.Executed);
            Assert.Equal(testStatus.Passed, rs.cycle.testCases[0].status);
            // Passed counts the case's passed steps: record plus compare makes 2.
            Assert.Equal(2, rs.cycle.testCases[0].Passed);
            // The filtered-out case is flagged Ignore and its step stays NotExecuted. The cycle
            // still passes, because only the run case counts.
            Assert.True(rs.cycle.testCases[1].Ignore);
            Assert.Equal(testStatus.NotExecuted, rs.cycle.testCases[1].testSteps[0].status);
            Assert.Equal(testStatus.Passed, rs.cycle.status);
        }

        [Fact]
        public void DateStepsFailOnTextThatIsNoDateAndNumberStepsReadTheirPointInACommaCulture()
        {
            string dir = Ui.TempDir();
            string file = Path.Combine(dir, "dates.feature");
            // Each scenario passes "soon" where a date is expected.
            File.WriteAllText(file, "Feature: Due dates\n" +
                "  Scenario: Add days\n    Given I add 3 days to \"soon\" and store it to {due}\n" +
                "  Scenario: Add some days\n    Given I add between 1 and 3 days to \"soon\" and store it to {due}\n" +
                "  Scenario: Convert\n    Given I convert the date \"soon\" as \"dd/MM/yy\", recording it into {due}\n");
            FileExecResults rs = null;

            Ui.Run(() => rs = excute.ExecuteFromFile(file, dir, "", true, SeleniumTarget.chrome, ""));

            Assert.All(rs.cycle.testCases, c => Assert.Equal(testStatus.Failed, c.status));
            // A failed date step stores nothing into {due}.
            Assert.False(rs.cycle.dynamicData.exists("due"));

            // The run's thread has the machine's culture, so a comma culture is set on this one.
            var culture = Thread.CurrentThread.CurrentCulture;
            // Under de-DE, "." is a group separator. Read that way, "1.5 > 1.25" would become 15 >
            // 125 and fail, and 2 would not lie between 15 and 225. So passing shows the point is
            // read as a decimal.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.True(CustomGherkinStatements.CheckStatement("Given 1.5 is greater than 1.25", new DynamicTestData(), null, ExecutionMethod.Calculated, null).success);
                Assert.True(CustomGherkinStatements.CheckStatement("Given 2 is between 1.5 and 2.25", new DynamicTestData(), null, ExecutionMethod.Calculated, null).success);
            }
            finally
            {
                // Restored in finally so later tests on this thread keep their culture.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void AMissingFileGivesNotFound()
        {
            string file = Path.Combine(Ui.TempDir(), "absent.feature");

            // Called on the test thread without Ui.Run, for a file that was never written.
            FileExecResults rs = excute.ExecuteFromFile(file, "", "", true, SeleniumTarget.chrome, "");

            Assert.Equal(status.failed, rs.status);
            Assert.False(rs.Executed);
            // The exception is returned in the result, with FileName set to the missing path.
            Assert.Equal(file, Assert.IsType<FileNotFoundException>(rs.exception).FileName);
        }
    }
}
