/*
 * Holds one supported Gherkin step: its regular expression, example text, description and an
 * optional JavaScript target. A matched step goes to whatever handler is attached to the processor
 * event, and GherkinStatementResult carries the outcome back to the caller.
 */
using pickle.automation;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace pickle.core
{
    public class CustomGherkinStatement
    {

        public string regularExpression;
        public string example;
        public string description;
        public string jsTarget;
        /// <summary>
        /// Stays -1 unless a "(webelement)" placeholder was found in a script-defined step; it then
        /// holds that placeholder's capture index.
        /// </summary>
        public int elementTargetCapture = -1;
        public GherkinStatementScope scope = GherkinStatementScope.scenario;
        /// <summary>
        /// Set by CustomGherkinStatements the first time this entry's expression fails to compile
        /// or run, so the failure is reported once only.
        /// </summary>
        public bool hasError = false;
        public string errMessage = "";

        /// <summary>
        /// Same as the full overload, with the execution method fixed to Manual.
        /// </summary>
        public GherkinStatementResult process(DynamicTestData data, string statement, MatchCollection matches, Form parent, bool onlyCreateIfNotExist, WebDriver autom)
        {
            return process(data, statement, matches, parent, onlyCreateIfNotExist, ExecutionMethod.Manual, autom);
        }

        public event MatchedGherkinStatement processor;
        public GherkinStatementResult process(DynamicTestData data, string statement, MatchCollection matches, Form parent, bool onlyCreateIfNotExist, ExecutionMethod Method, WebDriver autom)
        {
            // A handler must be attached before any process call, because the event is invoked
            // directly with no null check.
            return processor(data, statement, matches, parent, onlyCreateIfNotExist, Method, autom);
        }
        /// <summary>
        /// Passes onlyCreateIfNotExist as false and the method as Manual.
        /// </summary>
        public GherkinStatementResult process(DynamicTestData data, string statement, MatchCollection matches, Form parent, WebDriver autom)
        {
            return processor(data, statement, matches, parent, false, ExecutionMethod.Manual, autom);
        }
    }

    public class GherkinStatementResult
    {
        public bool success;
        public bool matched;
        public bool protect;
        public string message;
        public bool hasErrors;
        public ExecutionMethod ExecuteVia;
        public string Errors = "";
    }
}
