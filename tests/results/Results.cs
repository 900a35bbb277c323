/*
 * Builds a fixed testPlan of two scripts from feature text, compiled with
 * core.excute.compileScript and then marked with step statuses and tallies by hand, plus
 * reflection helpers that read members of controls by name. Plan gives the Serve script order 0
 * under Root and the Close script order 1 under Serve's ID, and each script writes its feature to
 * a temp file used as the cycle's Source.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;

namespace pickle.Tests.results
{
    using core = global::pickle.core;
    using PickleUi = global::pickle.Tests.pickle.PickleUi;

    /// <summary>
    /// The results of a two-script plan, compiled by the project and recorded as a run records
    /// them: the first script has a passed, a failed (with a note) and a skipped step.
    /// </summary>
    internal static class Results
    {
        /// <summary>
        /// Three steps, matching the three statuses Plan gives Serve.
        /// </summary>
        public const string Serve =
"Feature: Counter service\r\n" +
"  Scenario: Serve a customer\r\n" +
"    Given the counter is open\r\n" +
"    When the customer asks for a form\r\n" +
"    Then the clerk stamps the form\r\n";

        public const string Close =
"Feature: Closing time\r\n" +
"  Scenario: Close the counter\r\n" +
"    Given the clerk pulls down the shutter\r\n";

        /// <summary>
        /// Set as userNotes of Serve's second step, the failed one.
        /// </summary>
        public const string Note = "no forms left";

        public static core.testPlan Plan()
        {
            var plan = new core.testPlan { Name = "Counter" };
            var serve = Script("Serve", 0, "Root", Serve, core.testStatus.Passed, core.testStatus.Failed, core.testStatus.Skipped);
            // Index 1 is the When step, which Script marked Failed.
            serve.testCycle.testCases[0].testSteps[1].userNotes = Note;
            plan.Scripts.Add(serve);
            // One step, passed, with Serve's ID as its parent.
            plan.Scripts.Add(Script("Close", 1, serve.ID, Close, core.testStatus.Passed));
            return plan;
        }

        /// <summary>Sets each step as executePlan.UpdateStep does, and tallies as executePlan.NextCase does.</summary>
        private static core.testPlanScript Script(string name, int order, string parent, string feature, params core.testStatus[] statuses)
        {
            // Only the first test case is marked; statuses fill its steps from index 0, so more
            // statuses than steps would index past the list.
            core.testCycle cycle = core.excute.compileScript(feature);
            cycle.Source = PickleUi.TempFile(name + ".feature", feature);
            cycle.StartedAt = DateTime.Now;
            core.testCase test = cycle.testCases[0];
            for (int i = 0; i < statuses.Length; i++)
            {
                test.testSteps[i].status = statuses[i];
                test.testSteps[i].method = core.ExecutionMethod.Manual;
            }
            test.Passed = statuses.Count(s => s == core.testStatus.Passed);
            test.Failed = statuses.Count(s => s == core.testStatus.Failed);
            test.Skipped = statuses.Count(s => s == core.testStatus.Skipped);
            // A failed step fails the case, while skipped steps alone leave it Passed; for Serve,
            // 1 passed, 1 failed and 1 skipped give Failed, so the cycle counts Failed 1 and
            // Passed 0.
            test.status = test.Failed > 0 ? core.testStatus.Failed : core.testStatus.Passed;
            cycle.Failed = test.Failed > 0 ? 1 : 0;
            cycle.Passed = 1 - cycle.Failed;
            cycle.status = test.status;
            cycle.EndedAt = DateTime.Now;
            return new core.testPlanScript { Name = name, ExecutionOrder = order, parent = parent, testCycle = cycle };
        }

        /// <summary>An internal member of a stand-in control (node text, sub-items, points).</summary>
        public static object Inner(object owner, string name)
        {
            var flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            var t = owner.GetType();
            // Tries a field first and falls back to a property; a field holding null also falls
            // through, and a name that is neither ends in a NullReferenceException.
            return (object)t.GetField(name, flags)?.GetValue(owner) ?? t.GetProperty(name, flags).GetValue(owner);
        }

        public static object[] Items(object collection)
        {
            // Reads the member named items of a collection and copies its elements to an array.
            return ((IEnumerable)Inner(collection, "items")).Cast<object>().ToArray();
        }
    }
}
