/*
 * Validates Gherkin source in two passes. The Gherkin parser runs first; its document goes to
 * results and its error lines to log. Line-by-line checks on the raw text follow: odd quote
 * counts, <placeholders> not found as table cells, lines that do not start with a keyword, and
 * table rows without a closing pipe. Errors and Warnings count what was logged, and log is sorted
 * by line at the end. validateSource writes text to a temp file and calls validateFile.
 */
using Gherkin;
using Gherkin.Ast;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;
using pickle.core.tools;
using System.Linq;

namespace pickle.core
{
    public class gherkinValidator
    {
        private Parser gParser;
        /// <summary>
        /// Assigned only on a successful parse, so after a ParserException it still holds the
        /// previous document, or null.
        /// </summary>
        private GherkinDocument gResults;

        public int Errors = 0;
        public int Warnings = 0;
        public string Source = "";

        public GherkinDocument results
        {
            get
            {
                return gResults;
            }
        }
        public List<gherkinValidatorEntry> log = new List<gherkinValidatorEntry>();

        /// <summary>
        /// Entries with line -1 sort first. List.Sort is not stable, so entries on the same line
        /// may change order.
        /// </summary>
        private void SortLog()
        {
            log.Sort(delegate(gherkinValidatorEntry x, gherkinValidatorEntry y)
            {
                return x.line.CompareTo(y.line);
            });

        }

        public bool validateSource(string script)
        {
            // glue code

            string fname = null;
            try
            {
                // The temp file is deleted on both the success path and the failure path.
                fname = Path.GetTempFileName();
                File.WriteAllText(fname, script);
                bool valid = validateFile(fname);
                File.Delete(fname);
                return valid;
            }
            catch (Exception exc)
            {
                if (fname != null) File.Delete(fname);
                // Any exception becomes one generic entry; its message is not kept.
                log.Add(new gherkinValidatorEntry() { line = -1, message = "Errors found when compiling!", type = gherkinValidatorEntryType.Error });
                Errors++;
                return false;
            }

        }

        public bool validateFile(string FileName)
        {

            // Counters and log are reset, so each call reports only its own file.
            Errors = 0;
            Warnings = 0;

            this.log.Clear();
            gParser = new Parser();

            try
            {
                gResults = gParser.Parse(FileName);

            }
            catch (ParserException prs)
            {

                // The first line of the message is skipped, and each later line is one error. For
                // example, a three-line message gives Errors = 2.
                string[] errs = prs.Message.Replace("\r", "").Split('\n');
                Errors = errs.Count() -1 ;

                for (int i = 1; i < errs.Length; i++)
                {
                    string[] parts = Regex.Split(errs[i], @"\((\d*)\:(\d*)\)\: (.*)");

                    this.log.Add(new gherkinValidatorEntry() { line = Convert.ToInt32(parts[1]) -1, message = errs[i], type = gherkinValidatorEntryType.Error });
                }
            }

            string data = "";

            // Gherkin will not give us a list of errors if it can't read the file at all
            // so we have to try to open the thing our self

            try
            {
                // The text is read again to keep it in Source and ErrHelper.source; a read failure
                // is the only thing that returns false.
                data = File.ReadAllText(FileName);
                this.Source = data;
                ErrHelper.source = data;
            }
            catch
            {
                log.Add(new gherkinValidatorEntry() { line = -1, message = "Errors found when compiling!", type = gherkinValidatorEntryType.Error });
                Errors++;
                return false;
            }

            string[] allLines = data.Split('\n');
            // Only "given " requires a following space; the other step words match as bare
            // prefixes of the lowercased, trimmed line.
            string[] gKeywords = new string[] { "feature:", "background:", "examples:", "scenario:", "scenario outline:", "#", "|", "given ", "when", "then", "and", "but", "@" };

            // Advances once per line, so it equals the zero-based index l, the same base as the
            // parser lines above.
            int lineNo = 0;
            bool waitingforNext = false;
            for (int l = 0; l < allLines.Length; l++)
            {
                string TrimmedLine = allLines[l].Trim().ToLower();

                /// CHECK FOR INCOMPLETE STRINGS
                // ***************************************************************************
                int quoteCount = TrimmedLine.Length - TrimmedLine.Replace("\"", "").Length;
                if (quoteCount > 0)
                {
                    // An odd number of double quotes is an error. For example, 3 quotes gives 1.5,
                    // which is not equal to 1.
                    if (((decimal)quoteCount / 2) != Math.Floor((decimal)quoteCount / 2))
                    {
                        Errors++;
                        this.log.Add(new gherkinValidatorEntry() { line = lineNo, message = "String not closed.", details = "String not closed. Mising \" character.", type = gherkinValidatorEntryType.Error });
                    } 
                }

                /// CHECK FOR 'UNDECLARED' VARIABLE
                // ***************************************************************************
                
                // thanks stackoverflow magic regex
                string check = data;
                // Rebuilt from the whole text on every line, with spaces beside pipes removed, so
                // "| name |" becomes "|name|".
                check = Regex.Replace(check, @"\|\s+", "|");
                check = Regex.Replace(check, @"\s+\|", "|");

                Regex r = new Regex(@"(\<[a-zA-Z0-9-\s]*\>)");
                MatchCollection mC = r.Matches(allLines[l]);
                foreach (Match m in mC)
                {
                    // "<name>" becomes "|name|" and must appear as a table cell. A match that
                    // differs only in case gives a case warning; no match at all gives a not-found
                    // warning.
                    string ovtext = m.Captures[0].Value.Replace("<", "|").Replace(">", "|");

                    if (! check.Contains(ovtext))
                    {
                        if (check.ToLower().Contains(ovtext.ToLower()))
                        {
                            Warnings++;
                            this.log.Add(new gherkinValidatorEntry() { line = lineNo, message = "The field \"" + ovtext.Replace("|", "") + "\" does not  match the case of the example.", type = gherkinValidatorEntryType.Warning });
                        } 
                        else
                        {
                            Warnings++;
                            this.log.Add(new gherkinValidatorEntry() { line = lineNo, message = "The field \"" + ovtext.Replace("|", "") + "\" could not be found in this script.", type = gherkinValidatorEntryType.Warning });
                        }
                    }
                }

                /// CHECK FOR INVALID STARTING CHARS
                // ***************************************************************************

                if (TrimmedLine != "")
                {
                    bool lstart = false;
                    // There is no break, so waitingforNext follows the last keyword in the list
                    // that the line starts with.
                    foreach (string g in gKeywords)
                    {
                        if (TrimmedLine.StartsWith(g))
                        {
                            lstart = true;
                            // After a Feature, Scenario or Background header, free-text lines are
                            // accepted until a blank line or a line with another keyword.
                            waitingforNext = (g == "scenario:" || g == "feature:" || g == "background:");
                        }
                    }
                    if (!lstart && !waitingforNext)
                    {
                        Errors++;
                        this.log.Add(new gherkinValidatorEntry() { line = lineNo, message = "Line does not start with a tag, keyword, comment or table.", type = gherkinValidatorEntryType.Error });
                    }
                }
                else waitingforNext = false;
                
                // Checked on the trimmed line, so trailing spaces after the closing pipe are
                // allowed.
                if (TrimmedLine.StartsWith("|") && !TrimmedLine.EndsWith("|"))
                {
                    // CHECK IF LINE START WITH PIPE CHAR WITHOUT CLOSE
                    // ***************************************************************************
                    Errors++;
                    this.log.Add(new gherkinValidatorEntry() { line = lineNo, message = "Table missing end marker ('|').", type = gherkinValidatorEntryType.Error });

                }

                lineNo++;

            }
            SortLog();
            gParser = null;
            // Returns true even when errors were logged; callers must read Errors or log.
            return true;
        }
    }

    public class gherkinValidatorEntry
    {
        /// <summary>
        /// -1 marks an entry with no specific line.
        /// </summary>
        public int line = -1;
        public string message = "";
        public gherkinValidatorEntryType type = gherkinValidatorEntryType.Info;

        private string pDets;
        public string details
        {
            get
            {
                // Falls back to message when no details were set.
                if (pDets == null)
                {
                    return this.message;
                }
                else
                {
                    return pDets;
                }
            }
            set
            {
                pDets = value;
            }
        }


    }
}
