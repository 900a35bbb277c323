/*
 * Builds a test plan of one-scenario feature files linked by parent ID. It compiles each script
 * against the plan, runs the plan, and checks which scripts ran and in what order. A child runs
 * only when its parent's result fits its rule and its {count} condition holds, and variables carry
 * on from earlier scripts.
 */
using System.IO;
using pickle.core;
using Xunit;

namespace pickle.Tests.execution
{
    public class PlanRunTests
    {
        /// <summary>
        /// Writes name.feature into dir with the given steps and adds a Pickle script entry with
        /// its parent, rule and condition.
        /// </summary>
        static testPlanScript Script(testPlan plan, string dir, string name, string parent, testPlanScriptRules rule, string condition, string steps)
        {
            File.WriteAllText(Path.Combine(dir, name + ".feature"), "Feature: " + name + "\n  Scenario: " + name + "\n" + steps);
            var s = new testPlanScript() { Name = name, parent = parent, rule = rule, Condition = condition, type = testPlanScriptType.Pickle, projectRelativePath = name + ".feature" };
            plan.Scripts.Add(s);
            return s;
        }

        [Fact]
        public void ThePlanFollowsTheChildWhoseRuleAndConditionHold()
        {
            string dir = Ui.TempDir();
            var plan = new testPlan() { Name = "Till" };
            // "Root" marks the top of the plan. This script records 3 into {count} and passes.
            var root = Script(plan, dir, "open", "Root", testPlanScriptRules.None, "", "    Given I record 3 into {count}\n");
            var onFail = Script(plan, dir, "recount", root.ID, testPlanScriptRules.FailOnly, "", "    Given I record 0 into {count}\n");
            var tooMany = Script(plan, dir, "bank", root.ID, testPlanScriptRules.PassOnly, "{count} > 5", "    Given I record 9 into {count}\n");
            // The comment's <float> names no example column: a warning, which does not stop close from running.
            var close = Script(plan, dir, "close", root.ID, testPlanScriptRules.PassOnly, "{count} = 3", "    # the till holds <float>\n    Then \"{count}\" equals \"3\"\n");
            var after = Script(plan, dir, "audit", close.ID, testPlanScriptRules.FailOnly, "", "    Given I record 1 into {count}\n");
            // Each script is compiled against the plan before the run.
            foreach (testPlanScript s in plan.Scripts) s.Compile(dir, plan);
            status result = status.failed;

            Ui.Run(() => result = excute.ExecuteWithoutConfig(null, plan, dir));

            Assert.Equal(status.sucess, result);
            // -1 means not run. recount is FailOnly, but root passed. bank needs 3 > 5. close gets
            // 3 = 3 and runs second. audit is FailOnly, and close passed.
            Assert.Equal(new[] { 0, -1, -1, 1, -1 }, new[] { root.ExecutionOrder, onFail.ExecutionOrder, tooMany.ExecutionOrder, close.ExecutionOrder, after.ExecutionOrder });
            // close sees {count} only because it inherits the variables of the scripts before it.
            Assert.Equal(testStatus.Passed, close.testCycle.status);
            Assert.Equal(testStatus.NotExecuted, after.testCycle.status);
        }
    }
}
