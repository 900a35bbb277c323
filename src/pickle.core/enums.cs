using System.Text.RegularExpressions;
using System.Windows.Forms;


namespace pickle.core
{
    /// <summary>
    /// Serializable, so renaming or reordering members changes what previously stored plans read
    /// back as.
    /// </summary>
    [System.Serializable]
    public enum testPlanScriptCompileStatus
    {
        /// <summary>
        /// Compiled OK
        /// </summary>
        OK,
        /// <summary>
        /// Compilation found errors
        /// </summary>
        Failed,
        /// <summary>
        /// Compilation found warnins, but is OK
        /// </summary>
        Warning,
        /// <summary>
        /// The script no longer exist
        /// </summary>
        DoesNotExist,
        /// <summary>
        /// Script is not compiled
        /// </summary>
        NotCompiled,

        /// <summary>
        /// file is found corrupt or has BOM at start of file, use EditorUtilities.removeBOM
        /// </summary>
        Invalid
    }
    /// <summary>
    /// Decides how the script's standard output is judged against the rule argument to give the
    /// test result.
    /// </summary>
    [System.Serializable]
    public enum testPlanScriptRules
    {
        /// <summary>
        /// No rule is applied to the output.
        /// </summary>
        None,

        /// <summary>
        /// Verify that the standard output of the script execution matches this argument. So if the script is just doing an echo of true, then, the test is passed. Another way of seeing this is: the test contains a text, and we check if the execution of the script generates that same string as its output. 
        /// </summary>
        PassOnly,

        /// <summary>
        /// Verify that  the standard output of the script execution DOES NOT matches this argument. If the script is echoing something different to false, the test is passed. 
        /// </summary>
        FailOnly,

        /// <summary>
        /// Using regular expression, verify that the standard output of the script execution matches the given regular expression.  . So, this rule has the same effects of PassOnly, but using regular expressions as a way of specifying what to match.
        /// </summary>
        MatchRegExp,

        /// <summary>
        /// Use EcmaScript evaluation. The output of the execution of this script is evaluated as an expression, and the test pass if this evaluation returns true. 
        /// </summary>
        Eval

    }

    /// <summary>
    /// Serializable; the kind decides how the script is run, with Unknown first so it is the value
    /// of an unset field.
    /// </summary>
    [System.Serializable]
    public enum testPlanScriptType
    {
        /// <summary>
        /// script type is unknow
        /// </summary>
        Unknown,

        /// <summary>
        /// regular PHP script of pickle. This script have the format that start with  "&#60;?php require_once(getenv("PICKLE_HOME") . "/pickle.engine/obnevan.core.inc.php")"
        /// </summary>
        Pickle,

        /// <summary>
        /// Behat script. This script uses the Behat framework, and it is a plain Behat file including " .feature" extension in the filename
        /// </summary>
        Behat,

        /// <summary>
        /// someother command that support calling outside of the environment.
        /// </summary>
        Command
    }
    /// <summary>
    /// Member names are lower case, so ToString() on a member gives the matching file extension,
    /// such as "xlsx".
    /// </summary>
    public enum ExportFormat
    {
        xls,
        xlsx,
        csv,
        pdf,
        xml
    }

    /// <summary>
    /// Variable scope
    /// </summary>
    public enum GherkinStatementScope
    {
        /// <summary>
        /// global
        /// </summary>
        global,
        /// <summary>
        /// cycle (background run)
        /// </summary>
        cycle,
        /// <summary>
        /// (within specific scenario)
        /// </summary>
        scenario
    }
    /// <summary>
    /// Test status enum
    /// </summary>
    [System.Serializable]
    public enum testStatus
    {
        /// <summary>
        /// Test is passed
        /// </summary>
        Passed,

        /// <summary>
        /// Test is failed
        /// </summary>
        Failed,

        /// <summary>
        /// Test is skipped (upon request)
        /// </summary>
        Skipped,

        /// <summary>
        /// Test has not been executed (could be result of a controled suspention (stop))
        /// </summary>
        NotExecuted,

        /// <summary>
        /// The test has warnings in preconditions, in this case, the stepAction of precondition is interpreted to be the warning message. Install preconditions are special steps that can help on preparing an environment for this particular test, so if these steps are not performed well, this test execution can be successful checking for environments that are something else than the one we are testing, and that obiously could led to some inconsistency in the results. So "PassedWithIssues" means: the test is passed, but the integratity of the results can not be ensured due to these preconditions.
        /// </summary>
        PassedWithIssues
    }
    /// <summary>
    /// Outcome of an operation; userCancelConfig is kept apart from failed so a user cancel can be
    /// told from an error.
    /// </summary>
    public enum status
    {
        sucess,
        failed,
        userCancelConfig
    }

    /// <summary>
    /// Severity of a message produced when validating Gherkin text.
    /// </summary>
    public enum gherkinValidatorEntryType
    {
        Error,
        Warning,
        Info
    }

    #region Execution Mode

    /// <summary>
    /// The numbers are given explicitly, so code that stores or compares these as integers keeps
    /// working; add new modes with new numbers rather than renumbering.
    /// </summary>
    public enum ExecutionMethod
    {
        Manual = 0,
        AutoWeb = 1,
        AutoDesktop = 2,
        Calculated = 3,
        Input = 4,
        AUTOMATIC = 5
    }

    #endregion

    #region Step Attributes Definition

    /// <summary>
    /// Specifies the resource type that will be used for step execution
    /// </summary>
    [System.Serializable]
    public enum testStepResourceType
    {
        /// <summary>
        /// Resource @resource is a URL
        /// </summary>
        URL,
        /// <summary>
        /// Resource @resource is a file path
        /// </summary>
        Path,
        /// <summary>
        /// Resource @resource is plain text
        /// </summary>
        Text,
        /// <summary>
        /// Resource @resource is numeric
        /// </summary>
        Number
    }

    #endregion

    /// <summary>
    /// Callback run when a written step sentence matches a known step pattern; matches holds the
    /// regex captures of that sentence, and onlyCreateIfNotExist asks the handler to leave an
    /// existing value in place instead of replacing it.
    /// </summary>
    public delegate GherkinStatementResult MatchedGherkinStatement(core.DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, core.ExecutionMethod method, automation.WebDriver autom);
}

namespace pickle.scite
{
    /// <summary>
    /// Traditional is 0, so it is the value of an unset field; ExecuteTest is set apart at 99 from
    /// the selectable styles.
    /// </summary>
    public enum sciteGherkinStyles
    {
        Blue = 1,
        Dark = 2,
        Traditional = 0,
        ExecuteTest = 99
    }

    /// <summary>
    /// Specifies the gherkin editor type
    /// </summary>
    public enum EditorType
    {
        /// <summary>
        /// Each kind selects how the editor treats the text; other covers anything not listed.
        /// </summary>
        gherkin,
        php,
        json,
        yml,
        /// <summary>
        /// Spelled as it stands; renaming it would break code that refers to the member or parses
        /// its name.
        /// </summary>
        hmtl,
        testplan,
        javascript,
        other
    }
}
