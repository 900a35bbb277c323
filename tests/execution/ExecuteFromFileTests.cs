using System.IO;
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

            Assert.Null(rs.exception);
            Assert.Equal(status.sucess, rs.status);
            Assert.True(rs.Compiled && rs.Executed);
            Assert.Equal(testStatus.Passed, rs.cycle.testCases[0].status);
            Assert.Equal(2, rs.cycle.testCases[0].Passed);
            Assert.True(rs.cycle.testCases[1].Ignore);
            Assert.Equal(testStatus.NotExecuted, rs.cycle.testCases[1].testSteps[0].status);
            Assert.Equal(testStatus.Passed, rs.cycle.status);
        }

        [Fact]
        public void AMissingFileGivesNotFound()
        {
            string file = Path.Combine(Ui.TempDir(), "absent.feature");

            FileExecResults rs = excute.ExecuteFromFile(file, "", "", true, SeleniumTarget.chrome, "");

            Assert.Equal(status.failed, rs.status);
            Assert.False(rs.Executed);
            Assert.Equal(file, Assert.IsType<FileNotFoundException>(rs.exception).FileName);
        }
    }
}
