/*
 * Holds one test run built from a parsed Gherkin feature, with its results, and writes it out as
 * reports. The testCycle constructor turns the document into testCase objects, one per scenario or
 * examples row, each holding testStep objects. Assigning Source loads a JSON config beside the
 * script. ApplyFilter marks cases Ignore by tag, and PostProcess masks protected values unless the
 * config is in debug mode. The export methods then read statuses and counters to write text, HTML
 * or spreadsheet reports from templates embedded in the assembly, with testCycleUtils supplying
 * colours and duration strings.
 */
using Newtonsoft.Json;
using static pickle.automation.driverUtils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Syncfusion.XlsIO;
using Force.Crc32;
using System.Text;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Net;
using System.IO;
using Gherkin.Ast;


namespace pickle.core
{

    [Serializable()]
    public class testCycle
    {
        /// <summary>
        /// Left out of serialization, so a deserialized cycle has a null driver until one is
        /// assigned again.
        /// </summary>
        [NonSerialized()]        
        public automDriver driver;
        public string driverLocation;
        public bool compiledwithErrors = false;

        /// <summary>
        /// Backing field for Source; assigning Source also reloads config.
        /// </summary>
        string pSource;
        /// <summary>
        /// Set by the constructor to all cases, then reset by ApplyFilter to the selected cases
        /// only.
        /// </summary>
        public int CaseCount = 0;
        /// <summary>
        /// Total steps, recounted by ApplyFilter over selected cases only.
        /// </summary>
        public int StepCount = 0;
        public int Progress = 0;
        /// <summary>
        /// Passed and Failed are not changed in this file; the report methods only read them.
        /// </summary>
        public int Passed = 0;
        public int Failed = 0;

        /// <summary>
        /// Feature name, used as the report title.
        /// </summary>
        public string text = "";
        /// <summary>
        /// Cases in document order; outline rows follow one another in the order of their examples.
        /// </summary>
        public List<testCase> testCases = new List<testCase>();
        /// <summary>
        /// Every tag on any case, each listed once in the order first seen; the method property
        /// reads it.
        /// </summary>
        public List<string> tags = new List<string>();
        /// <summary>
        /// Feature-level tags, copied into every case's tag string.
        /// </summary>
        public List<string> globalTags = new List<string>();

        /// <summary>
        /// Taken from the feature description, or empty when there is none.
        /// </summary>
        public string userDescription = "";
        /// <summary>
        /// ApplyFilter overwrites this with the list of selected scenarios.
        /// </summary>
        public string userNotes = "";

        /// <summary>
        /// StartedAt and EndedAt feed the dates and durations in the reports.
        /// </summary>
        public DateTime StartedAt;
        public DateTime EndedAt;
        /// <summary>
        /// Space-separated tag tokens for ApplyFilter; an empty or blank value selects every case.
        /// </summary>
        public String Filter;
        /// <summary>
        /// While this is NotExecuted, ExportAsSheets writes the blank plan instead of a results
        /// sheet.
        /// </summary>
        public testStatus status = testStatus.NotExecuted;
        /// <summary>
        /// Set by the constructor when any step receives an #instruction: line.
        /// </summary>
        public bool HasPickleInstructions = false;
        public bool ShowPickleInstructions = false;
        /// <summary>
        /// Replaced by LoadConfig; its debug flag turns off the masking in PostProcess.
        /// </summary>
        public ScriptConfig config = new ScriptConfig();

        /// <summary>
        /// Script text passed to the constructor; crc is computed from it.
        /// </summary>
        string pRaw;
        public string rawScript { get { return pRaw; } 
        }
        
        /// <summary>
        /// Run-wide variables; PostProcess masks protected entries here and getOutputText prints
        /// them last.
        /// </summary>
        public DynamicTestData dynamicData = new DynamicTestData();

        /// <summary>
        /// Leaves every field at its initializer, including a null raw script, which gives a crc of
        /// 0.
        /// </summary>
        public testCycle() { }

        /// <summary>
        /// Builds the cycle from the parsed script: one case per scenario and per examples row of
        /// an outline, each starting with the background steps. Steps keep their keyword, which
        /// the statement patterns match on. #define: and #protect: comments above the first
        /// scenario hold for every case, later ones for the scenario they stand in. An
        /// #instruction: comment goes to the step below it. A null document (the parse failed)
        /// gives an empty cycle.
        /// </summary>
        public testCycle(GherkinDocument doc, string script)
        {
            pRaw = script;
            Filter = "";
            // Even on this early return, pRaw and Filter are already set, and the counts stay at
            // zero.
            if (doc == null || doc.Feature == null) { return; }

            text = doc.Feature.Name;
            userDescription = doc.Feature.Description ?? "";
            // Tag names are kept as the parser gives them, and the tag checks elsewhere compare
            // against these strings.
            globalTags = doc.Feature.Tags.Select(t => t.Name).ToList();

            List<ScenarioDefinition> children = doc.Feature.Children.ToList();
            // Steps of every Background block are joined, and the result is copied to the front of
            // each case.
            List<Step> background = children.OfType<Background>().SelectMany(b => b.Steps).ToList();
            // Scenarios stay in document order; the comment scoping below uses the next scenario's
            // line as the end of the current one.
            List<ScenarioDefinition> scenarios = children.Where(c => !(c is Background)).ToList();
            List<Comment> comments = doc.Comments.ToList();

            // Each instruction belongs to the first step on a later line.
            List<int> stepLines = children.SelectMany(c => c.Steps).Select(s => s.Location.Line).ToList();
            // Keyed by the parser's one-based line of the step that receives the instructions.
            Dictionary<int, List<string>> instructions = new Dictionary<int, List<string>>();
            foreach (Comment c in comments)
            {
                string cmt = c.Text.Trim();
                // The prefix check ignores case; anything after the prefix is the instruction
                // text.
                if (!cmt.ToLower().StartsWith("#instruction:")) { continue; }
                int line = stepLines.Where(l => l > c.Location.Line).DefaultIfEmpty(-1).Min();
                if (!instructions.ContainsKey(line)) { instructions[line] = new List<string>(); }
                // 13 is the length of "#instruction:", so only the text after the prefix is kept.
                instructions[line].Add(cmt.Substring(13).Trim());
            }

            for (int i = 0; i < scenarios.Count; i++)
            {
                ScenarioDefinition sc = scenarios[i];
                // The last scenario has no upper bound, so every comment after its header falls
                // within its range.
                int nextLine = (i + 1 < scenarios.Count) ? scenarios[i + 1].Location.Line : int.MaxValue;
                List<string> tags = new List<string>(globalTags);
                tags.AddRange(((IHasTags)sc).Tags.Select(t => t.Name));

                // A scenario gives one case with no placeholders to fill; an outline one per row.
                List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
                // Runs in step with rows: index r in both lists refers to the same examples row.
                List<List<string>> rowTags = new List<List<string>>();
                if (sc is ScenarioOutline)
                {
                    foreach (Examples ex in ((ScenarioOutline)sc).Examples)
                    {
                        // An examples block without a header row adds no cases, so an outline
                        // whose examples all lack headers yields no cases at all.
                        if (ex.TableHeader == null) { continue; }
                        List<string> header = ex.TableHeader.Cells.Select(h => h.Value).ToList();
                        foreach (TableRow row in ex.TableBody)
                        {
                            List<string> cells = row.Cells.Select(v => v.Value).ToList();
                            // Cells are paired with header names by position. Example: header
                            // |name|count| with row |box|3| gives {name: box, count: 3}. A
                            // repeated header name makes ToDictionary throw.
                            rows.Add(header.Select((h, n) => new { h, v = cells[n] }).ToDictionary(x => x.h, x => x.v));
                            // Tags of the examples block apply to each of its rows.
                            rowTags.Add(ex.Tags.Select(t => t.Name).ToList());
                        }
                    }
                }
                else
                {
                    // A plain scenario gets one empty row, so the loop below runs once and fill
                    // leaves text unchanged.
                    rows.Add(new Dictionary<string, string>());
                    rowTags.Add(new List<string>());
                }

                for (int r = 0; r < rows.Count; r++)
                {
                    Dictionary<string, string> values = rows[r];
                    // Replaces each <key> with its row value in turn. Example: "Given <count>
                    // items" with count=3 becomes "Given 3 items". A placeholder that has no
                    // matching column stays as written.
                    Func<string, string> fill = str => values.Aggregate(str, (acc, kv) => acc.Replace("<" + kv.Key + ">", kv.Value));
                    Func<Step, bool, testStep> makeStep = (s, isBackground) =>
                    {
                        // Background steps are filled with the row values too. The stored line is
                        // zero-based, one less than the parser's line.
                        testStep ts = new testStep(fill(s.Keyword + s.Text), s.Location.Line - 1, isBackground);
                        // The instruction lookup uses the parser's unadjusted line, which is the
                        // same key used when the dictionary was built.
                        if (instructions.ContainsKey(s.Location.Line))
                        {
                            ts.instruction.AddRange(instructions[s.Location.Line]);
                            HasPickleInstructions = true;
                        }
                        return ts;
                    };

                    // The scenario name is filled as well, so rows of an outline can produce
                    // distinct case names.
                    testCase tc = new testCase(fill(sc.Name));
                    tc.textLine = sc.Location.Line - 1;
                    // A single space-separated string with duplicates removed; ApplyFilter and the
                    // automation checks match against it.
                    tc.tags = string.Join(" ", tags.Concat(rowTags[r]).Distinct());
                    foreach (Comment c in comments)
                    {
                        if (c.Location.Line < nextLine && (c.Location.Line < scenarios[0].Location.Line || c.Location.Line > sc.Location.Line))
                        {
                            tc.preDefinedData.ProcessComment(c.Text.Trim());
                        }
                    }
                    // Background steps go first and are flagged as background steps; the
                    // scenario's own steps follow.
                    tc.testSteps.AddRange(background.Select(s => makeStep(s, true)));
                    tc.testSteps.AddRange(sc.Steps.Select(s => makeStep(s, false)));
                    testCases.Add(tc);

                    // Merges this case's tags into the cycle-wide list without duplicates.
                    foreach (string t in tc.tags.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        if (!this.tags.Contains(t)) { this.tags.Add(t); }
                    }
                }
            }

            // These counts cover every case; ApplyFilter recounts only the selected ones.
            CaseCount = testCases.Count;
            StepCount = testCases.Sum(c => c.testSteps.Count);
        }
        /// <summary>
        /// Masks the values of protected predefined variables in the step text, the step notes and
        /// the run-wide data. Nothing is masked while config.debug is set. Each masked value keeps
        /// its original length. Run it after step text holds real values, because it searches that
        /// text for the original value.
        /// </summary>
        public void PostProcess()
        {
            if (!config.debug)
            {

                foreach (testCase tc in testCases)
                {

                    if (tc.preDefinedData != null)
                    {
                        foreach (DynamicTestDataItem d in tc.preDefinedData.vars)
                        {

                            //we want to hide the value of var {myvar}

                            //re-write the value of var as ***** with the same width as the value

                            if (d.protect)
                            {
                                // Example: "abc" becomes "#-***-#"; an empty or null value becomes
                                // "#-*-#".
                                string hiddenValue = (d.value == null || d.value == "") ? "*" : new string ('*', d.value.Length);
                                hiddenValue = "#-" + hiddenValue + "-#";
                                // The original is kept here because d.value is overwritten on the
                                // next line but is still needed for the search in the steps.
                                string theValue = d.value;
                                d.value = hiddenValue;

                                // Only a variable already present in the run-wide data is marked
                                // protected and overwritten; no new entry is created.
                                if (dynamicData.exists(d.var))
                                {
                                    dynamicData.protect(d.var);
                                    dynamicData.update(d.var, d.value);
                                }

                                foreach (testStep s in tc.testSteps)
                                {
                                    string inputText = s.rawStatement;

                                    // The variable name is placed into the pattern as is. If it
                                    // makes an invalid pattern, the catch below leaves test
                                    // unchanged, and the step is not masked.
                                    string searchTerm = "\\{" + d.var + "\\}";
                                    string replacement = "(.*)";

                                    string test = inputText;
                                    try
                                    {
                                        test = Regex.Replace(inputText, searchTerm, replacement);
                                    }
                                    catch (Exception) { }

                                    // The replacement text itself is never used; a change only
                                    // shows that the raw statement mentions {var}. An empty
                                    // original is skipped because string.Replace throws on an
                                    // empty search string.
                                    if (test != s.rawStatement && !string.IsNullOrEmpty(theValue))
                                    {
                                        // Replaces every occurrence of the value in the step,
                                        // including ones that did not come from this variable.
                                        s.text = s.text.Replace(theValue, hiddenValue);
                                        s.userNotes = s.userNotes.Replace(theValue, hiddenValue);
                                    }
                                }
                            }
                        }
                    }

                }
               
            }
        }
        /// <summary>
        /// CRC-32 of the raw script's UTF-8 bytes, or 0 for a null or empty script, so any change
        /// to the script changes the value.
        /// </summary>
        public uint crc
        {
            get
            {

                if (rawScript == "" || rawScript == null)
                {
                    return 0;
                }
                else
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(rawScript);
                   
                    return Crc32Algorithm.Compute(bytes);
                }
            }

        }

        public ExecutionMethod method
        {
            get
            {
                // A substring test on the upper-cased tags, so @javascript wins when both tags are
                // present. Unlike testCase, @windows alone does not select desktop here.
                if (((tags == null ? "" : string.Join(" ", tags)) + " ").ToUpper().Contains("@JAVASCRIPT")) { return ExecutionMethod.AutoWeb; }
                if (((tags == null ? "" : string.Join(" ", tags)) + " ").ToUpper().Contains("@DESKTOP")) { return ExecutionMethod.AutoDesktop; }
                return ExecutionMethod.Manual;
            }
        }
        
        /// <summary>
        /// Every assignment reloads config, replacing any settings set before it.
        /// </summary>
        public string Source { get { return pSource; } set { pSource = value; LoadConfig(); } }

        /// <summary>
        /// Looks first for a JSON file named after the script, then for feature.json in the
        /// script's folder. Example: C:\t\login.feature reads C:\t\login.json if it exists, else
        /// C:\t\feature.json. If neither exists, config is left as it was.
        /// </summary>
        private void LoadConfig()
        {
            // An empty source skips loading and keeps the current config.
            if (Source == "") { return; }
            string path = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Source)) + "\\feature.json";

            string simplerJson = System.IO.Path.ChangeExtension(System.IO.Path.GetFullPath(Source), ".json");

            if (System.IO.File.Exists(simplerJson)) { path = simplerJson; }

            if (System.IO.File.Exists(path))
            {
                try
                {
                    // A file that fails to parse leaves the current config in place, because the
                    // catch ignores the error.
                    config = Newtonsoft.Json.JsonConvert.DeserializeObject<ScriptConfig>(System.IO.File.ReadAllText(path));
                }
                catch (Exception) { } //unable to load - ignore the author's configuration - use default
            }
           

        }

        private string InsertTxtBlankLine()
        {
            // Added after a line that InsertTxtLine has already ended, this leaves two empty
            // lines.
            return "\r\n\r\n";
        }

        private string InsertTxtLine(string text)
        {
            return text + "\r\n";
        }

        /// <summary>
        /// Builds a plain-text report with a header, a summary and each case that is not ignored
        /// with its steps, then ends with the dynamic data list. Labels and values are joined with
        /// no space between them, for example "Status:Passed".
        /// </summary>
        public string getOutputText()
        {
            string outtext = "";

            outtext = outtext + InsertTxtLine("Test Report for scenario:: " + text);
            outtext = outtext + InsertTxtLine(userDescription);
            outtext = outtext + InsertTxtLine(userNotes);
            outtext = outtext + InsertTxtBlankLine();

            outtext = outtext + InsertTxtLine("Summary");

            outtext += "Status:";
            outtext += InsertTxtLine(this.status.ToString());
            outtext += "Failed:";
            outtext += InsertTxtLine(Failed.ToString());

            outtext += "Passed:";
            outtext += InsertTxtLine(Passed.ToString());

            outtext += "Total Cases:";
            outtext += InsertTxtLine(CaseCount.ToString());

            outtext += InsertTxtBlankLine();
            outtext = outtext + InsertTxtLine("Test Cases");

            foreach (testCase c in this.testCases)
            {
                if (!c.Ignore)
                {
                    outtext = outtext + InsertTxtBlankLine();
                    outtext = outtext + InsertTxtLine("Scenario: " + c.text);
                    outtext += "## Status:";
                    outtext += InsertTxtLine(c.status.ToString());

                    foreach (testStep s in c.testSteps)
                    {
                        outtext = outtext + InsertTxtLine(s.text + " ## [" + s.status.ToString() + "]");
                        // Each CRLF inside a note is followed by "##", so continuation lines stay
                        // marked; a bare LF gets no marker.
                        if (s.userNotes != "") { outtext = outtext + InsertTxtLine("## Notes: " + s.userNotes.Replace("\r\n", "\r\n##")); }
                    }
                }
            }

            outtext = outtext + InsertTxtBlankLine();
            outtext = outtext + InsertTxtLine("Dynamic Data (Variables)");
            outtext = outtext + InsertTxtBlankLine();

            outtext = outtext + dynamicData.GetDataList();

            return outtext;
        }

        /// <summary>
        /// Selects cases whose tags contain any token of Filter, or every case when Filter is
        /// blank. The token No-Tags selects cases with no tags. Selected cases are un-ignored and
        /// listed in userNotes; the others become Ignore with status Skipped. Returns the number
        /// selected, which is also stored in CaseCount, and StepCount becomes the steps of the
        /// selected cases.
        /// </summary>
        public int ApplyFilter()
        {
            int testCasecount = 0;
            StepCount = 0;
            // This local hides the tags field inside the method.
            string[] tags = Filter.Split(new char[] { ' ' }); //tokenise tags
            userNotes = "Executing the folowing scenarios:\r\n";
            CaseCount = testCases.Count();
            foreach (testCase c in testCases)
            {
                bool selected = false;
                foreach (string s in tags)
                {
                    // A space is appended after both the tags and the token, so a token matches
                    // only where a tag ends: @web matches "@web @ui" but not "@webx". Without the
                    // blank check, an empty token from a double space would match every case.
                    if ((c.tags + " ").Contains(s + " ") && s.Trim() != "")
                    {
                        selected = true;
                    }
                    if (c.tags == "" && s == "No-Tags")
                    {
                        selected = true;
                    }
                }

                if (selected || Filter.Trim() == "")
                {
                    c.Ignore = false;
                    userNotes = userNotes + "    - " + c.text + "\r\n";
                    testCasecount++;
                    StepCount = StepCount + c.testSteps.Count();
                }
                else
                {
                    c.Ignore = true;
                    c.status = testStatus.Skipped;
                }
            }

            CaseCount = testCasecount;
            return testCasecount;
        }
      
        /// <summary>
        /// Chooses the blank plan while the run has not executed, and the results workbook after it
        /// has.
        /// </summary>
        public void ExportAsSheets(string FileName)
        {
            //check expected output (from template)
            if (this.status == testStatus.NotExecuted) { ExportTestCaseAsSheets(FileName); return; }
            //else export (results) spesific template
            ExportResultsAsSheets(FileName);
        }

        /// <summary>
        /// Fills the results template: sheet 1 gets the summary, sheet 2 one row per case and sheet
        /// 3 one row per step. It then saves in the format given by the file extension, with an
        /// unknown extension treated as xlsx, and deletes the temporary copy of the template.
        /// Ignored cases are written too.
        /// </summary>
        public void ExportResultsAsSheets(string FileName)
        {
            ExportFormat exp = ExportFormat.xlsx;
            switch (System.IO.Path.GetExtension(FileName).ToUpper())
            {
                case ".XLS": exp = ExportFormat.xls; break;
                case ".XLSX": exp = ExportFormat.xlsx; break;
                case ".PDF": exp = ExportFormat.pdf; break;
                case ".CSV": exp = ExportFormat.csv; break;
                case ".XML": exp = ExportFormat.xml; break;
            }            

            //write out template to a temp file (resource)
            string tmp = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".xlsx");
            // The template is copied to a randomly named temporary file so that the workbook can
            // be opened from disk.
            WiteTemplateToDisk("pickle.core.templates.TestReport.xlsx", tmp);

            ExcelEngine excelEngine = new ExcelEngine();
            IWorkbook workbook = excelEngine.Excel.Workbooks.Open(tmp);
            IWorksheet sheet1 = workbook.Worksheets[0];
            IWorksheet sheet2 = workbook.Worksheets[1];
            IWorksheet sheet3 = workbook.Worksheets[2];
            
            sheet1.Range["B3"].Value = this.text;
            sheet1.Range["B4"].Value = this.userDescription;
            sheet1.Range["B12"].Value = this.Passed.ToString();
            sheet1.Range["B13"].Value = this.Failed.ToString();
            sheet1.Range["B6"].Value = this.StartedAt.ToShortDateString() + " " + this.StartedAt.ToLongTimeString();
            sheet1.Range["B7"].Value = this.EndedAt.ToShortDateString() + " " + this.EndedAt.ToLongTimeString();
            sheet1.Range["B8"].Value = testCycleUtils.ExecutionDuration(this.StartedAt, this.EndedAt);
            sheet1.Range["B16"].Value = this.StepCount.ToString();
            // Makes room for one row per case below row 2. Example: with 4 cases, 3 rows go in at
            // row 3, and the cases fill rows 2 to 5.
            if (this.testCases.Count > 1)
            {
                sheet2.InsertRow(3, this.testCases.Count - 1);
            }
            
            // rw is the case row on sheet 2 and rw_s the step row on sheet 3; both start at row 2.
            int rw = 2;
            int rw_s = 2;
            int stepNum = 1;

            foreach (testCase tc in this.testCases)
            {
                sheet2.Range["A" + rw.ToString()].Value = tc.text;
                sheet2.Range["B" + rw.ToString()].Value = tc.status.ToString();
                sheet2.Range["B" + rw.ToString()].CellStyle.Color = testCycleUtils.ColorFromStatus(tc.status);
                sheet2.Range["C" + rw.ToString()].Value = tc.testSteps.Count.ToString();
                sheet2.Range["D" + rw.ToString()].Value = tc.Passed.ToString(); 
                sheet2.Range["E" + rw.ToString()].Value = tc.Failed.ToString();
                sheet2.Range["F" + rw.ToString()].Value = tc.Skipped.ToString();
                sheet2.Range["G" + rw.ToString()].Value = tc.NotExec.ToString();
                sheet2.Range["H" + rw.ToString()].Value = testCycleUtils.ExecutionDuration(tc.StartedAt, tc.EndedAt);

                stepNum = 1;

                // Adds as many rows as the case has steps, pushing whatever lies below down,
                // before the steps are written.
                sheet3.InsertRow(rw_s + 1, tc.testSteps.Count);    
                foreach (testStep s in tc.testSteps)
                {                    
                    sheet3.Range["A" + rw_s.ToString()].Value = tc.text;
                    // Step ids are written as case:step, with the case number taken from rw.
                    // Example: the third step of the second case gives "2:3".
                    sheet3.Range["B" + rw_s.ToString()].Value = (rw - 1).ToString() + ":" + stepNum.ToString();
                    sheet3.Range["C" + rw_s.ToString()].Value = s.text;
                    sheet3.Range["E" + rw_s.ToString()].Value = s.method.ToString();
                    sheet3.Range["E" + rw_s.ToString()].CellStyle.Color = testCycleUtils.ColorFromExecutionMethod(s.method);

                    sheet3.Range["G" + rw_s.ToString()].Value = s.userNotes;
                    sheet3.Range["D" + rw_s.ToString()].Value = s.status.ToString();
                    sheet3.Range["D" + rw_s.ToString()].CellStyle.Color = testCycleUtils.ColorFromStatus(s.status);
                    sheet3.Range["F" + rw_s.ToString()].Value = testCycleUtils.ExecutionDuration(s.StartedAt, s.EndedAt);
                    rw_s++;
                    stepNum++;
                }

                rw++;
            }
            
            // Each format deletes an existing target first, so an old file is never left beside a
            // new one.
            if (exp == ExportFormat.xlsx)
            {
                if (System.IO.File.Exists(FileName)) { System.IO.File.Delete(FileName); }
                workbook.Version = ExcelVersion.Excel2013;  
                workbook.SaveAs(FileName);
            }
            if (exp == ExportFormat.xls)
            {
                if (System.IO.File.Exists(FileName)) { System.IO.File.Delete(FileName); }
                workbook.Version = ExcelVersion.Excel2007;
                workbook.SaveAs(FileName);
            }

            if (exp == ExportFormat.xml)
            {
                if (System.IO.File.Exists(FileName)) { System.IO.File.Delete(FileName); }
                workbook.SaveAsXml(FileName, ExcelXmlSaveType.MSExcel);
            }

            if (exp == ExportFormat.pdf)
            {
                if (System.IO.File.Exists(FileName)) { System.IO.File.Delete(FileName); }
                //not supported due to excel add in limitation
            }

            if (exp == ExportFormat.csv)
            {
                string outFileName = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(FileName)) + "\\" + System.IO.Path.GetFileNameWithoutExtension(FileName);
                if (System.IO.File.Exists(outFileName + ".csv")) { System.IO.File.Delete(outFileName + ".csv"); }
                sheet1.SaveAs(outFileName + ".csv", ",");
                if (System.IO.File.Exists(outFileName + "-steps.csv")) { System.IO.File.Delete(outFileName + "-steps.csv"); }
                sheet3.SaveAs(outFileName + "-steps.csv", ",");
                if (System.IO.File.Exists(outFileName + "-cases.csv")) { System.IO.File.Delete(outFileName + "-cases.csv"); }
                sheet2.SaveAs(outFileName + "-cases.csv", ",");
            }

            workbook.Close();
            System.IO.File.Delete(tmp);
        }

        /// <summary>
        /// Writes a blank test plan from the feature template into sheet 2, starting at row 10.
        /// Each case gets a dark header row, each instruction a blue row above its step, and each
        /// step a row marked NotExecuted. Every row is inserted before it is filled, so the rows
        /// appear in document order, and ignored cases are included.
        /// </summary>
        public void ExportTestCaseAsSheets(string FileName)
        {
            ExportFormat exp = ExportFormat.xlsx;
            switch (System.IO.Path.GetExtension(FileName).ToUpper())
            {
                case ".XLS": exp = ExportFormat.xls; break;
                case ".XLSX": exp = ExportFormat.xlsx; break;
                case ".PDF": exp = ExportFormat.pdf; break;
                case ".CSV": exp = ExportFormat.csv; break;
                case ".XML": exp = ExportFormat.xml; break;
            }

            //write out template to a temp file (resource)
            string tmp = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".xlsx");
            // The workbook is opened from this temporary copy, which is deleted after saving.
            WiteTemplateToDisk("pickle.core.templates.feature.xlsx", tmp);
                                    
            ExcelEngine excelEngine = new ExcelEngine();
            IWorkbook workbook = excelEngine.Excel.Workbooks.Open(tmp);
            IWorksheet sheet1 = workbook.Worksheets[0];
            IWorksheet sheet2 = workbook.Worksheets[1];

            sheet1.Range["B9"].Value = this.text;
            sheet1.Range["B10"].Value = this.userDescription;


            int row = 10;
            int scenarioId = 1;
            foreach (testCase tc in this.testCases)
            {
                // FormatAsBefore gives the new row the formatting of the row above it, and the
                // styles set below then override that formatting.
                sheet2.InsertRow(row, 1, ExcelInsertOptions.FormatAsBefore);
                // The leading apostrophe makes Excel store the id as text.
                sheet2.Range["A" + row.ToString()].Value = "'" + scenarioId.ToString();
                sheet2.Range["B" + row.ToString()].Value = "Test Case";
                sheet2.Range["D" + row.ToString()].Value = tc.text;
                sheet2.Range["E" + row.ToString()].Value = "";
                // Case header rows get a dark fill and a light font across columns A to G.
                sheet2.Range["A" + row.ToString() + ":G" + row.ToString()].CellStyle.Color = testCycleUtils.colorDark;
                sheet2.Range["A" + row.ToString() + ":G" + row.ToString()].CellStyle.Font.RGBColor = testCycleUtils.colorLight;
                sheet2.Range["D" + row.ToString()].CellStyle.Font.Size = 14;
                sheet2.Range["D" + row.ToString()].CellStyle.Font.Bold = true;
                row++;
                int stepid = 1;

                foreach (testStep s in tc.testSteps)
                {
                    foreach(string inst in s.instruction)
                    {
                        sheet2.InsertRow(row, 1, ExcelInsertOptions.FormatAsBefore);
                        // Data validations copied from the row above are cleared before B to G are
                        // merged into one wide cell for the instruction text.
                        sheet2.Range["B" + row.ToString() + ":G" + row.ToString()].Clear(ExcelClearOptions.ClearDataValidations);
                        sheet2.Range["B" + row.ToString() + ":G" + row.ToString()].Merge();                        
                        sheet2.Range["B" + row.ToString()].Value = inst;
                        sheet2.Range["A" + row.ToString()].Value = "[i]";                       
                        sheet2.Range["B" + row.ToString()].CellStyle.WrapText = true;
                    
                        sheet2.Range["A" + row.ToString()].CellStyle.Font.Color = ExcelKnownColors.White;
                        sheet2.Range["B" + row.ToString()].CellStyle.Font.Italic = true;                        
                        sheet2.Range["A" + row.ToString()].CellStyle.Color = Color.RoyalBlue;
                        sheet2.Range["B" + row.ToString()].CellStyle.Font.Color = ExcelKnownColors.White;                      
                        sheet2.Range["B" + row.ToString()].CellStyle.Color = Color.RoyalBlue;
                        sheet2.Range["A" + row.ToString() + ":G" + row.ToString()].BorderAround();
                        row++;
                    }
                    sheet2.InsertRow(row, 1, ExcelInsertOptions.FormatAsBefore);

                    // Example: the second step of the first case gets the id "1:2".
                    sheet2.Range["A" + row.ToString()].Value = scenarioId.ToString() + ":" + stepid.ToString();
                    sheet2.Range["B" + row.ToString()].Value = "Step";
                    sheet2.Range["D" + row.ToString()].Value = s.text;
                    sheet2.Range["E" + row.ToString()].Value = testStatus.NotExecuted.ToString();
                    // Echoes column E only on step rows. For row 12 this reads
                    // =IF(B12="Step",E12,""), so header rows and instruction rows stay blank.
                    sheet2.Range["G" + row.ToString()].Formula = "=IF(B" + row.ToString() + "=\"Step\",E" + row.ToString() + ",\"\")";
                    
                    stepid++;
                    row++;
                }

                scenarioId++;
            }       

            sheet2.HideColumn(2);
            sheet2.HideColumn(3);
            sheet2.HideColumn(7);

            if (exp == ExportFormat.xlsx)
            {
                if (System.IO.File.Exists(FileName)) { System.IO.File.Delete(FileName); }
                workbook.Version = ExcelVersion.Excel2013;
                workbook.SaveAs(FileName);
            }
            if (exp == ExportFormat.xls)
            {
                if (System.IO.File.Exists(FileName)) { System.IO.File.Delete(FileName); }
                workbook.Version = ExcelVersion.Excel2007;
                workbook.SaveAs(FileName);
            }

            if (exp == ExportFormat.xml)
            {
                if (System.IO.File.Exists(FileName)) { System.IO.File.Delete(FileName); }
                workbook.SaveAsXml(FileName, ExcelXmlSaveType.MSExcel);
            }

            if (exp == ExportFormat.pdf)
            {
                if (System.IO.File.Exists(FileName)) { System.IO.File.Delete(FileName); }
                //not supported due to excel add in limitation
            }

            if (exp == ExportFormat.csv)
            {
                // CSV output here is a single file built from the plan sheet, named after the
                // target.
                string outFileName = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(FileName)) + "\\" + System.IO.Path.GetFileNameWithoutExtension(FileName);
                if (System.IO.File.Exists(outFileName + ".csv")) { System.IO.File.Delete(outFileName + ".csv"); }
                sheet2.SaveAs(outFileName + ".csv", ",");
            }

            workbook.Close();
            System.IO.File.Delete(tmp);
        }
        
        /// <summary>
        /// Copies an embedded resource to a file, replacing any file already there. A wrong
        /// resource name makes GetManifestResourceStream return null, and the copy then throws.
        /// </summary>
        private void WiteTemplateToDisk(string resourceName, string fileName)
        {
            using (Stream resource = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
            using (FileStream file = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                resource.CopyTo(file);               
            }
        }

        /// <summary>
        /// Reads an embedded resource as a string. It is read again on every call, so ExportAsHTML
        /// reads the step block once per step.
        /// </summary>
        private string ReadHTMLTemplate(string resourceName)
        {
            var assembly = Assembly.GetExecutingAssembly();
            string result = "";
            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            using (StreamReader reader = new StreamReader(stream))
            {
                result = reader.ReadToEnd();
            }

            return result;
        }
        
        /// <summary>
        /// Fills placeholders in the page template, then builds an index link and a block for each
        /// case that is not ignored. Text values go through MakeSafeHTML, while statuses and counts
        /// are inserted as plain enum names and numbers. The %%tags%% slot shows the Filter string.
        /// </summary>
        public string ExportAsHTML()
        {
            string report = ReadHTMLTemplate("pickle.core.embed.testCycleTemplate.html");
            report = report.Replace("%%title%%", MakeSafeHTML(this.text));
            report = report.Replace("%%scenario%%", MakeSafeHTML(this.userDescription));
            report = report.Replace("%%scenario-description%%", MakeSafeHTML(this.userNotes));
            report = report.Replace("%%tags%%", MakeSafeHTML(this.Filter));
            report = report.Replace("%%passCount%%", this.Passed.ToString());
            report = report.Replace("%%failCount%%", this.Failed.ToString());
            report = report.Replace("%%excuteDate%%", MakeSafeHTML(this.StartedAt.ToLongDateString() + " " + this.StartedAt.ToLongTimeString()));
            report = report.Replace("%%steps%%", this.StepCount.ToString());

            string indexBlock = "";
            string reportBlocks = "";

            // tid counts only included cases, so the anchors tc0, tc1 and so on stay consecutive
            // and match the index links.
            int tid = 0;
            foreach (testCase c in this.testCases)
            {
                if (!c.Ignore)
                {

                    string reportBlock = ReadHTMLTemplate("pickle.core.embed.TestCaseBlock.html");
                    indexBlock += "\t\t\t\t<li><a href='#tc" + tid.ToString() + "'>" + MakeSafeHTML(c.text) + "</a></li>\r\n";
                    reportBlock = reportBlock.Replace("%%status%%", c.status.ToString());
                    reportBlock = reportBlock.Replace("%%tc-title%%", MakeSafeHTML(c.text));
                    reportBlock = reportBlock.Replace("%%id%%", "tc" + tid.ToString());

                    string stepblocks = "";
                    foreach (testStep s in c.testSteps)
                    {
                        string stepblock = ReadHTMLTemplate("pickle.core.embed.TestStepBlock.html");

                        string notes = MakeSafeHTML(s.text);
                        if (s.userNotes != "")
                        {
                            notes += "<br/><span class=\"tsUserNote\">" + MakeSafeHTML(s.userNotes) + "</span>";
                        }

                        // Every step block ends with its execution method, whether or not it has
                        // notes.
                        notes += "<br/><span class=\"tsUserNote\">" + MakeSafeHTML("Method: " + s.method.ToString()) + "</span>";

                        stepblock = stepblock.Replace("%%status%%", s.status.ToString());
                        stepblock = stepblock.Replace("%%step%%", notes);
                        stepblocks = stepblocks + stepblock;
                    }

                    reportBlock = reportBlock.Replace("%%results%%", stepblocks);
                    reportBlocks = reportBlocks + "\r\n" + reportBlock + "\r\n";
                    tid++;
                }


            }


            // The index and the case blocks are inserted last, after all cases have been built.
            report = report.Replace("%%index%%", indexBlock);
            report = report.Replace("%%report-block%%", reportBlocks);
            return report;
        }
        
        /// <summary>
        /// Builds a plain-text report with the filter, the start time and the step count in its
        /// header. Ignored cases are left out, and unlike getOutputText it prints no dynamic data.
        /// </summary>
        public string ExportAsText()
        {
            string outtext = "";

            outtext = outtext + this.text + "\r\n";
            outtext = outtext + "=========================================================\r\n\r\n";

            outtext = outtext + this.userDescription + "\r\n\r\n";
            outtext = outtext + this.userNotes + "\r\n\r\n";
            outtext = outtext + "Filter: " + this.Filter + "\r\n";
            outtext = outtext + "Passed: " + this.Passed.ToString() + "\r\n";
            outtext = outtext + "Failed: " + this.Failed.ToString() + "\r\n";
            outtext = outtext + "Executed at: " + this.StartedAt.ToLongDateString() + " " + this.StartedAt.ToLongTimeString() + "\r\n";
            outtext = outtext + "Steps: " + this.StepCount.ToString() + "\r\n";
            outtext = outtext + "=========================================================\r\n\r\n";

            foreach (testCase c in this.testCases)
            {
                if (!c.Ignore)
                {
                    outtext = outtext + "Status: " + c.status.ToString() + "\r\n";
                    outtext = outtext + "Scenario: " + c.text + "\r\n";
                    outtext = outtext + "Steps: " + c.testSteps.Count().ToString() + "\r\n\r\n";

                    foreach (testStep s in c.testSteps)
                    {
                        outtext = outtext + s.status.ToString() + "\t" + s.text + "\r\n";
                        if (s.userNotes != "")
                        {
                            outtext = outtext + "\t\t\t\t" + s.userNotes + "\r\n";
                        }

                    }

                    outtext = outtext + "----------------------------------------------------\r\n\r\n";
                }
            }

            return outtext;

        }

        /// <summary>
        /// Encodes the text first and then turns line breaks into &lt;br/&gt;. Doing it in the
        /// other order would encode the tags themselves. CRLF is replaced before LF and CR so that
        /// each line break gives a single &lt;br/&gt;.
        /// </summary>
        public static string MakeSafeHTML(string text)
        {
            // Example: "a<b" followed by CRLF and "c" becomes "a&lt;b<br/>c".
            text = WebUtility.HtmlEncode(text);
            text = text.Replace("\r\n", "<br/>");
            text = text.Replace("\n", "<br/>");
            text = text.Replace("\r", "<br/>");

            return text;
        }
    }

    /// <summary>
    /// One scenario, or one examples row of an outline, with its steps, its tags and its result
    /// counters.
    /// </summary>
    [Serializable()]
    public class testCase
    {
        public DateTime StartedAt;
        public DateTime EndedAt;
        /// <summary>
        /// Set by ApplyFilter; the text and HTML reports skip ignored cases, but the spreadsheet
        /// exports do not.
        /// </summary>
        public bool Ignore = false;

        /// <summary>
        /// The counters are not changed in this file; the results export writes them per case.
        /// </summary>
        public int Passed = 0;
        public int Failed = 0;
        public int Skipped = 0;
        public int Warning = 0;
        public int NotExec = 0;

        public bool needsbrowserAutomation
        {
            get
            {
                if (tags == null) { return false; }
                return tags.ToLower().Contains("@javascript");
            }
        }

        public bool needsDesktopAutomation
        {
            get
            {
                if (tags == null) { return false; }
                // Either @windows or @desktop selects desktop automation.
                return tags.ToLower().Contains("@windows") || tags.ToLower().Contains("@desktop");
            }
        }

        public ExecutionMethod method
        {
            get
            {
                // Web automation wins when both kinds of tag are present.
                if (this.needsbrowserAutomation) { return ExecutionMethod.AutoWeb; }
                if (this.needsDesktopAutomation) { return ExecutionMethod.AutoDesktop; }
                return ExecutionMethod.Manual;
            }
        }

        public testStatus status = testStatus.NotExecuted;
        public string text = "";
        public List<testStep> testSteps = new List<testStep>();
        /// <summary>
        /// Space-separated tag names, as built by the testCycle constructor.
        /// </summary>
        public string tags = "";
        public string userNotes = "";
        /// <summary>
        /// Zero-based line of the scenario header; -1 when the case was not built from a document.
        /// </summary>
        public int textLine = -1;

        /// <summary>
        /// Filled from #define: and #protect: comments by the testCycle constructor; PostProcess
        /// reads its vars for masking.
        /// </summary>
        public DynamicTestData preDefinedData = new DynamicTestData();

        public testCase(string description)
        {
            text = description;
        }

    }

    /// <summary>
    /// A value found in a step's text, together with its kind.
    /// </summary>
    [Serializable()]
    public class testStepResource
    {
        public string resource;
        public testStepResourceType type = testStepResourceType.Text;
    }

    [Serializable()]
    public class testStep
    {

        public testStep() { }

        /// <summary>
        /// Holds the first text ever assigned, which rawStatement returns; later assignments change
        /// only pText. PostProcess relies on this to find {var} after the text has been replaced
        /// with real values.
        /// </summary>
        string pRawText;
        public string rawStatement { get { return pRawText; } }

        public string text
        {
            get
            {
                return pText;
            }
            set
            {
                // Example: the constructor sets "Given {x}" and a later assignment sets "Given 5";
                // rawStatement still returns "Given {x}".
                if (pRawText == null) { pRawText = value; }
                pText = value;
            }
        }
        /// <summary>
        /// Starts empty, while the raw text stays null until the first assignment, so a step built
        /// with the parameterless constructor has a null rawStatement.
        /// </summary>
        string pText = "";

        /// <summary>
        /// The only way to replace the raw statement once it has been set.
        /// </summary>
        internal void forceRawStatementUpdate(string value) 
        {
            pRawText = value;
        }


        public DateTime StartedAt;
        public DateTime EndedAt;


        /// <summary>
        /// True for steps copied from a Background block.
        /// </summary>
        public bool isBackgroundStep = false;

        public testStatus status = testStatus.NotExecuted;
        public ExecutionMethod method = ExecutionMethod.Manual;

        public string userNotes = "";
        /// <summary>
        /// Zero-based line of the step in the script.
        /// </summary>
        public int textLine = -1;

        /// <summary>
        /// Text from #instruction: comments; the plan export writes each one as a row above the
        /// step.
        /// </summary>
        public List<string> instruction = new List<string>();
        
        public List<testStepResource> resources = new List<testStepResource>();
        /// <summary>
        /// Duplicates are detected by resource text alone, so the first kind recorded for a value
        /// is kept. The constructor scans numbers first, so a quoted "5" stays a Number.
        /// </summary>
        public void AddResource(string resource, testStepResourceType resType)
        {
            foreach (testStepResource sr in resources)
            {
                if (sr.resource == resource) { return; }
            }
            resources.Add(new testStepResource() { resource = resource, type = resType });
        }

        /// <summary>
        /// Scans the description for numbers, then URL-like pieces, then quoted strings, and
        /// records each distinct value as a resource.
        /// </summary>
        public testStep(string description, int line, bool backgorundStep)
        {
            text = description;
            textLine = line;
            isBackgroundStep = backgorundStep;

            // Optional sign and dot, one digit, then an optional dot and more digits. Example:
            // "wait 2.5 s" gives "2.5", and "1.2.3" gives "1.2" and ".3".
            Regex regex = new Regex(@"([+-]?[.]?[0-9][.]?[0-9]*)");
            foreach (Match m in regex.Matches(description))
            {
                AddResource(m.Value, testStepResourceType.Number);
            }

            Regex urlRegEx = new Regex(@"(?:(?:https?|ftp|file):\/\/|\b(?:[a-z][a-z\d]+\.))(?:(?:[^\s()<>]+|\((?:[^\s()<>]+|(?:\([^\s()<>]+\)))?\))+(?:\((?:[^\s()<>]+|(?:\(?:[^\s()<>]+\)))?\)|[^\s`!()\[\]{};:'"".,<>?«»“”‘’]))?");
            foreach (Match m in urlRegEx.Matches(description))
            {
                AddResource(m.Value, testStepResourceType.URL);
            }

            // The match is lazy, so each pair of quotes yields its own value, with the quotes
            // removed. Example: Enter "abc" into "name" gives abc and name.
            Regex strRegEx = new Regex(@"[""](.+?)[""]");
            foreach (Match m in strRegEx.Matches(description))
            {
                AddResource(m.Value.Replace("\"", ""), testStepResourceType.Text);
            }
        }

        /// <summary>
        /// Builds the copy from the current text, so the copy's rawStatement is that text rather
        /// than the original raw statement. Resources are scanned again and then merged with the
        /// source's list, and the background flag is copied after construction.
        /// </summary>
        public testStep clone()
        {
            testStep clone = new testStep(this.text, this.textLine, false);
            clone.status = this.status;
            clone.StartedAt = this.StartedAt ;
            clone.EndedAt = this.EndedAt ;
            clone.userNotes = this.userNotes ;
            clone.isBackgroundStep = this.isBackgroundStep ;
           
            foreach (testStepResource r in this.resources)
            {
                clone.AddResource(r.resource, r.type);
            }
            return clone;
        }
    }
    
    /// <summary>
    /// Shared colours, brushes and formatting for the reports and the automation views.
    /// </summary>
    public static class testCycleUtils
    {
        public static Color colorPass = Color.FromArgb(34,139,34);
        public static Color colorFail = Color.FromArgb(220, 20, 60);
        public static Color colorSkip = Color.FromArgb(25, 25, 112);
        public static Color colorNotRan = Color.FromArgb(112, 128, 144);
        public static Color colorWarning = Color.FromArgb(255, 69, 0);
        public static Color colorDark = Color.FromArgb(0, 0, 0);
        public static Color colorLight = Color.FromArgb(255, 255, 255);

        public static Color colorManual = Color.Turquoise;
        public static Color colorAutomWeb = Color.Thistle;
        public static Color colorAutomWin = Color.Plum;
        public static Color colorCalc = Color.Lavender;
        public static Color colorInput = Color.MediumTurquoise;

        /// <summary>
        /// Statuses with no case of their own, such as NotExecuted, fall back to grey.
        /// </summary>
        public static Color ColorFromStatus(testStatus ts)
        {
            switch (ts)
            {
                case testStatus.Failed: return colorFail;
                case testStatus.Passed: return colorPass;
                case testStatus.Skipped: return colorSkip;
                case testStatus.PassedWithIssues: return colorWarning;
                default: return colorNotRan;
            }
        }

        public static Color ColorFromExecutionMethod(ExecutionMethod exec)
        {
            switch (exec)
            {
                case ExecutionMethod.Manual: return colorManual;
                case ExecutionMethod.AutoWeb: return colorAutomWeb;
                case ExecutionMethod.AutoDesktop: return colorAutomWin;
                case ExecutionMethod.Input: return colorInput;
                case ExecutionMethod.Calculated: return colorCalc;
                default: return colorNotRan;
            }

        }

        /// <summary>
        /// PassedWithIssues is shown as "Issues"; every status not listed reads "Not Executed".
        /// </summary>
        public static string TextFromStatus(testStatus ts)
        {
            switch (ts)
            {
                case testStatus.Failed: return "Failed";
                case testStatus.Passed: return "Passed";
                case testStatus.Skipped: return "Skipped";
                case testStatus.PassedWithIssues: return "Issues";
                default: return "Not Executed";
            }
        }

        /// <summary>
        /// Brush forms of the same colours, for Syncfusion drawing.
        /// </summary>
        public static Syncfusion.Drawing.BrushInfo BrushDark()
        {
            return new Syncfusion.Drawing.BrushInfo(testCycleUtils.colorDark);
        }

        public static Syncfusion.Drawing.BrushInfo BrushLight()
        {
            return new Syncfusion.Drawing.BrushInfo(testCycleUtils.colorLight);
        }

        public static Syncfusion.Drawing.BrushInfo BrushFromStatus(testStatus ts)
        {
            return new Syncfusion.Drawing.BrushInfo(testCycleUtils.ColorFromStatus(ts)); 
        }

        public static Syncfusion.Drawing.BrushInfo BrushFromExecutionMethod(ExecutionMethod exec)
        {
            return new Syncfusion.Drawing.BrushInfo(testCycleUtils.ColorFromExecutionMethod(exec));
        }

        /// <summary>
        /// Hours come from the floor of the total hours, so a span longer than a day keeps its full
        /// hour count: 26 h 5 min 3 s gives "26h 5m 3s". A span under one second, or a negative
        /// one, gives "0h 0m 0s".
        /// </summary>
        public static string ExecutionDuration(DateTime start, DateTime finish)
        {
            TimeSpan duration = finish.Subtract(start);

            if (duration.TotalSeconds < 1) { return "0h 0m 0s"; }
            return  Math.Floor(duration.TotalHours).ToString() + "h " + duration.Minutes.ToString() + "m " + duration.Seconds.ToString() + "s";
        }
    }

    /// <summary>
    /// One named variable; protect marks it for masking by PostProcess.
    /// </summary>
    [System.Serializable()]
    public class DynamicTestDataItem
    {
        public string var;
        public string value = "";
        public bool protect = false;

    }



}
