/*
 * A placeholder Gherkin handler that ignores every argument and always reports a successful match
 * with the message "worked".
 */
using System.Text.RegularExpressions;
using System.Windows.Forms;
using pickle.automation;

namespace pickle.core.GherkinStatements
{
    public class unitTest
    {
    
        public static GherkinStatementResult UnitTestBasic(DynamicTestData data, string statement, MatchCollection matches, Form parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {

            GherkinStatementResult result = new GherkinStatementResult();

            result.success = true;
            result.matched = true;
            
            result.message = "worked";

            return result;
        }
    }
}
