/*
 * Shows the results of a test plan run in two tabs: a summary with a tree of scripts, scenarios
 * and steps beside a chart of passed, skipped and failed step counts per scenario, and a rich-text
 * report for one script's test cycle. GenerateReport is the entry point: it fills the script
 * picker, builds the tree and chart from every script in execution order, then writes the defect
 * description and RTF report for the selected cycle. The cycle field is the state that the report
 * builders, exporters and picker share, so it must be set before they run.
 */
namespace pickle
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Syncfusion.Windows.Forms.Chart;
    using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;
    using testPlan = core.testPlan;
    using testCycleUtils = core.testCycleUtils;
    using NetSpell.SpellChecker;

    public partial class frmResults : System.Windows.Forms.Form
    {
        /// <summary>
        /// Must be assigned before GenerateReport, which walks its scripts by execution order from
        /// 0 until GetScriptByExecutionOrder returns null.
        /// </summary>
        public core.testPlan testplan; // Actual backing test plan for the visual container

        /// <summary>
        /// The test cycle that every report and export reads. It starts null and is set by
        /// GenerateReport or the script picker, so GenerateReportRTF, GetReport and the export
        /// methods need one of those to have run first.
        /// </summary>
        private core.testCycle cycle;

        /// <summary>
        /// Spell checker for the defect description box; the constructor subscribes to its events,
        /// and its EndOfText event writes the checked text back into the box.
        /// </summary>
        internal Spelling spell = new Spelling();

        /// <summary>
        /// Filled by GenerateReport with the HTML export of the cycle current at that moment;
        /// picking another script later does not refresh it.
        /// </summary>
        public string source = "";
        /// <summary>
        /// Filled at the same time as source, with the plain text export of the same cycle.
        /// </summary>
        public string sourceAsText = "";

        /// <summary>
        /// Target formats for GetReport: rtf is read from the report control, text and tfs share
        /// the cycle's text export, html comes from the cycle, and jira, git and markdown are built
        /// by ExportReport.
        /// </summary>
        public enum reportFormats {rtf, jira, git, text, markdown, tfs, html}

        /// <summary>
        /// Logical styles rather than fonts: InsertRTF maps each value to a font and colour, and
        /// InsertTxt maps the same values to markup for the text formats.
        /// </summary>
        private enum rtfFonts { h1, h2, h3, normal, error, warning, skip, pass, comment, emph, ascii }

        public frmResults()
        {
            // InitializeComponent must run before anything else touches the controls, including
            // the handlers wired below.
            InitializeComponent();
            // The spell-check handlers are attached once per form, so each form instance drives
            // its own checker.
            spell.MisspelledWord += new Spelling.MisspelledWordEventHandler(this.SpellChecker_MisspelledWord);
            spell.EndOfText += new Spelling.EndOfTextEventHandler(this.SpellChecker_EndOfText);
            spell.DoubledWord += new Spelling.DoubledWordEventHandler(this.SpellChecker_DoubledWord);
        }


        /// <summary>
        /// Printing is reported as unavailable in every case.
        /// </summary>
        public bool CanPrint()
        {
            return false;
        }

        private void frmResults_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Replaces the defect description with the cycle's start and end time, the current user
        /// name and machine name, one CRLF-ended line each. Anything typed into the box is lost,
        /// which is why this runs only when a script's report is built and not from the Apply
        /// button.
        /// </summary>
        public void GenerateDefectDesc()
        {

            txtDefectDesc.Clear();

            txtDefectDesc.Text =  "Executed @ " + cycle.StartedAt.ToLongDateString() + " " +cycle.StartedAt.ToLongTimeString() + "\r\n";
            txtDefectDesc.Text += "Completed @ " + cycle.EndedAt.ToLongDateString() + " " + cycle.EndedAt.ToLongTimeString() + "\r\n";
            txtDefectDesc.Text += "Executed by : " + Environment.UserName + "\r\n";
            txtDefectDesc.Text += "Executed on : " + Environment.MachineName + "\r\n";
            
        }

        /// <summary>
        /// Rebuilds the Report tab from scratch for the current cycle by appending styled runs in
        /// document order: title, automation config, defect description, summary counts, each
        /// non-ignored scenario with its steps, dynamic data, then any custom JS errors. The defect
        /// text is read from txtDefectDesc at call time, which is why Apply only needs to call this
        /// method.
        /// </summary>
        public void GenerateReportRTF()
        {

            // Hands ErrHelper, through a static field, the plan source, two blank lines, then the
            // cycle's raw script, before any report text is written.
            core.tools.ErrHelper.source = testplan.GetAsSource() + "\r\n\r\n" + cycle.rawScript;

            rtfText.Clear();

            // The title starts unindented whatever indent the previous build left behind.
            rtfText.SelectionIndent = 0;

            // currScript is the execution-order index, the same number shown as the "[n]" prefix
            // in the script picker.
            InsertRTFLine("Test Report for Test Plan/Cycle:: " + testplan.Name + "/" + cycle.text + " [" + currScript.ToString() + "]", rtfFonts.h1);
            InsertRTFLine(cycle.userDescription, rtfFonts.h2);
            InsertRTFLine(cycle.userNotes, rtfFonts.normal);
            InsertRTF("Filter/Tags:", rtfFonts.emph);
            InsertRTFLine(cycle.Filter, rtfFonts.normal);
            InsertRTFBlankLine();
            InsertRTFLine("Automation Config", rtfFonts.h2);
            InsertRTF("Selenium Driver: ", rtfFonts.emph);
            InsertRTFLine(cycle.config.SeleniumDriverName , rtfFonts.normal);
            // The custom driver name line appears only for the custom target; for every other
            // target it is omitted.
            if (cycle.config.SeleniumTarget == automation.SeleniumTarget.custom)
            {
                InsertRTF("Selenium Custom Driver: ", rtfFonts.emph);
                InsertRTFLine(cycle.config.SeleniumCustomDriverName, rtfFonts.normal);
            }
            InsertRTF("Selenium Driver path: ", rtfFonts.emph);
            InsertRTFLine(config.DriverPath, rtfFonts.normal);
            InsertRTF("Selenium TimeOut: ", rtfFonts.emph);
            // The timeout is printed with a unit, e.g. a value of 30 prints "30 secs".
            InsertRTFLine(cycle.config.SeleniumWaitTimoutSeconds.ToString() + " secs", rtfFonts.normal);
            InsertRTF("Fail Quietly: ", rtfFonts.emph);
            InsertRTFLine(cycle.config.FailQuietly ? "Yes" : "No", rtfFonts.normal);
            InsertRTF("Stop On Fail (if quiet): ", rtfFonts.emph);
            InsertRTFLine(cycle.config.StopOnFail ? "Yes" : "No", rtfFonts.normal);
                    
            InsertRTFBlankLine();

            InsertRTFLine("Defect Description", rtfFonts.h2);
            InsertRTFLine(txtDefectDesc.Text, rtfFonts.emph);
            InsertRTFLine("Summary", rtfFonts.h2);

            // Chooses the status colour; the checks compare against distinct values, so at most
            // one matches and any other status keeps the normal black style.
            rtfFonts s = rtfFonts.normal;
            if (cycle.status == core.testStatus.Passed)
            {
                s = rtfFonts.pass;
            }
            if (cycle.status == core.testStatus.PassedWithIssues)
            {
                s = rtfFonts.warning;
            }
            if (cycle.status == core.testStatus.Failed)
            {
                s = rtfFonts.error;
            }
            if (cycle.status == core.testStatus.Skipped)
            {
                s = rtfFonts.skip;
            }
            InsertRTF("Status:", rtfFonts.emph);
            InsertRTFLine(cycle.status.ToString(), s);
            
            InsertRTF("Failed:", rtfFonts.emph);
            InsertRTFLine(cycle.Failed.ToString(), rtfFonts.error);
            InsertRTF("Passed:", rtfFonts.emph);
            InsertRTFLine(cycle.Passed.ToString(), rtfFonts.pass);
            InsertRTF("Total Cases:", rtfFonts.emph);
            InsertRTFLine(cycle.CaseCount.ToString(), rtfFonts.normal);

            InsertRTFBlankLine();
           
            InsertRTFLine("Test Cases", rtfFonts.h2);

            // Ignored test cases are left out of the report together with all their steps.
            foreach (core.testCase test in cycle.testCases)
            {
                if (test.Ignore == false)
                {
                    InsertRTFBlankLine();
                    // Each scenario heading returns to indent 0 because the previous scenario's
                    // last step left the indent at level 3.
                    RTFIndent( 0);
                    InsertRTFLine("Scenario: " + test.text, rtfFonts.h3);

                    s = rtfFonts.normal;
                    if (test.status == core.testStatus.Passed)
                    {
                        s = rtfFonts.pass;
                    }
                    if (test.status == core.testStatus.PassedWithIssues)
                    {
                        s = rtfFonts.warning;
                    }
                    if (test.status == core.testStatus.Failed)
                    {
                        s = rtfFonts.error;
                    }
                    if (test.status == core.testStatus.Skipped)
                    {
                        s = rtfFonts.skip;
                    }
                    InsertRTF("## Status:", rtfFonts.emph);
                    InsertRTFLine(test.status.ToString(), s);

                    foreach (core.testStep step in test.testSteps)
                    {
                        s = rtfFonts.normal;
                        if (step.status == core.testStatus.Passed)
                        {
                            s = rtfFonts.pass;
                        }
                        if (step.status == core.testStatus.PassedWithIssues)
                        {
                            s = rtfFonts.warning;
                        }
                        if (step.status == core.testStatus.Failed)
                        {
                            s = rtfFonts.error;
                        }
                        if (step.status == core.testStatus.Skipped)
                        {
                            s = rtfFonts.skip;
                        }
                        // Steps, their notes and their execution method sit at indent levels 1, 2
                        // and 3, which RTFIndent turns into 30, 60 and 90 pixels.
                        RTFIndent( 1);
                        InsertRTFLine(step.text + " ## [" + step.status.ToString() + "]", s);

                        if (step.userNotes != "")
                        {
                            RTFIndent( 2);
                            // Each CRLF in the notes becomes CRLF plus "##", so continuation lines
                            // carry the marker too; e.g. "a\r\nb" prints "## Notes: a" and then
                            // "##b".
                            InsertRTFLine("## Notes: " + step.userNotes.Replace("\r\n", "\r\n##"), rtfFonts.comment);
                        }
                        RTFIndent( 3);
                        InsertRTFLine("## Execution Method: " + step.method.ToString(), rtfFonts.comment);

                    }
                }
            }
            // Indent goes back to 0 so the sections after the loop are not left at step-method
            // depth.
            RTFIndent( 0);
            InsertRTFBlankLine();

            InsertRTFLine("Dynamic Data (Variables)", rtfFonts.h2);
            InsertRTFBlankLine();
            // The data list goes in a fixed-width Courier New run with no newline after it; the JS
            // error section, when present, starts with a blank line that ends this run's line.
            InsertRTF(cycle.dynamicData.GetDataList(), rtfFonts.ascii);

            // The error section is written only when the custom JS statement list has at least one
            // entry.
            List<string> jsErrors = core.CustomGherkinStatements.GetJSScriptErrors();
            if (jsErrors.Count > 0)
            {
                InsertRTFBlankLine();
                InsertRTFLine("Custom JS Statement Errors", rtfFonts.h2);
                foreach (string jsError in jsErrors)
                {
                    InsertRTFBlankLine();
                    InsertRTFLine(jsError, rtfFonts.normal);
                }
            }
        }

        /// <summary>
        /// Dispatches on the requested format. Every reportFormats value has a branch, so null is
        /// returned only for a value outside the enum. The rtf branch returns what the control
        /// holds now, i.e. the output of the last GenerateReportRTF call, without rebuilding it.
        /// </summary>
        public string GetReport(reportFormats format)
        {
            if (format == reportFormats.rtf) return rtfText.Rtf;
            // tfs shares the cycle's plain text export with text.
            if ((format == reportFormats.text) || (format == reportFormats.tfs)) return cycle.ExportAsText();
            if (format == reportFormats.html) return cycle.ExportAsHTML();
            if ((format == reportFormats.jira) || (format == reportFormats.git) || (format == reportFormats.markdown)) return ExportReport(format);

            return null;

        }

        /// <summary>
        /// Builds the same outline as the RTF report as a string for jira, git and markdown by
        /// passing each rtfFonts style through InsertTxt. It has no automation config or JS error
        /// sections, and its title shows only the cycle text. The three formats handled elsewhere
        /// get null at once.
        /// </summary>
        public string ExportReport(reportFormats format)
        {

            if ((format == reportFormats.html) || (format == reportFormats.text) || (format == reportFormats.rtf)) return null;

            var res = "";


            // Each helper returns a fragment that ends in a lone CR when a newline is requested,
            // so the lines of the result are separated by CR rather than CRLF.
            res += InsertTxtLine("Test Report for scenario:: " + cycle.text, rtfFonts.h1, format);
            res += InsertTxtLine(cycle.userDescription, rtfFonts.h2, format);
            res += InsertTxtLine(cycle.userNotes, rtfFonts.normal, format);
            res += InsertTxtBlankLine(format);
            res += InsertTxtLine("Defect Description", rtfFonts.h2, format);
            res += InsertTxtLine(txtDefectDesc.Text, rtfFonts.emph, format);

            
            res += InsertTxtLine("Summary", rtfFonts.h2, format);
            rtfFonts fmt = rtfFonts.normal;
            if (cycle.status == core.testStatus.Passed)
            {
                fmt = rtfFonts.pass;
            }
            if (cycle.status == core.testStatus.PassedWithIssues)
            {
                fmt = rtfFonts.warning;
            }
            if (cycle.status == core.testStatus.Failed)
            {
                fmt = rtfFonts.error;
            }
            if (cycle.status == core.testStatus.Skipped)
            {
                fmt = rtfFonts.skip;
            }
            res += InsertTxt("Status:", rtfFonts.emph, format);
            res += InsertTxtLine(cycle.status.ToString(), fmt, format);

            res += InsertTxt("Failed:", rtfFonts.emph, format);
            res += InsertTxtLine(cycle.Failed.ToString(), rtfFonts.error, format);
            res += InsertTxt("Passed:", rtfFonts.emph, format);
            res += InsertTxtLine(cycle.Passed.ToString(), rtfFonts.pass, format);
            res += InsertTxt("Total Cases:", rtfFonts.emph, format);
            res += InsertTxtLine(cycle.CaseCount.ToString(), rtfFonts.normal, format);
            res += InsertTxtBlankLine(format);
            res += InsertTxtLine("Test Cases", rtfFonts.h2, format);

            // Same ignore filter and status-to-style choice as GenerateReportRTF, so both reports
            // list the same scenarios and steps.
            foreach (core.testCase test in cycle.testCases)
            {
                if (test.Ignore == false)
                {
                    res += InsertTxtBlankLine(format);
                    res += TxtIndent(0, format);
                    res += InsertTxtLine("Scenario: " + test.text, rtfFonts.h3, format);

                    fmt = rtfFonts.normal;
                    if (test.status == core.testStatus.Passed)
                    {
                        fmt = rtfFonts.pass;
                    }
                    if (test.status == core.testStatus.PassedWithIssues)
                    {
                        fmt = rtfFonts.warning;
                    }
                    if (test.status == core.testStatus.Failed)
                    {
                        fmt = rtfFonts.error;
                    }
                    if (test.status == core.testStatus.Skipped)
                    {
                        fmt = rtfFonts.skip;
                    }
                    res += InsertTxt("## Status:", rtfFonts.emph, format);
                    res += InsertTxtLine(test.status.ToString(), fmt, format);

                    foreach (core.testStep step in test.testSteps)
                    {
                        fmt = rtfFonts.normal;
                        if (step.status == core.testStatus.Passed)
                        {
                            fmt = rtfFonts.pass;
                        }
                        if (step.status == core.testStatus.PassedWithIssues)
                        {
                            fmt = rtfFonts.warning;
                        }
                        if (step.status == core.testStatus.Failed)
                        {
                            fmt = rtfFonts.error;
                        }
                        if (step.status == core.testStatus.Skipped)
                        {
                            fmt = rtfFonts.skip;
                        }

                        // In these formats TxtIndent gives 2, 4 and 6 leading spaces for levels 1
                        // to 3.
                        res += TxtIndent(1, format);
                        res +=  InsertTxtLine(step.text + " ## [" + step.status.ToString() + "]", fmt, format);

                        if (step.userNotes != "")
                        {
                            res += TxtIndent(2, format);
                            res += InsertTxtLine("## Notes: " + step.userNotes.Replace("\r\n", "\r\n##"), rtfFonts.comment, format);

                        }

                        res += TxtIndent(3, format);
                        res += InsertTxtLine("## Execution Method: " + step.method.ToString(), rtfFonts.comment, format);

                    }
                }
            }

            res += TxtIndent(0, format);
            res += InsertTxtBlankLine(format);

            res += InsertTxtLine("Dynamic Data (Variables)", rtfFonts.h2, format);
            res += InsertTxtBlankLine(format);
            res += InsertTxt(cycle.dynamicData.GetDataList(), rtfFonts.ascii, format);

            return res;
        }
        /// <summary>
        /// Writes the cycle as Jira wiki markup directly instead of through InsertTxt, escaping
        /// user-supplied text with JiraSafe and colouring statuses with {color} spans. nl1, nl2 and
        /// nl3 all hold CRLF, so "nl3 + nl1" yields one blank line. It ends with a variables table
        /// of name, value and protection state.
        /// </summary>
        public string ExportReportJiraClassic()
        {

            var res = "";

            string nl1 = "\r\n";
            string nl2 = "\r\n";
            string nl3 = nl2;


            res += @"h1. Test Report for scenario:: " + JiraSafe(cycle.text) + nl1;            
            res += @"h2. " + JiraSafe(cycle.userDescription) + nl1;
            res += @"{quote}" + JiraSafe(cycle.userNotes) + @"{quote}" + nl1;
            res += nl3 + nl1;
            res += @"h2. Defect Description" + nl1;
            res += @"{quote}" + JiraSafe(txtDefectDesc.Text) + @"{quote}" + nl1;
            res += nl3 + nl1;


            res += @"h2. Summary" + nl1;
            // Status colour is black unless the status is Passed (green), PassedWithIssues
            // (orange), Failed (red) or Skipped (blue).
            var fmt = @"{color: black}";
            if (cycle.status == core.testStatus.Passed)
            {
                fmt = @"{color: green}";
            }
            if (cycle.status == core.testStatus.PassedWithIssues)
            {
                fmt = @"{color: orange}";
            }
            if (cycle.status == core.testStatus.Failed)
            {
                fmt = @"{color: red}";
            }
            if (cycle.status == core.testStatus.Skipped)
            {
                fmt = @"{color: blue}";
            }
            res += @"*Status:* ";
            res += fmt + JiraSafe(cycle.status.ToString()) + @"{color}" + nl2;

            res += @"*Failed:* ";
            res += JiraSafe(cycle.Failed.ToString()) + nl2;
            res += @"*Passed:* ";
            res += JiraSafe(cycle.Passed.ToString()) + nl2;
            res += @"*Total Cases:* ";
            res += JiraSafe(cycle.CaseCount.ToString()) + nl2 + nl1;
            res += nl3 + nl1;

            res += @"h2. Test Cases" + nl1;

            foreach (core.testCase test in cycle.testCases)
            {
                if (test.Ignore == false)
                {

                    res += nl3 + nl1;
                    res += TxtIndent(0, reportFormats.jira);
                    res += @"h3. Scenario: " + JiraSafe(test.text) + nl1;

                     fmt = @"{color: black}";
                    if (test.status == core.testStatus.Passed)
                    {
                        fmt = @"{color: green}";
                    }
                    if (test.status == core.testStatus.PassedWithIssues)
                    {
                        fmt = @"{color: orange}";
                    }
                    if (test.status == core.testStatus.Failed)
                    {
                        fmt = @"{color: red}";
                    }
                    if (test.status == core.testStatus.Skipped)
                    {
                        fmt = @"{color: blue}";
                    }
                    // The "##" marker is escaped by hand here because this literal does not go
                    // through JiraSafe.
                    res += fmt + @"\#\# *Status:* ";
                    res += JiraSafe(test.status.ToString()) + @"{color}" + nl2;

                    foreach (core.testStep step in test.testSteps)
                    {
                         fmt =  @"{color: black}";
                        if (step.status == core.testStatus.Passed)
                        {
                            fmt = @"{color: green}";
                        }
                        if (step.status == core.testStatus.PassedWithIssues)
                        {
                            fmt = @"{color: orange}";
                        }
                        if (step.status == core.testStatus.Failed)
                        {
                            fmt = @"{color: red}";
                        }
                        if (step.status == core.testStatus.Skipped)
                        {
                            fmt = @"{color: blue}";
                        }

                        res +=  TxtIndent(1, reportFormats.jira);
                        // The coloured status span follows the escaped step text on the same line.
                        res += JiraSafe(step.text) + fmt + @" ## " + step.status.ToString() + @"{color}" + nl2;

                        if (step.userNotes != "")
                        {
                            res += TxtIndent(2, reportFormats.jira);
                            // Escaping happens before the CRLF replacement, so the "##" markers
                            // inserted for continuation lines are not escaped.
                            res += @"{color: purple}## Notes: " + JiraSafe(step.userNotes).Replace("\r\n", nl2 + "##") + @"{color}" + nl2;
                        }

                        res += TxtIndent(3, reportFormats.jira);
                        res += @"{color: silver}## *Execution Method:* " + JiraSafe(step.method.ToString()) + @"{color}" + nl2;



                    }
                }
            }
            res += nl3 + nl1;
            res += @"h2. Dynamic Data (Variables)" + nl1;
            res += nl3 + nl1;

            // The "||" header row and "|" data rows form a Jira table; variable names go in
            // unescaped and a null value shows as -Null-.
            res += @"|| Variable || Value || State ||" + nl1;
            foreach (core.DynamicTestDataItem item in cycle.dynamicData.vars)
            {
                if (item.value != null)
                {
                    res += "| " + item.var + " | " + JiraSafe(item.value) + " | ";
                }
                else
                {
                    res += " | " + item.var + " | -Null- | ";
                }
                // Protected variables show "Protected" in the State column; the rest get a single
                // space so the cell is not empty.
                var protect = item.protect ? "Protected" : " ";
                res += protect + " |" + nl1;
            }



            return res;
        }

        /// <summary>
        /// Escapes characters that Jira wiki markup treats specially by putting a backslash in
        /// front of each. Backslash itself is replaced first; done later, it would double the
        /// backslashes the other replacements add. Example: "a-b #1 {x}" becomes "a\-b \#1 \{x\}".
        /// A null argument throws, because Replace is called on it.
        /// </summary>
        public string JiraSafe(string source)
        {
            // \{} \[] \- %- (x)
            // '{' or '}', square brackets '[' ']', dash or hyphen '-'. If you want to include these as part of the document text make sure to prefix with the escape character, backslash '\'.
            // '#' as thiss is a jira comment character 


            source = source.Replace(@"\", @"\\");
            source = source.Replace(@"#", @"\#");
            source = source.Replace(@"{", @"\{");
            source = source.Replace(@"}", @"\}");
            source = source.Replace(@"[", @"\[");
            source = source.Replace(@"]", @"\]");
            source = source.Replace(@"-", @"\-");
            // Pipes are escaped so a value cannot split the table cell it is placed in.
            source = source.Replace(@"|", @"\|");


            return source;
        }

        /// <summary>
        /// Same content as ExportReportJiraClassic, but the summary, each scenario's status and its
        /// steps are laid out as Jira tables, with one row per step holding the escaped step text,
        /// coloured status, notes and execution method.
        /// </summary>
        public string ExportReportJiraClassicTables()
        {

            var res = "";

            string nl1 = "\r\n";
            string nl2 = "\r\n";
            string nl3 = nl2;


            res += @"h1. Test Report for scenario:: " + JiraSafe(cycle.text) + nl1;
            res += @"h2. " + JiraSafe(cycle.userDescription) + nl1;
            res += @"{quote}" + JiraSafe(cycle.userNotes) + @"{quote}" + nl1;
            res += nl3 + nl1;
            res += @"h2. Defect Description" + nl1;
            res += @"{quote}" + JiraSafe(txtDefectDesc.Text) + @"{quote}" + nl1;
            res += nl3 + nl1;


            res += @"h2. Summary" + nl1;
            var fmt = @"{color: black}";
            if (cycle.status == core.testStatus.Passed)
            {
                fmt = @"{color: green}";
            }
            if (cycle.status == core.testStatus.PassedWithIssues)
            {
                fmt = @"{color: orange}";
            }
            if (cycle.status == core.testStatus.Failed)
            {
                fmt = @"{color: red}";
            }
            if (cycle.status == core.testStatus.Skipped)
            {
                fmt = @"{color: blue}";
            }
            res += @"||Status||";
            res += fmt + JiraSafe(cycle.status.ToString()) + @"{color}||" + nl2;

            res += @"|Failed|";
            res += JiraSafe(cycle.Failed.ToString()) + "|" + nl2;
            res += @"|Passed|";
            res += JiraSafe(cycle.Passed.ToString()) + "|" + nl2;
            res += @"|Total Cases:|";
            res += JiraSafe(cycle.CaseCount.ToString()) + "|" + nl2 + nl1;
            res += nl3 + nl1;

            res += @"h2. Test Cases" + nl1;

            foreach (core.testCase test in cycle.testCases)
            {
                if (test.Ignore == false)
                {

                    res += nl3 + nl1;
                    res += TxtIndent(0, reportFormats.jira);
                    res += @"h3. Scenario: " + JiraSafe(test.text) + nl1;

                    fmt = @"{color: black}";
                    if (test.status == core.testStatus.Passed)
                    {
                        fmt = @"{color: green}";
                    }
                    if (test.status == core.testStatus.PassedWithIssues)
                    {
                        fmt = @"{color: orange}";
                    }
                    if (test.status == core.testStatus.Failed)
                    {
                        fmt = @"{color: red}";
                    }
                    if (test.status == core.testStatus.Skipped)
                    {
                        fmt = @"{color: blue}";
                    }
                    res += @"|Status:|";
                    // The two line breaks end the status row and leave a blank line before the
                    // step table header.
                    res += fmt + JiraSafe(test.status.ToString()) + @"{color}|" + nl2 + nl2;


                    res += @"||Step||Ourtcome||Comments||Method||" + nl2;



                    foreach (core.testStep step in test.testSteps)
                    {
                        fmt = @"{color: black}";
                        if (step.status == core.testStatus.Passed)
                        {
                            fmt = @"{color: green}";
                        }
                        if (step.status == core.testStatus.PassedWithIssues)
                        {
                            fmt = @"{color: orange}";
                        }
                        if (step.status == core.testStatus.Failed)
                        {
                            fmt = @"{color: red}";
                        }
                        if (step.status == core.testStatus.Skipped)
                        {
                            fmt = @"{color: blue}";
                        }

                        res += "|" + JiraSafe(step.text) + "|" + fmt + JiraSafe(step.status.ToString()) + @"{color}|";
                        // Line breaks in notes become " --- " so a step stays on one table row;
                        // e.g. "a\r\nb" becomes "a --- b". These dashes are added after escaping,
                        // so they stay unescaped. Empty notes give an empty purple span.
                        res += @"{color: purple}" + JiraSafe(step.userNotes).Replace("\r\n", " --- ") + @"{color}|";
                        res += @"{color: silver}" + JiraSafe(step.method.ToString()) + @"{color}|" + nl2;



                    }
                }
            }
            res += nl3 + nl1;
            res += @"h2. Dynamic Data (Variables)" + nl1;
            res += nl3 + nl1;

            res += @"|| Variable || Value || State ||" + nl1;
            foreach (core.DynamicTestDataItem item in cycle.dynamicData.vars)
            {
                if (item.value != null)
                {
                    res += "| " + item.var + " | " + JiraSafe(item.value) + " | ";
                }
                else
                {
                    res += " | " + item.var + " | -Null- | ";
                }
                var protect = item.protect ? "Protected" : " ";
                res += protect + " |" + nl1;
            }



            return res;
        }



        /// <summary>
        /// Copies the selected report text to the clipboard and returns true only when the Report
        /// tab is showing and the selection is not empty; in every other case nothing is copied and
        /// the result is false.
        /// </summary>
        public bool CopyRTF()
        {
            if (this.Report.SelectedTab == this.tabReport)
            {
                if (this.rtfText.SelectionLength > 0)
                {
                    this.rtfText.Copy();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                 return false;
            }
        }

        /// <summary>
        /// Execution-order index of the script whose cycle is shown; 0 until the picker changes it.
        /// Used in the RTF title and when GenerateReport has no cycle yet.
        /// </summary>
        private int currScript;

        /// <summary>
        /// Builds the whole form. The picker is filled only while it is empty, so later calls keep
        /// the user's choice. The tree and chart always cover every script in the plan, whereas the
        /// defect text and RTF report cover the current cycle only.
        /// </summary>
        public void GenerateReport()
        {
            if (cboScripts.Items.Count < 1)
            {
                
                int order = 0;                
                core.testPlanScript listScript = this.testplan.GetScriptByExecutionOrder(order);
            
                while (listScript != null)
                {
                    // Entries read "[order] name - status"; the order number equals the item's
                    // list index, which the picker handler relies on to look the script up.
                    cboScripts.Items.Add("[" + order.ToString() + "] " + listScript.Name + " - " + listScript.GetScriptTestStatus().ToString());
                    order++;
                    listScript = this.testplan.GetScriptByExecutionOrder(order);
                    // The first assignment moves the index from -1 to 0 and raises
                    // SelectedIndexChanged, which sets cycle and currScript and builds the defect
                    // text and RTF report; later passes set the same value again.
                    cboScripts.SelectedIndex = 0;
                }

            }


            // Fallback for when the picker handler has not set a cycle: use the script at
            // currScript, or else the root script.
            if (cycle == null)
            {
                if (testplan.GetScriptByExecutionOrder(currScript) != null)
                {
                    cycle = testplan.GetScriptByExecutionOrder(currScript).testCycle;
                }
                else
                {
                    cycle = testplan.GetRootScript().testCycle;
                }
            }

            this.Text = "Report: " + testplan.Name;


            // Four columns in this order: Name 320, Status 100, Method 100 and Details 300 pixels
            // wide, matching the three sub-items CreateNode adds after the node text.
            TreeColumnAdv nameCol;
            TreeColumnAdv statusCol;
            TreeColumnAdv methodCol;
            TreeColumnAdv detailCol;

            nameCol = new TreeColumnAdv();
            statusCol = new TreeColumnAdv();
            methodCol = new TreeColumnAdv();
            detailCol = new TreeColumnAdv();

            // Name Col

            nameCol.HelpText = "Name";
            nameCol.Highlighted = false;
            nameCol.Text = "Name";
            nameCol.Width = 320;
            nameCol.Background = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, System.Drawing.SystemColors.Highlight, System.Drawing.SystemColors.Highlight );
            nameCol.AreaBackground = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.White, System.Drawing.Color.Snow);
            nameCol.BorderStyle = BorderStyle.FixedSingle;





            // Status Col
            statusCol.HelpText = "Status";
            statusCol.Highlighted = false;
            statusCol.Text = "Status";
            statusCol.Width = 100;
            statusCol.Background = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, System.Drawing.SystemColors.Highlight, System.Drawing.SystemColors.Highlight);
            statusCol.BorderStyle = BorderStyle.FixedSingle;

            methodCol.HelpText = "Method";
            methodCol.Highlighted = false;
            methodCol.Text = "Method";
            methodCol.Width = 100;
            methodCol.Background = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, System.Drawing.SystemColors.Highlight, System.Drawing.SystemColors.Highlight);
            methodCol.BorderStyle = BorderStyle.FixedSingle;

            // Details Col
            detailCol.HelpText = "Details";
            detailCol.Highlighted = false;
            detailCol.Text = "Details";
            detailCol.Width = 300;
            detailCol.Background = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, System.Drawing.SystemColors.Highlight, System.Drawing.SystemColors.Highlight);
            detailCol.BorderStyle = BorderStyle.FixedSingle;

            // Columns and nodes are cleared first, so repeated calls do not stack duplicates.
            this.tvResults.Columns.Clear();
            this.tvResults.Nodes.Clear();
            this.tvResults.Columns.Add(nameCol);
            this.tvResults.Columns.Add(statusCol);
            this.tvResults.Columns.Add(methodCol);
            this.tvResults.Columns.Add(detailCol);

            // Clearing also removes the two placeholder series set up in the designer, so only the
            // three status series built below are shown.
            this.chartSummary.Series.Clear();

            ChartSeries passSeries = new ChartSeries();
            ChartSeries failSeries = new ChartSeries();
            ChartSeries skipSeries = new ChartSeries();

            passSeries.Text = "Passed";
            failSeries.Text = "Failed";
            skipSeries.Text = "Skipped";

            // Each series takes its fill from the same status brush that CreateNode uses for the
            // tree's status cells.
            passSeries.Style.Interior = core.testCycleUtils.BrushFromStatus(core.testStatus.Passed);
            failSeries.Style.Interior = core.testCycleUtils.BrushFromStatus(core.testStatus.Failed);
            skipSeries.Style.Interior = core.testCycleUtils.BrushFromStatus(core.testStatus.Skipped);

            // scenarioNo is not reset for each script, so scenario labels stay unique across the whole
            // plan. Example: "Scenario #1:7" is the seventh scenario overall, not the seventh in
            // script 1.
            int scenarioNo = 1;
            int i = 0;

            // Scripts are read by execution order from 0 until the plan returns null, so the walk
            // stops at the first missing number.
            core.testPlanScript script = this.testplan.GetScriptByExecutionOrder(i);

            while (script != null)
            {
                // THis is the section for each test script
                
                TreeNodeAdv scriptNode = CreateNode(10, script.Name, script.GetScriptTestStatus(), core.ExecutionMethod.AUTOMATIC, "", script);

                // Script nodes use icon set 10, and their Method column stays blank because only
                // icon set 2 fills it.
                foreach (core.testCase test in script.testCycle.testCases)
                {
                    if (test.Ignore == false)
                    {
                        // THis is the first level node - the test case
                        failSeries.Points.Add("Scenario #" + script.ExecutionOrder.ToString() + ":" + scenarioNo.ToString(), test.Failed);
                        passSeries.Points.Add("Scenario #" + script.ExecutionOrder.ToString() + ":" + scenarioNo.ToString(), test.Passed);
                        // Skipped is derived, not counted: steps neither passed nor failed.
                        // Example: 10 steps, 6 passed, 1 failed gives 3, shown as "P:6, F:1, Sk:3"
                        // on the scenario node.
                        skipSeries.Points.Add("Scenario #" + script.ExecutionOrder.ToString() + ":" + scenarioNo.ToString(), test.testSteps.Count - (test.Passed + test.Failed));

                        TreeNodeAdv caseNode = CreateNode(1, test.text, test.status, core.ExecutionMethod.AUTOMATIC, "  P:" + test.Passed.ToString() + ", F:" + test.Failed.ToString() + ", Sk:" + (test.testSteps.Count - (test.Passed + test.Failed)).ToString(), test);
                        scriptNode.Nodes.Add(caseNode);

                        // Step nodes use icon set 2, which shows the execution method and puts the
                        // step's user notes in the Details column.
                        foreach (core.testStep step in test.testSteps)
                        {

                            // This is then every other level (step)
                            caseNode.Nodes.Add(CreateNode(2, step.text, step.status, step.method, "  " + step.userNotes, step));

                        }
                        // Only scenarios that are not ignored advance the number, so ignored ones
                        // leave no gap in the labels.
                        scenarioNo++;
                    }
                }



                // The script node joins the tree after all its scenario and step children are
                // attached.
                this.tvResults.Nodes.Add(scriptNode);

                i++;
                script = this.testplan.GetScriptByExecutionOrder(i);
            }

            // Series are added as pass, skip, fail, which fixes their order in the chart's series
            // collection.
            this.chartSummary.Series.Add(passSeries);
            this.chartSummary.Series.Add(skipSeries);
            this.chartSummary.Series.Add(failSeries);


            // These come from the current cycle only, not from every script shown in the tree.
            source = cycle.ExportAsHTML();
            sourceAsText = cycle.ExportAsText();

            this.tvResults.ExpandAll();

            // The defect text must be generated before the RTF report, which copies
            // txtDefectDesc.Text into its Defect Description section.
            GenerateDefectDesc();
            GenerateReportRTF();

        }

        /// <summary>
        /// Builds one tree row: the node text is the name, followed by status, method and details
        /// sub-items for the other three columns. The icon index is (iconSet-1)*5 plus the status's
        /// enum value; with the designer's image list, set 1 starts at the five test images (0-4)
        /// and set 2 at the five step images (5-9). Example: set 2 with a status value of 1 gives
        /// 6. The source object is stored in Tag.
        /// </summary>
        private TreeNodeAdv CreateNode(int iconSet, string name, core.testStatus status, core.ExecutionMethod method, string details, object tag)
        {
            TreeNodeAdv node = new TreeNodeAdv(name);
            TreeNodeAdvSubItem nis, nim, nid;
            nis = new TreeNodeAdvSubItem(status.ToString());
            nim = new TreeNodeAdvSubItem( (iconSet == 2)? method.ToString():"" );
            nid = new TreeNodeAdvSubItem(details);


            nis.Background = core.testCycleUtils.BrushFromStatus(status);
            
            if (iconSet == 2)
            {
                nim.Background = core.testCycleUtils.BrushFromExecutionMethod(method);
            }

            // Status text is white on the status brush and centred; method text is centred too.
            nis.TextColor = Color.White;
            nis.Alignment = StringAlignment.Center;
            nim.Alignment = StringAlignment.Center;        

            node.SubItems.Add(nis);            
            node.SubItems.Add(nim);
            node.SubItems.Add(nid);

            // All five image-index properties get the same value, so the icon stays the same
            // whether the node is open, closed or has no children.
            node.OpenImgIndex = node.CollapseImageIndex = node.ExpandImageIndex =  node.ClosedImgIndex = node.NoChildrenImgIndex = ((iconSet-1) * 5) + (int)status;
            node.Tag = tag;

            return node;
        }

        private void frmResults_Activated(object sender, EventArgs e)
        {
            // The cast assumes the MDI parent is a frmPickle; a form with no MDI parent skips the
            // refresh.
            if (MdiParent != null)
            {
                ((frmPickle)MdiParent).UpdateView();
            }
        }


        private void frmResults_FormClosing(object sender, FormClosingEventArgs e)
        {
            return;
        }

        private void tabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same parent refresh as on activation, run whenever the selected tab changes.
            if (MdiParent != null) ((frmPickle)this.MdiParent).UpdateView();
        }

        
        private void cmdSpellCheck_Click(object sender, EventArgs e)
        {
            // The checker works on a copy of the text; the corrected text comes back through
            // SpellChecker_EndOfText.
            this.spell.Text = this.txtDefectDesc.Text;
            this.spell.SpellCheck();

            
        }

        private void SpellChecker_DoubledWord(object sender, NetSpell.SpellChecker.SpellingEventArgs args)
        {
        }

        private void SpellChecker_EndOfText(object sender, System.EventArgs args)
        {
            // Runs when checking reaches the end and overwrites the defect box with the checker's
            // text.
            this.txtDefectDesc.Text = spell.Text;
        }

        /// <summary>
        /// CAll back for the Spell Checker
        /// </summary>
        private void SpellChecker_MisspelledWord(object sender, NetSpell.SpellChecker.SpellingEventArgs args)
        {
        }

        private void cmdApply_Click(object sender, EventArgs e)
        {
            // Only the RTF report is rebuilt, so edits in the defect box show up in it; the tree,
            // chart and defect text are left unchanged.
            GenerateReportRTF();
        }


        private void InsertRTFLine(string text, rtfFonts style)
        {
            InsertRTF(text, style, true);
        }

        private void InsertRTFBlankLine()
        {
            // A blank line is an empty run in the normal style followed by CRLF.
            InsertRTF("", rtfFonts.normal, true);
        }

        private void RTFIndent(int indents)
        {
            // SelectionIndent is in pixels at 30 per level, e.g. level 2 gives 60, and applies to
            // the text appended after it.
            this.rtfText.SelectionIndent = (indents * 30);
        }

        private void InsertRTF(string text, rtfFonts style)
        {
            InsertRTF(text, style, false);
        }

        /// <summary>
        /// Sets the selection font and colour before AppendText so the new run carries that style.
        /// A new Font is created on each call: h1 is 14pt bold dark red, h2 12pt bold dark blue, h3
        /// 11pt bold black, the body styles 10pt Arial in their colours, and ascii a fixed-width
        /// Courier New.
        /// </summary>
        private void InsertRTF(string text, rtfFonts style, bool newline)
        {
            switch (style)
            {
                case rtfFonts.h1:
                    this.rtfText.SelectionFont = new Font("Arial", 14, FontStyle.Bold);
                    this.rtfText.SelectionColor = Color.DarkRed;
                    break;
                case rtfFonts.h2:
                    this.rtfText.SelectionFont = new Font("Arial", 12, FontStyle.Bold);
                    this.rtfText.SelectionColor = Color.DarkBlue;
                    break;
                case rtfFonts.h3:
                    this.rtfText.SelectionFont = new Font("Arial", 11, FontStyle.Bold);
                    this.rtfText.SelectionColor = Color.Black;
                    break;
                case rtfFonts.pass:
                    this.rtfText.SelectionFont = new Font("Arial", 10, FontStyle.Regular);
                    this.rtfText.SelectionColor = Color.DarkGreen;
                    break;
                case rtfFonts.warning:
                    this.rtfText.SelectionFont = new Font("Arial", 10, FontStyle.Regular);
                    this.rtfText.SelectionColor = Color.OrangeRed;
                    break;
                case rtfFonts.error:
                    this.rtfText.SelectionFont = new Font("Arial", 10, FontStyle.Regular);
                    this.rtfText.SelectionColor = Color.Red;
                    break;
                case rtfFonts.skip:
                    this.rtfText.SelectionFont = new Font("Arial", 10, FontStyle.Regular);
                    this.rtfText.SelectionColor = Color.Blue;
                    break;
                case rtfFonts.comment:
                    this.rtfText.SelectionFont = new Font("Arial", 10, FontStyle.Italic);
                    this.rtfText.SelectionColor = Color.BlueViolet;
                    break;
                case rtfFonts.emph:
                    this.rtfText.SelectionFont = new Font("Arial", 10, FontStyle.Bold);
                    this.rtfText.SelectionColor = Color.Black;
                    break;
                case rtfFonts.ascii:
                    this.rtfText.SelectionFont = new Font("Courier New", 10, FontStyle.Regular);
                    this.rtfText.SelectionColor = Color.Black;
                    break;
                default:
                    this.rtfText.SelectionFont = new Font("Arial", 10, FontStyle.Regular);
                    this.rtfText.SelectionColor = Color.Black;
                    break;
            }

            this.rtfText.AppendText(text);
            // A newline appends CRLF after the text, ending the paragraph.
            if (newline) this.rtfText.AppendText("\r\n");
        }

        private string InsertTxtLine(string text, rtfFonts style, reportFormats format)
        {
            return InsertTxt(text, style, true, format);
        }

        private string InsertTxtBlankLine(reportFormats format)
        {
            // A blank line is a lone CR for git, jira, markdown and tfs, and nothing for any other
            // format.
            if (format == reportFormats.git) return "\r";
            if (format == reportFormats.jira) return "\r";
            if (format == reportFormats.markdown) return "\r";
            if (format == reportFormats.tfs) return "\r";
            return "";
        }

        private string TxtIndent(int indents, reportFormats format)
        {
            var result = "";
            // PadLeft on an empty string gives two spaces per level, e.g. level 3 gives six; only
            // the four markup formats keep it.
            result = result.PadLeft(indents * 2);
            if (format == reportFormats.git) return result;
            if (format == reportFormats.jira) return result;
            if (format == reportFormats.markdown) return result;
            if (format == reportFormats.tfs) return result;
            return "";
        }


        private string InsertTxt(string text, rtfFonts style, reportFormats format)
        {
            return InsertTxt(text, style, false, format);
        }

        /// <summary>
        /// Maps a logical style to markup for one format: Jira uses h1./h2./h3., {color:...} spans
        /// and *bold*, e.g. "Failed:" in emph becomes "*Failed:*"; git and markdown use # headings,
        /// HTML span colours and **bold**; tfs uses # headings and prefixes coloured or emphasised
        /// text with #. Formats without a branch, such as rtf, text and html, fall out of the
        /// switch and get an empty string.
        /// </summary>
        private string InsertTxt(string text, rtfFonts style, bool newline, reportFormats format)
        {

            string nl = "\r";
             // With no newline requested, the fragment carries no line ending, so the next
             // fragment continues on the same line.
             if (newline ==false )  nl = "";

            switch (style)
            {
                case rtfFonts.h1:
                    if (format == reportFormats.jira) return "h1. " + text + nl;
                    if (format == reportFormats.git) return "# " + text + nl;
                    if (format == reportFormats.markdown) return "# " + text + nl;
                    if (format == reportFormats.tfs) return "# " + text + nl;
                    break;
                case rtfFonts.h2:
                    if (format == reportFormats.jira) return "h2. " + text + nl;
                    if (format == reportFormats.git) return "## " + text + nl;
                    if (format == reportFormats.markdown) return "## " + text + nl;
                    if (format == reportFormats.tfs) return "## " + text + nl;
                    break;
                case rtfFonts.h3:
                    if (format == reportFormats.jira) return "h3. " + text + nl;
                    if (format == reportFormats.git) return "### " + text + nl;
                    if (format == reportFormats.markdown) return "### " + text + nl;
                    if (format == reportFormats.tfs) return "### " + text + nl;
                    break;
                case rtfFonts.pass:
                    if (format == reportFormats.jira) return "{color:green}" + text + "{color}" + nl;
                    if (format == reportFormats.git) return "<span style=\"color: green\">" + text + "</span>" + nl;
                    if (format == reportFormats.markdown) return "<span style=\"color: green\">" + text + "</span>" + nl;
                    if (format == reportFormats.tfs) return "#" + text + nl;
                    break;
                case rtfFonts.warning:
                    if (format == reportFormats.jira) return "{color:orange}" + text + "{color}"  + nl;
                    if (format == reportFormats.git) return "<span style=\"color: orange\">" + text + "</span>" + nl;
                    if (format == reportFormats.markdown) return "<span style=\"color: orange\">" + text + "</span>" + nl;
                    if (format == reportFormats.tfs) return "#" + text + nl;
                    break;
                case rtfFonts.error:
                    if (format == reportFormats.jira) return "{color:red}" + text + "{color}" + nl;
                    if (format == reportFormats.git) return "<span style=\"color: red\">" + text + "</span>" + nl;
                    if (format == reportFormats.markdown) return "<span style=\"color: red\">" + text + "</span>" + nl;
                    if (format == reportFormats.tfs) return "#" + text + nl;
                    break;
                case rtfFonts.skip:
                    if (format == reportFormats.jira) return "{color:blue}" + text + "{color}" + nl;
                    if (format == reportFormats.git) return "<span style=\"color: blue\">" + text + "</span>" + nl;
                    if (format == reportFormats.markdown) return "<span style=\"color: blue\">" + text + "</span>" + nl;
                    if (format == reportFormats.tfs) return "#" + text + nl;
                    break;
                case rtfFonts.comment:
                    if (format == reportFormats.jira) return "{color:purple}" + text + "{color}" + nl;
                    if (format == reportFormats.git) return "<span style=\"color: purple\">" + text + "</span>" + nl;
                    if (format == reportFormats.markdown) return "<span style=\"color: purple\">" + text + "</span>" + nl;
                    if (format == reportFormats.tfs) return "#" + text + nl;
                    break;
                case rtfFonts.emph:
                    if (format == reportFormats.jira) return "*" + text + "*" + nl;
                    if (format == reportFormats.git) return "**" + text + "**" + nl;
                    if (format == reportFormats.markdown) return "**" + text + "**"  + nl;
                    if (format == reportFormats.tfs) return "#" + text + nl;
                    break;

                // Normal text and the ascii style get no markup in any of the four formats.
                default:
                    if (format == reportFormats.jira) return text + nl;
                    if (format == reportFormats.git) return text + nl;
                    if (format == reportFormats.markdown) return text + nl;
                    if (format == reportFormats.tfs) return text + nl;
                    break;
            }
            return "";
        }

        

        public void ExportAsSheets(String fileName)
        {
            // Passes fileName through to the current cycle unchanged.
            cycle.ExportAsSheets(fileName);
        }

        public string ExportAsHTML()
        {
            // Builds fresh HTML from the current cycle, unlike the source field, which holds the
            // HTML from the last GenerateReport call.
            return cycle.ExportAsHTML();
        }

        private void cboScripts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The picker index is used as the execution order, which holds because GenerateReport
            // added one entry per order starting at 0.
            cycle = testplan.GetScriptByExecutionOrder(cboScripts.SelectedIndex).testCycle;
            // cycle and currScript change before the rebuild so the report and its title show the
            // newly picked script; the tree and chart already cover every script and are left as
            // they are.
            currScript = cboScripts.SelectedIndex;
            GenerateDefectDesc();
            GenerateReportRTF();
        }
    }
}
