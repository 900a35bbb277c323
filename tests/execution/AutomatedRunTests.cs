/*
 * Runs @javascript scenarios in Chromium against a local TestSite page, on Ui.Run's STA thread.
 * The feature's URL placeholder is replaced with the site's address before compiling. A
 * js/features.js file adds a custom statement, and a settings file makes the browser load it on
 * every page. The test checks each step's status and execution method, the value recorded into
 * dynamic data, and the failures for missing text and a non-file field.
 */
using System.IO;
using System.Linq;
using pickle.core;
using pickle.Tests.automation;
using Xunit;

namespace pickle.Tests.execution
{
    public class AutomatedRunTests
    {
        /// <summary>
        /// The first eight steps of the first scenario should pass. "Goodbye Ann" never appears, so
        /// the ninth step fails. The second scenario tries to attach a file to a text field.
        /// </summary>
        const string Feature =
@"Feature: Greeting page
  @javascript
  Scenario: Greet a visitor
    Given I go to ""%url%index.html""
    Then the response status code should be 200
    And I should see ""Pickle Automation Unit Test""
    When I fill in ""who"" with ""Ann""
    And I press ""go""
    And I record the innertext of ""out"" to {greeting}
    Then ""{greeting}"" equals ""Hello Ann""
    And the greeting reads ""Hello Ann""
    And I should see ""Goodbye Ann""

  @javascript
  Scenario: Attach to a text field
    Given I go to ""%url%index.html""
    When I attach the file ""greeting.json"" to ""who""
";

        /// <summary>
        /// The comment line maps the statement name to a pattern. The step passes only when args[1]
        /// equals the page's "out" text, so args[1] must carry the captured greeting.
        /// </summary>
        const string FeaturesJs =
@"// pickle statement: pickleGreeting = then the greeting reads ""(.+)""
window.pickleGreeting = function (element, args) {
    var text = document.getElementById('out').textContent;
    return JSON.stringify({ success: text == args[1], message: text });
};
";

        [Fact]
        public void AJavascriptScenarioDrivesChromiumAndRecordsEachStep()
        {
            using (var site = new TestSite())
            {
                string dir = Ui.TempDir();
                Directory.CreateDirectory(Path.Combine(dir, "js"));
                File.WriteAllText(Path.Combine(dir, "js", "features.js"), FeaturesJs);
                // The script's own settings: the browser gets js/features.js on every page.
                File.WriteAllText(Path.Combine(dir, "greeting.json"), "{ \"forceScriptLoad\": true }");
                testCycle tc = Ui.Compile(dir, "greeting.feature", Feature.Replace("%url%", site.Url));
                status result = status.sucess;

                Ui.Run(() => result = excute.ExecuteWithoutConfig(null, tc, site.DriverFolder));

                // The run returns success even though steps failed; the results are read from the
                // cycle instead.
                Assert.Equal(status.sucess, result);
                var steps = tc.testCases[0].testSteps;
                Assert.All(steps.Take(8), s => Assert.True(s.status == testStatus.Passed, s.text + ": " + s.userNotes));
                Assert.Equal(ExecutionMethod.AutoWeb, steps[0].method);
                // steps[6] compares two plain values, so it is calculated without the browser.
                Assert.Equal(ExecutionMethod.Calculated, steps[6].method);
                // The {greeting} placeholder is stored under the name without braces.
                Assert.Equal("Hello Ann", tc.dynamicData.getValue("greeting"));
                Assert.Equal(testStatus.Failed, steps[8].status);
                // "who" has no type attribute, so it is no file field.
                Assert.Contains("is not an of type 'file'", tc.testCases[1].testSteps[1].userNotes);
                Assert.Equal(testStatus.Failed, tc.status);
                Assert.Equal(site.DriverFolder, tc.driverLocation);
            }
        }
    }
}
