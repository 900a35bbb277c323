/*
 * Keeps one process-wide list of step definitions and matches Gherkin steps against it in list
 * order, so the first entry that matches wins. Init runs the built-in dynamic-data and
 * browser-automation statement setups once, and CreateStatement adds global entries that carry a
 * processor. parseStatementsfromJSScript adds cycle- or scenario-scoped entries read from comments
 * in a script. CheckStatement sends a global match to that entry's processor and a non-global
 * match that has a JS target to BrowserAutomation.processCustomJSStatement. Entries whose
 * expression throws are flagged, and GetJSScriptErrors collects them; ClearStatementsByType
 * removes entries by scope.
 */
using Gherkin;
using pickle.automation;
using pickle.core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text.RegularExpressions;
using OpenQA.Selenium;


namespace pickle.core
{
    public static class CustomGherkinStatements
    {

        public static bool canUseUI = true;

        /// <summary>
        /// Guards Init so the built-in sets register only once; clearing the global scope resets it
        /// so they are registered again.
        /// </summary>
        private static bool pGlobalInit = false;

        public static void Init()
        {
            if (!pGlobalInit)
            {
                pickle.core.GherkinStatements.DynamicDataStatements.Init();
                pickle.core.GherkinStatements.BrowserAutomation.Init();
                pGlobalInit = true;
            }
        }

        public static List<CustomGherkinStatement> statements = new List<CustomGherkinStatement>();

        /// <summary>
        /// Returns the result of the first entry that matches. If nothing matches, it returns an
        /// unmatched result carrying the errors of entries that failed here for the first time.
        /// </summary>
        public static GherkinStatementResult CheckStatement(string statement, DynamicTestData data, Form Parent, ExecutionMethod method, pickle.automation.WebDriver autom)
        {
            Init();

            string Err = "";
            bool hasErr = false;
            // iterate through our collection of statements and look for a match
            foreach (CustomGherkinStatement statDef in statements)
            {
                MatchCollection matches = null;
                try
                {
                    
                    string myPattern = "^\\s*(?:Then|When|Given|And|But|then|when|given|and|but)\\s+" + statDef.regularExpression;
                    // Detected in any letter case; the handler receives it as a flag.
                    bool onlyCreateIfNotExist = statement.ToLower().Contains(" (if it does not exist)");
                    Regex Rgx = new Regex(myPattern);
                    matches = Rgx.Matches(statement);
                    // An entry that matches but is neither global nor has a JS target falls
                    // through, and the search goes on with the next entry.
                    if (matches.Count != 0 && statDef.scope == GherkinStatementScope.global)
                    {
                        return statDef.process(data, statement, matches, Parent, onlyCreateIfNotExist, method, autom);
                    }

                    else if (matches.Count != 0 && statDef.scope != GherkinStatementScope.global && statDef.jsTarget != null)
                    {
                        // Not globally scoped so we must pass it through to a standard script.
                        return GherkinStatements.BrowserAutomation.processCustomJSStatement(data, statement, matches, Parent, onlyCreateIfNotExist, method, autom, statDef.jsTarget, statDef.elementTargetCapture);
                    }
                }
                catch (Exception ex)
                {
                    // An entry that matched and then failed while it ran fails the step: its
                    // expression is sound, so it is not marked and no other entry is tried.
                    if (matches != null && matches.Count != 0)
                    {
                        return new GherkinStatementResult() { success = false, matched = true, message = "Internal Error. " + ex.Message, ExecuteVia = ExecutionMethod.Calculated };
                    }
                    // An entry flagged earlier, including by IsSupportedStatement, adds nothing to
                    // Err. So hasErrors can be false even though broken entries exist.
                    if (!statDef.hasError)
                    {
                        statDef.hasError = true;
                        statDef.errMessage = ex.Message;
                        hasErr = true;
                        Err += ex.Message + "\r\n-------------------------------------------------------\r\n";
                    }
                }

            }
            return new GherkinStatementResult() { matched = false, hasErrors = hasErr, Errors = Err };
        }

        /// <summary>
        /// Uses the same keyword-prefixed pattern but ignores scope and JS target: any match counts
        /// as supported.
        /// </summary>
        public static bool IsSupportedStatement(string statement)
        {
            Init();
            // iterate through our collection of statements and look for a match
            foreach (CustomGherkinStatement statDef in statements)
            {
                try
                {
                    string myPattern = "^\\s*(?:Then|When|Given|And|But|then|when|given|and|but)\\s+" + statDef.regularExpression;
                    Regex Rgx = new Regex(myPattern);
                    MatchCollection matches = Rgx.Matches(statement);
                    if (matches.Count != 0)
                    {
                        return true;
                    }
                } catch (Exception Err)
                {
                    if (!statDef.hasError)
                    {
                        statDef.hasError = true;
                        statDef.errMessage = Err.Message;
                        // Shown only on an entry's first failure, because the shared hasError flag
                        // silences it afterwards.
                        MessageBox.Show("Error occured when processing test statement against aupported gherkin statements. The supported statement is invalid!\r\n\r\n" + Err.Message, "Process Statement", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                        
                }
            }

            return false;
        }

        public static void ClearStatementsByType(GherkinStatementScope gsType)
        {
            // Walks backwards so that RemoveAt does not shift entries that have not been checked
            // yet.
            for (int i = statements.Count - 1; i > -1; i--)
            {
                if (statements[i].scope == gsType)
                {
                    statements.RemoveAt(i);
                }
            }

            if (gsType == GherkinStatementScope.global)
            {
                pGlobalInit = false;
            } 

        }

        /// <summary>
        /// Always registers as global with the given processor attached. Duplicates are not
        /// checked, and the entry added earlier wins a match.
        /// </summary>
        public static void CreateStatement(string RegEx, string Example, string Desc, MatchedGherkinStatement processor)
        {
            CustomGherkinStatement stat = new CustomGherkinStatement();
            stat.regularExpression = RegEx;
            stat.example = Example;
            stat.description = Desc;
            stat.scope = GherkinStatementScope.global;
            stat.processor += processor;
            statements.Add(stat);
        }

        public static void parseStatementsfromJSScript(string script, GherkinStatementScope intendedScope)
        {
            Init();

            MatchCollection mC;
            Regex Rgx;

            // Reads comment lines like "// pickle statement : fnName = Given step text". Group 1
            // is the JS target name, group 2 the keyword and group 3 the rest of the line, which
            // may keep a trailing "\r".
            Rgx = new Regex(@"\s*\/\/\s*pickle\sstatement\s*:\s*([a-zA-Z\.0-9_\$]+)\s*\=\s*(given|when|and|then|but)\s(.*)", RegexOptions.IgnoreCase);
            mC = Rgx.Matches(script);

            if (mC.Count < 1) return;

            foreach (Match m in mC)
            {
                int elementCapture = -1;

                string[] parts = m.Groups[3].Value.Split('(');
                string r;
                string captureswith = null;
                CustomGherkinStatement statDef;

                for (int i = 0; i < parts.Count(); i++)
                {
                    if (parts[i].ToLower().StartsWith("webelement)"))
                    {
                        // this is the anchor point
                        captureswith = "(" + parts[i].Substring(0, 11);
                        elementCapture = i - 1;
                        break;
                    }
                }

                r = m.Groups[3].Value.Replace("\r", "");
                if (captureswith != null)
                {
                    // Every occurrence of that exact placeholder text becomes a "(.*)" capture
                    // group.
                    r = r.Replace(captureswith,"(.*)");
                    
                }

                // The example always starts with "Given", whatever keyword the comment used, and
                // keeps the placeholder as written.
                statDef = new CustomGherkinStatement()
                {
                    regularExpression = r,
                    example = "Given " + m.Groups[3].Value.Replace("\r", ""),
                    description = "Custom JavaScript Statement",
                    jsTarget = m.Groups[1].Value,
                    elementTargetCapture = elementCapture,
                    scope = intendedScope
                };
                statements.Add(statDef);
            }
        }

        public static List<string> GetJSScriptErrors()
        {
            List<string> errors = new List<string>();

            foreach(CustomGherkinStatement s in statements)
            {
                if (s.hasError)
                {
                    // Global entries have no JS target, so their brackets come out empty.
                    errors.Add(s.regularExpression + " :: Calling [" + s.jsTarget + "]\r\n" + s.errMessage);
                }
            }
            return errors;
        }
    }
}
