/*
 * Checks the HTML and sheet exports of one compiled, filtered cycle whose results are set by hand
 * rather than by running it. RanCycle builds a fresh cycle for each test, so the first test's
 * output cannot leak into the second. The HTML test reads the page as one string. The sheet test
 * writes xlsx, xml and csv into a random temp folder and reads each file back.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using pickle.core;
using Xunit;

namespace pickle.Tests.core
{
    public class ReportTests
    {
        const string Feature =
            "Feature: Cash & carry\n" +
            "  @smoke\n" +
            "  Scenario: Pay\n" +
            "    Given I pay \"5\"\n" +
            "    Then I get a <receipt>\n" +
            "  Scenario: Refund\n" +
            "    Given I ask for a refund\n";

        /// <summary>
        /// Statuses, notes and the Failed count are set directly, so the exports see a failed run
        /// without any execution.
        /// </summary>
        static testCycle RanCycle()
        {
            var cycle = excute.compileScript(Feature);
            cycle.Filter = "@smoke";
            cycle.ApplyFilter();
            // testCases[0] is Pay, the first scenario of the feature.
            var pay = cycle.testCases[0];
            pay.status = testStatus.Failed;
            pay.testSteps[0].status = testStatus.Passed;
            pay.testSteps[1].status = testStatus.Failed;
            pay.testSteps[1].userNotes = "no receipt";
            cycle.Failed = 1;
            return cycle;
        }

        [Fact]
        public void ExportAsHTMLFillsTheTemplatesWithTheScenariosThatRan()
        {
            string html = RanCycle().ExportAsHTML();

            // The feature's "&" has to come out as "&amp;" in the HTML.
            Assert.Contains("<title>Cash &amp; carry</title>", html);
            Assert.Contains("<li><a href='#tc0'>Pay</a></li>", html);
            Assert.Contains("id=\"tc0\"", html);
            // The step text is escaped and the tester's note follows it after a line break.
            Assert.Contains("Then I get a &lt;receipt&gt;<br/><span class=\"tsUserNote\">no receipt</span>", html);
            Assert.Contains("[Failed]", html);
            // Refund is the scenario the @smoke filter leaves out.
            Assert.DoesNotContain("Refund", html);
            // Every %% marker of the templates has to be replaced.
            Assert.DoesNotContain("%%", html);
        }

        [Fact]
        public void ExportResultsAsSheetsWritesXlsxXmlAndCsv()
        {
            var cycle = RanCycle();
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

            cycle.ExportResultsAsSheets(Path.Combine(dir, "run.xlsx"));
            using (var zip = ZipFile.OpenRead(Path.Combine(dir, "run.xlsx")))
            {
                // An xlsx file is a zip archive, so all its .xml parts are joined and searched
                // together.
                string xml = string.Concat(zip.Entries.Where(e => e.Name.EndsWith(".xml")).Select(e => new StreamReader(e.Open()).ReadToEnd()));
                Assert.Contains("Cash &amp; carry", xml);
                Assert.Contains("no receipt", xml);
            }

            cycle.ExportResultsAsSheets(Path.Combine(dir, "run.xml"));
            Assert.Contains("no receipt", File.ReadAllText(Path.Combine(dir, "run.xml")));

            // Unlike the xml formats, the csv keeps "&" as it is and writes run-cases.csv and
            // run-steps.csv beside run.csv.
            cycle.ExportResultsAsSheets(Path.Combine(dir, "run.csv"));
            Assert.Contains("Cash & carry", File.ReadAllText(Path.Combine(dir, "run.csv")));
            Assert.Contains("Pay,Failed,2,0,0,0", File.ReadAllText(Path.Combine(dir, "run-cases.csv")));
            string steps = File.ReadAllText(Path.Combine(dir, "run-steps.csv"));
            Assert.Contains("1:2", steps);
            Assert.Contains("no receipt", steps);
        }
    }
}
