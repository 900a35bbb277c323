/*
 * Validates Gherkin source with gherkinValidator and builds a testCycle from its results. The good
 * feature checks how outlines expand into one case per example row and how background steps and
 * feature tags reach each case. It also checks how the #define, #protect and #instruction comments
 * attach to cases and steps. The bad feature checks that each error is logged with its line.
 */
using System.Linq;
using pickle.core;
using Xunit;

namespace pickle.Tests.core
{
    public class ValidateTests
    {
        /// <summary>
        /// Feature tag, background, #define, #instruction, #protect and a two-row outline, all in
        /// one valid source.
        /// </summary>
        const string Good =
            "@web\n" +
            "Feature: Cash withdrawal\n" +
            "  #define: pin = 1234\n" +
            "  Background:\n" +
            "    Given the machine has money\n" +
            "\n" +
            "  @smoke\n" +
            "  Scenario: Withdraw\n" +
            "    #instruction: insert the card first\n" +
            "    When I ask for \"20\"\n" +
            "    Then I get \"20\"\n" +
            "\n" +
            "  Scenario Outline: Withdraw amounts\n" +
            "    #protect: pin\n" +
            "    When I ask for \"<amount>\"\n" +
            "    Then I get \"<amount>\"\n" +
            "    Examples:\n" +
            "      | amount |\n" +
            "      | 10     |\n" +
            "      | 50     |\n";

        [Fact]
        public void AGoodFeatureHasNoErrorsAndGivesACaseForEachScenarioAndExampleRow()
        {
            var val = new gherkinValidator();
            Assert.True(val.validateSource(Good));
            Assert.Equal(0, val.Errors);
            Assert.Empty(val.log);

            // The cycle takes the validator's results and the raw source, and keeps the source
            // unchanged.
            var cycle = new testCycle(val.results, Good);
            Assert.Equal("Cash withdrawal", cycle.text);
            Assert.Equal(Good, cycle.rawScript);
            Assert.Equal("", cycle.Filter);
            // The outline yields one case per example row, each named after the outline: 1
            // scenario plus 2 rows makes 3 cases.
            Assert.Equal(new[] { "Withdraw", "Withdraw amounts", "Withdraw amounts" }, cycle.testCases.Select(c => c.text));
            Assert.Equal(3, cycle.CaseCount);
            // Each case gets the background step before its own two steps: 3 cases × 3 steps = 9.
            Assert.Equal(9, cycle.StepCount);

            var first = cycle.testCases[0];
            // The feature tag comes before the scenario tag, joined by a space.
            Assert.Equal("@web @smoke", first.tags);
            Assert.Equal(new[] { "Given the machine has money", "When I ask for \"20\"", "Then I get \"20\"" }, first.testSteps.Select(s => s.text));
            Assert.True(first.testSteps[0].isBackgroundStep);
            // The #instruction comment belongs to the step after it and does not appear in any
            // step text.
            Assert.Equal(new[] { "insert the card first" }, first.testSteps[1].instruction);
            Assert.True(cycle.HasPickleInstructions);
            // A feature-level #define reaches each case. Without #protect, the variable is not
            // protected.
            Assert.Equal("1234", first.preDefinedData.getValue("pin"));
            Assert.False(first.preDefinedData.vars.Single().protect);

            // Case 2 is the second example row, so <amount> is replaced by 50.
            var row2 = cycle.testCases[2];
            Assert.Equal(new[] { "Given the machine has money", "When I ask for \"50\"", "Then I get \"50\"" }, row2.testSteps.Select(s => s.text));
            // #protect inside the outline marks pin as protected for that outline's cases.
            Assert.True(row2.preDefinedData.vars.Single(v => v.var == "pin").protect);
            Assert.Equal(new[] { "@web", "@smoke" }, cycle.tags);
        }

        [Fact]
        public void ABadFeatureGivesEachErrorWithItsLine()
        {
            const string bad =
                "Feature: Broken\n" +
                "  Scenario: One\n" +
                "    Given I type \"hello\n" +
                "    And a table\n" +
                "      | a | b |\n" +
                "      | 1 | 2\n" +
                "    Then this is fine\n" +
                "\n" +
                "  Not a keyword here\n";

            var val = new gherkinValidator();
            val.validateSource(bad);

            var errors = val.log.Where(e => e.type == gherkinValidatorEntryType.Error).ToList();
            Assert.Contains(errors, e => e.line == 2 && e.message == "String not closed.");
            Assert.Contains(errors, e => e.line == 5 && e.message == "Table missing end marker ('|').");
            Assert.Contains(errors, e => e.line == 8 && e.message == "Line does not start with a tag, keyword, comment or table.");
            // That line also gets a second error whose message starts with "(9:". Nine is one more
            // than the zero-based line.
            Assert.Contains(errors, e => e.line == 8 && e.message.StartsWith("(9:"));
            // Errors counts only Error entries, matching the filtered log.
            Assert.Equal(errors.Count, val.Errors);

            // The parse failed, so the editor's cycle comes out empty rather than failing.
            Assert.Empty(new testCycle(val.results, bad).testCases);
        }
    }
}
