/*
 * Registers Gherkin sentence patterns that generate, capture, transform and compare test data, and
 * implements a handler for each one. Init pairs every regular expression with a handler through
 * CustomGherkinStatements.CreateStatement. A handler receives the MatchCollection for a sentence,
 * checks that there is exactly one match with the expected number of groups, and reads the capture
 * groups by position. Handlers that produce a value write it into the shared DynamicTestData under
 * the field named inside braces, and most of them leave an existing field alone when
 * onlyCreateIfNotExist is set. Comparison handlers only report pass or fail. The two capture
 * handlers show a modal frmGherkinCapture dialog owned by the Parent form.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using pickle.automation;

namespace pickle.core.GherkinStatements
{
    /// <summary>
    /// All members are static. Every handler has the same seven-parameter signature so it can be
    /// wrapped in a MatchedGherkinStatement, and most handlers ignore the statement, method and
    /// autom arguments. CaptureInput and CaptureVar each serve two sentence patterns.
    /// </summary>
    internal class DynamicDataStatements
    {
        /// <summary>
        /// This flag is shared by the whole process. The first call to Init sets it, and every
        /// later call returns at once, so the registrations below are added only once.
        /// </summary>
        static bool isInit = false;
        /// <summary>
        /// Each CreateStatement call passes four things: a regular expression whose capture groups
        /// the handler reads by index, a sample sentence, a description, and the handler. The
        /// patterns leave out the leading Given keyword that the sample sentences carry. They are
        /// also unanchored, so they can match anywhere inside a sentence.
        /// </summary>
        public static void Init()
        {
            if (isInit) return;
            isInit = true;

            ///////////////
            //  ID's     //
            ///////////////
            CustomGherkinStatements.CreateStatement(@"I record a unique value to {(.+)}", @"Given I record a unique value to {field}", "Instructs the tester to generate a unique value (in pickle execution this will be automatic).", new MatchedGherkinStatement(createUniqueId));
            // In .NET a brace that does not begin a valid quantifier is read as a literal, so
            // {(.+)} matches the braces around the field name and its group captures only the
            // name. The word "alphabetic" comes straight after "unique", so a sentence with that
            // word cannot fit the plain pattern above.
            CustomGherkinStatements.CreateStatement(@"I record a unique alphabetic value to {(.+)}", @"Given I record a unique alphabetic value to {field}", "Instructs the tester to generate a unique value (in pickle execution this will be automatic).", new MatchedGherkinStatement(createUniqueAlphaId));

            ////////////////////
            // Select Data    //
            ////////////////////
            CustomGherkinStatements.CreateStatement(@"I select an item from \[(.+)\] and record it to {(.+)}", @"Given I select an item from [item1,item2] and record it to {field}", "Instructs the tester to select an item from a pre-defined list.", new MatchedGherkinStatement(SelectFromList));
            // In a verbatim string, \"" becomes the regex \", which is a literal quote. Each
            // quoted part therefore forms one group, giving the start date, the end date and then
            // the field: the three groups that SelectADate reads.
            CustomGherkinStatements.CreateStatement(@"I select a date between \""(.+)\"" and \""(.+)\"" then record it to {(.+)}", @"Given I select a date between ""1 Feb 2017"" and ""1 Feb 2018"" then record it to {field}", "Instructs the tester to select a date in a range.", new MatchedGherkinStatement(SelectADate));
            // Both bounds here must be plain digits. For "1.1" the \d+ takes only "1" and then
            // fails on the point, because the text " and" must follow. Decimal ranges therefore
            // fall to the next pattern only.
            CustomGherkinStatements.CreateStatement(@"I select a number between (\d+) and (\d+) then record it to {(.+)}", @"Given I select a number between 1 and 99 then record it to {field}", "Instructs the tester to select a number in a range.", new MatchedGherkinStatement(SelectANumber));
            // This pattern needs a decimal point in both bounds. A mixed range such as "1 and 1.9"
            // fits neither this pattern nor the integer one, because each pattern fails on the
            // bound written in the other form.
            CustomGherkinStatements.CreateStatement(@"I select a number between (\d+\.\d+) and (\d+\.\d+) then record it to {(.+)}", @"Given I select a number between 1.1 and 1.9 then record it to {field}", "Instructs the tester to select a number in a range.", new MatchedGherkinStatement(SelectADblNumber));

            ////////////////////
            // Store Input    //
            ////////////////////
            CustomGherkinStatements.CreateStatement(@"I capture the \""(.+)\"" with the format \""(.+)\"" into {(.+)}", @"Given I capture the ""prompt"" with the format ""format"" into {field}", "Instructs the tester to capture (enter) a value in a specific format.", new MatchedGherkinStatement(CaptureInputMasked));
            // The prompt shown in the dialog is group 1 and the field is group 2. The registration
            // below uses the verb "record" and the same handler, so both sentences behave the same
            // way.
            CustomGherkinStatements.CreateStatement(@"I capture the \""(.+)\"" into {(.+)}", @"Given I capture the ""Prompt."" into {field}", "Instructs the tester to capture (enter) a value.", new MatchedGherkinStatement(CaptureInput));
            CustomGherkinStatements.CreateStatement(@"I record the \""(.+)\"" into {(.+)}", @"Given I record the ""prompt"" into {field}", "Instructs the tester to capture (enter) a value.", new MatchedGherkinStatement(CaptureInput));
            // The quoted text is stored unchanged as a constant. Because "the" sits between
            // "record" and the quote here, a sentence of the form "record the "prompt"" does not
            // fit this pattern.
            CustomGherkinStatements.CreateStatement(@"I record \""(.+)\"" into {(.+)}", @"Given I record ""data"" into {field}", "Instructs the tester to capture a constant string value.", new MatchedGherkinStatement(CaptureVar));
            // Group 1 is the number as written, for example "9.99". CaptureVar stores it as text
            // without parsing it, so any trailing zeros stay. For "9.99" the first alternative
            // fails when it meets the point and the regex falls back to \d+\.\d+.
            CustomGherkinStatements.CreateStatement(@"I record (\d+|\d+\.\d+) into {(.+)}", @"Given I record 9.99 into {field}", "Instructs the tester to capture a number value.", new MatchedGherkinStatement(CaptureVar));
            // The domain is group 1 and the field is group 2. The domain is appended to a
            // generated local part without any check of its form.
            CustomGherkinStatements.CreateStatement(@"I create an email address for the domain \""(.+)\"" and record it to {(.+)}", @"Given I create an email address for the domain ""domain.com"" and record it to {field}", "Instructs the tester to create a unique e-mail address.", new MatchedGherkinStatement(CreateUniqueEmail));

            ////////////////////
            // Date/Time      //
            ////////////////////
            CustomGherkinStatements.CreateStatement(@"I record the date into {(.+)}", @"Given I record the date into {field}", "Instructs the tester to record the current date.", new MatchedGherkinStatement(StoreDate));
            // This pattern has a single group, the field. The handler takes its value from the
            // clock, not from the sentence.
            CustomGherkinStatements.CreateStatement(@"I record the time into {(.+)}", @"Given I record the time into {field}", "Instructs the tester to record the current time.", new MatchedGherkinStatement(StoreTime));
            // Groups in order are the date text, the format string and the field. The format is
            // passed as it stands to DateTime.ToString in StoreDateAs.
            CustomGherkinStatements.CreateStatement(@"I convert the date \""(.+)\"" as \""(.+)\"", recording it into {(.+)}", @"Given I convert the date ""<date>"" as ""dd\MM\yy"", recording it into {field}", "Instructs the tester to record the specified date in a specific format.", new MatchedGherkinStatement(StoreDateAs));
            CustomGherkinStatements.CreateStatement(@"I record the date/time in the format \""(.+)\"" into {(.+)}", @"Given I record the date/time in the format ""dd MMM yy HH:mm:ss"" into {field}", "Instructs the tester to record the current date/time in a specific format.", new MatchedGherkinStatement(StoreDateTimeFormat));
            // The quoted expression is handed to DataTable.Compute in CalcVar, so it follows
            // DataColumn expression syntax rather than a syntax of its own.
            CustomGherkinStatements.CreateStatement(@"I calculate \""(.+)\"" and store it to {(.+)}", @"Given I calculate ""1+1"" and store it to {field}", "Instructs the tester to calculate a value.", new MatchedGherkinStatement(CalcVar));
            // The day count is \d+, so only zero or positive offsets can be written. The groups
            // are days, then date text, then field.
            CustomGherkinStatements.CreateStatement(@"I add (\d+) days to \""(.+)\"" and store it to {(.+)}", @"Given I add <days> days to ""Date"" and store it to {field}", "Instructs the tester to add the sprified number of days to a date and store the value.", new MatchedGherkinStatement(StoreDateDaysAfter));
            // Four groups are read: lower day count, upper day count, date text and field.
            // StoreDateDaysAfterRange swaps the bounds if they are written in reverse.
            CustomGherkinStatements.CreateStatement(@"I add between (\d+) and (\d+) days to \""(.+)\"" and store it to {(.+)}", @"Given I add between <StartDays> and <EndDays> days to ""Date"" and store it to {field}", "Instructs the tester to randomly add a number of days within a range to a date and store the value.", new MatchedGherkinStatement(StoreDateDaysAfterRange));

            ////////////////////
            // Conditional    //
            ////////////////////
            CustomGherkinStatements.CreateStatement(@"I extract \""(.+)\"" from \""(.+)\"" and record it to {(.+)}", @"Given I extract ""RegExp"" from ""Value"" and record it to {field}", "Extraxt a string form the \"value\" using a regular expression.", new MatchedGherkinStatement(GetRegExp));
            // The three case conversions take only a field name and change that field's stored
            // value in place.
            CustomGherkinStatements.CreateStatement(@"I convert {(.+)} to lowercase", @"Given I convert {field} to lowercase", "Converts a stored field to lowercase text.", new MatchedGherkinStatement(lowercase));
            CustomGherkinStatements.CreateStatement(@"I convert {(.+)} to uppercase", @"Given I convert {field} to uppercase", "Converts a stored field to uppercase text.", new MatchedGherkinStatement(uppercase));
            CustomGherkinStatements.CreateStatement(@"I convert {(.+)} to titlecase", @"Given I convert {field} to titlecase", "Converts a stored field to title case text.", new MatchedGherkinStatement(titlecase));

            // The method group Equals binds here to the seven-parameter static method defined
            // below, not to object.Equals, because the delegate type fixes the signature. The
            // comparison is done on the text exactly as written between the quotes.
            CustomGherkinStatements.CreateStatement(@"\""(.+)\"" equals \""(.+)\""", @"Given ""data"" equals ""data""", "Dynamically compares two values and passes if they match exactly.", new MatchedGherkinStatement(Equals));
            // Each number is written as (\d+(\.\d+)?), which is two groups. The whole numbers
            // therefore land in groups 1 and 3, and the optional fractions land in 2 and 4, which
            // gives Groups.Count 5.
            CustomGherkinStatements.CreateStatement(@"(\d+(\.\d+)?) equals (\d+(\.\d+)?)", @"Given 1 equals 1.00", "Dynamically compares two numeric values and passes if they match exactly.", new MatchedGherkinStatement(EqualsNum));
            // This is the string form of inequality. It is registered alongside the quoted
            // "equals" pattern, and neither pattern's fixed words appear inside the other's.
            CustomGherkinStatements.CreateStatement(@"\""(.+)\"" does not equal \""(.+)\""", @"Given ""data"" does not equal ""data""", "Dynamically compares two values and passes if they do not match exactly.", new MatchedGherkinStatement(NotEquals));
            CustomGherkinStatements.CreateStatement(@"(\d+(\.\d+)?) does not equal (\d+(\.\d+)?)", @"Given 2.01 does not equal 2", "Dynamically compares two numeric values and passes if they do not match exactly.", new MatchedGherkinStatement(NotEqualsNum));
            // The operands are parsed as decimals in GreaterThanNum. The sample sentence compares
            // 1 with 1.00, which are equal as decimals, so that exact sample fails the strict
            // comparison.
            CustomGherkinStatements.CreateStatement(@"(\d+(\.\d+)?) is greater than (\d+(\.\d+)?)", @"Given 1 is greater than 1.00", "Dynamically compare two numeric values and passes if the first is greater than the second.", new MatchedGherkinStatement(GreaterThanNum));
            CustomGherkinStatements.CreateStatement(@"(\d+(\.\d+)?) is less than (\d+(\.\d+)?)", @"Given 1 is less than 1.00", "Dynamically compare two numeric values and passes if the first is less than the second.", new MatchedGherkinStatement(LessThanNum));
            // There are three numbers with two groups each, so six capture groups and Groups.Count
            // 7. The value, lower bound and upper bound sit in groups 1, 3 and 5.
            CustomGherkinStatements.CreateStatement(@"(\d+(\.\d+)?) is between (\d+(\.\d+)?) and (\d+(\.\d+)?)", @"Given 2 is between 1.00 and 3", "Dynamically compare numeric values and passes passes if the first is between the specified values", new MatchedGherkinStatement(BetweenNum));
            // The value comes first and the regular expression second. The literal text "does not
            // match" cannot satisfy the "matches" pattern below, so the two patterns stay apart.
            CustomGherkinStatements.CreateStatement(@"\""(.+)\"" does not match \""(.+)\""", @"Given ""data"" does not match ""RegExp""", "Dynamically compares the value and confirms it does not match a regular expressison.", new MatchedGherkinStatement(NotMatched));
            CustomGherkinStatements.CreateStatement(@"\""(.+)\"" matches \""(.+)\""", @"Given ""data"" matches ""RegExp""", "Dynamically compares the value and confirms it matches a regular expressison.", new MatchedGherkinStatement(Matched));
        }

        /// <summary>
        /// Rewrites an existing field with its lower-case form, using the current culture through
        /// ToLower. There is no onlyCreateIfNotExist guard, and a missing field makes the step fail
        /// instead of creating the field.
        /// </summary>
        public static GherkinStatementResult lowercase(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            try
            {
                // A MatchCollection has one entry for each place the pattern fits the sentence.
                // Any count other than one is rejected before any group is read, and every handler
                // below starts with this same check.
                if (matches.Count != 1)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [a]", ExecuteVia = ExecutionMethod.Calculated };
                }
                else if (matches[0].Groups.Count != 2)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [b]", ExecuteVia = ExecutionMethod.Calculated };
                }
                // Groups.Count counts group 0, the whole match, plus one for each capture group.
                // The single {(.+)} group therefore gives the count of 2 checked above and puts
                // the field name at index 1.
                var field = matches[0].Groups[1].Value;
                // The existence check runs before getValue, so the value is only read for a field
                // already known to the data set.
                if (!data.exists(field))
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field {" + field + "} does not exist.", ExecuteVia = ExecutionMethod.Calculated };

                // Reads the value, converts it and writes it back under the same name. The success
                // message then reads the field again, so it shows the stored result.
                data.update(field, data.getValue(field).ToLower());
                return new GherkinStatementResult() { success = true, matched = true, message = "Converted to lower case. Field {" + field + "} = " + data.getValue(field), ExecuteVia = ExecutionMethod.Calculated };
            }
            catch (Exception ex)
            {
                // Any exception thrown above is turned into a result with matched set to false and
                // the full exception text as the message, instead of leaving this method. Every
                // handler in this class ends with the same kind of catch.
                return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + ex.ToString(), ExecuteVia = ExecutionMethod.Calculated };
            }
        }
        /// <summary>
        /// Does the same as lowercase but with ToUpper. It uses the same group checks, the same
        /// error texts and the same rule that the field must already exist.
        /// </summary>
        public static GherkinStatementResult uppercase(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            try
            {
                if (matches.Count != 1)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [a]", ExecuteVia = ExecutionMethod.Calculated };
                }
                else if (matches[0].Groups.Count != 2)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [b]", ExecuteVia = ExecutionMethod.Calculated };
                }
                var field = matches[0].Groups[1].Value;
                if (!data.exists(field))
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field {" + field + "} does not exist.", ExecuteVia = ExecutionMethod.Calculated };

                // ToUpper uses the current culture, so the casing of some letters can depend on
                // the machine's language settings.
                data.update(field, data.getValue(field).ToUpper());
                return new GherkinStatementResult() { success = true, matched = true, message = "Converted to upper case. Field {" + field + "} = " + data.getValue(field), ExecuteVia = ExecutionMethod.Calculated };
            }
            catch (Exception ex)
            {
                return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + ex.ToString(), ExecuteVia = ExecutionMethod.Calculated };
            }
        }
        /// <summary>
        /// Rewrites an existing field in title case. Like the other two case handlers, it needs the
        /// field to exist and ignores onlyCreateIfNotExist.
        /// </summary>
        public static GherkinStatementResult titlecase(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            try
            {
                if (matches.Count != 1)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [a]", ExecuteVia = ExecutionMethod.Calculated };
                }
                else if (matches[0].Groups.Count != 2)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [b]", ExecuteVia = ExecutionMethod.Calculated };
                }
                var field = matches[0].Groups[1].Value;
                if (!data.exists(field))
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field {" + field + "} does not exist.", ExecuteVia = ExecutionMethod.Calculated };
                
                // The culture is fixed to en-US with useUserOverride set to false. The
                // title-casing rules therefore do not change with the machine's current culture or
                // with user overrides of the regional settings.
                TextInfo textInfo = new CultureInfo("en-US", false).TextInfo;
                // ToTitleCase leaves words written fully in capitals unchanged, so the text is
                // lowered first. For example, "HELLO wORLD" becomes "hello world" and then "Hello
                // World".
                data.update(field, textInfo.ToTitleCase(data.getValue(field).ToLower()));

                return new GherkinStatementResult() { success = true, matched = true, message = "Converted to title case. Field {" + field + "} = " + data.getValue(field), ExecuteVia = ExecutionMethod.Calculated };
            }
            catch (Exception ex)
            {
                return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + ex.ToString(), ExecuteVia = ExecutionMethod.Calculated };
            }
        }


        /// <summary>
        /// Applies a regular expression from the sentence to a text from the sentence and stores
        /// the captured part in a field. Unlike the comparison handlers, this one honours
        /// onlyCreateIfNotExist and writes data.
        /// </summary>
        public static GherkinStatementResult GetRegExp(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            try
            {
                if (matches.Count != 1)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [a]", ExecuteVia = ExecutionMethod.Calculated };
                }
                else if (matches[0].Groups.Count != 4)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "You must specify a value, RegExp and a field.", ExecuteVia = ExecutionMethod.Calculated };
                }

                // In the sentence the pattern comes first and the value second. Here "value" is
                // group 2, the text searched, and "regexp" is group 1, the pattern.
                var value = matches[0].Groups[2].Value;
                var regexp = matches[0].Groups[1].Value;
                // The field is the third capture, taken from the braces at the end of the
                // sentence. Four groups are expected in all: the whole match, the pattern, the
                // text and the field.
                var field = matches[0].Groups[3].Value;

                // When onlyCreateIfNotExist is set and the field already exists, nothing is
                // evaluated and the step still passes, leaving the stored value as it is. The same
                // guard appears in every handler that generates a value.
                if (onlyCreateIfNotExist && data.exists(field))
                {
                    return new GherkinStatementResult() { success = true, matched = true, message = "{" + field + "} Field Exists.", ExecuteVia = ExecutionMethod.Calculated };
                }

                // helpers.RegexGetCapture receives the text first and the pattern second. A null
                // result counts as no match, and the step then fails without touching the field.
                string res = helpers.RegexGetCapture(value, regexp);
                if (res == null)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Data could not be extracted. RegExp not matched.", ExecuteVia = ExecutionMethod.Calculated };

                // update is called whether or not the field existed before, so it both creates and
                // overwrites fields.
                data.update(field, res);
                return new GherkinStatementResult() { success = true, matched = true, message = "Extracted.  Updated {" + field + "} = " + res, ExecuteVia = ExecutionMethod.Calculated };
            }
            catch (Exception ex)
            {
                return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + ex.ToString(), ExecuteVia = ExecutionMethod.Calculated };
            }
        }

         /// <summary>
         /// Passes when the quoted value fits the quoted regular expression. It only reports the
         /// outcome: no field is read or written, and onlyCreateIfNotExist plays no part.
         /// </summary>
         public static GherkinStatementResult Matched(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            try
            {
                if (matches.Count != 1)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Provide the data to compare.", ExecuteVia = ExecutionMethod.Calculated };
                }
                else if (matches[0].Groups.Count != 3)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Provide the data to compare.", ExecuteVia = ExecutionMethod.Calculated };
                }

                // The value is group 1 and the pattern is group 2, the same order as in the
                // sentence. GetRegExp takes its groups in the reverse order.
                var value = matches[0].Groups[1].Value;
                var regexp = matches[0].Groups[2].Value;

                // helpers.RegexIsMatched is called with the value first and the pattern second,
                // matching the argument order of RegexGetCapture.
                if (!helpers.RegexIsMatched(value, regexp))
                    return new GherkinStatementResult() { success = false, matched = true, message = "The value does not match the regular expression.", ExecuteVia = ExecutionMethod.Calculated };
                else
                    return new GherkinStatementResult() { success = true, matched = true, message = "Value matched to the regular expression.", ExecuteVia = ExecutionMethod.Calculated };
            }
            catch (Exception ex)
            {
                return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + ex.ToString(), ExecuteVia = ExecutionMethod.Calculated };
            }
        }
        /// <summary>
        /// This is the inverse of Matched, with the same group layout and checks. Only the sense of
        /// the RegexIsMatched test and the messages are reversed.
        /// </summary>
        public static GherkinStatementResult NotMatched(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            try
            {
                if (matches.Count != 1)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Provide the data to compare.", ExecuteVia = ExecutionMethod.Calculated };
                }
                else if (matches[0].Groups.Count != 3)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Provide the data to compare.", ExecuteVia = ExecutionMethod.Calculated };
                }

                var value = matches[0].Groups[1].Value;
                var regexp = matches[0].Groups[2].Value;

                // A successful match here makes the step fail, and any other result passes. An
                // exception thrown inside the helper still goes to the catch below.
                if (helpers.RegexIsMatched(value, regexp))
                    return new GherkinStatementResult() { success = false, matched = true, message = "The value matches the regular expression.", ExecuteVia = ExecutionMethod.Calculated };
                else
                    return new GherkinStatementResult() { success = true, matched = true, message = "Value does not match the regular expression.", ExecuteVia = ExecutionMethod.Calculated };
            }
            catch (Exception ex)
            {
                return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + ex.ToString(), ExecuteVia = ExecutionMethod.Calculated };
            }
        }

        /// <summary>
        /// Compares the two quoted texts character by character. The C# == on strings is ordinal
        /// and case-sensitive, so "abc" against "ABC" fails, and "1" against "1.00" fails as well;
        /// the numeric form of the sentence exists for the latter case.
        /// </summary>
        public static GherkinStatementResult Equals(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            try
            {
                if (matches.Count != 1)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Provide the data to compare.", ExecuteVia = ExecutionMethod.Calculated };
                }
                else if (matches[0].Groups.Count != 3)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Provide the data to compare.", ExecuteVia = ExecutionMethod.Calculated };
                }

                // Groups 1 and 2 are the two quoted texts, compared as they were captured, with no
                // trimming of spaces.
                var value1 = matches[0].Groups[1].Value;
                var value2 = matches[0].Groups[2].Value;

                if (value1 != value2)
                    return new GherkinStatementResult() { success = false, matched = true, message = "The two values are not the same.", ExecuteVia = ExecutionMethod.Calculated };
                else
                    return new GherkinStatementResult() { success = true, matched = true, message = "Values match.", ExecuteVia = ExecutionMethod.Calculated };
            }
            catch (Exception ex)
            {
                return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + ex.ToString(), ExecuteVia = ExecutionMethod.Calculated };
            }
        }

        /// <summary>
        /// Parses both numbers as decimals before comparing them. Decimal equality ignores scale,
        /// so 1 equals 1.00 and the step passes where the quoted string form would fail.
        /// </summary>
        public static GherkinStatementResult EqualsNum(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            try
            {
                if (matches.Count != 1)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Provide the data to compare.", ExecuteVia = ExecutionMethod.Calculated };
                }
                else if (matches[0].Groups.Count != 5)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Provide the data to compare.", ExecuteVia = ExecutionMethod.Calculated };
                }

                // Groups 1 and 3 hold the full numbers; groups 2 and 4 hold only the optional
                // fractional parts and are not read. The invariant culture makes the point the
                // decimal separator on every machine. Digit strings beyond the decimal range throw
                // an OverflowException, which the outer catch handles.
                decimal value1 = Convert.ToDecimal(matches[0].Groups[1].Value, CultureInfo.InvariantCulture);
                decimal value2 = Convert.ToDecimal(matches[0].Groups[3].Value, CultureInfo.InvariantCulture);

                if (value1 != value2)
                    return new GherkinStatementResult() { success = false, matched = true, message = "The two values are not the same.", ExecuteVia = ExecutionMethod.Calculated };
                else
                    return new GherkinStatementResult() { success = true, matched = true, message = "Values match.", ExecuteVia = ExecutionMethod.Calculated };
            }
            catch (Exception ex)
            {
                return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + ex.ToString(), ExecuteVia = ExecutionMethod.Calculated };
            }
        }

        /// <summary>
        /// Passes only when the first number is strictly greater than the second. For "1 is greater
        /// than 1.00", 1 &gt; 1.00 is false, so the step fails with the "smaller than or equal"
        /// message.
        /// </summary>
        public static GherkinStatementResult GreaterThanNum(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            try
            {
                if (matches.Count != 1)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Provide the data to compare.", ExecuteVia = ExecutionMethod.Calculated };
                }
                else if (matches[0].Groups.Count != 5)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Provide the data to compare.", ExecuteVia = ExecutionMethod.Calculated };
                }

                decimal value1 = Convert.ToDecimal(matches[0].Groups[1].Value, CultureInfo.InvariantCulture);
                decimal value2 = Convert.ToDecimal(matches[0].Groups[3].Value, CultureInfo.InvariantCulture);

                // The test is written as a negation, so equal values fall into the failure branch
                // together with smaller ones.
                if (!(value1 > value2))
                    return new GherkinStatementResult() { success = false, matched = true, message = "The first value is smaller than or equal to the second.", ExecuteVia = ExecutionMethod.Calculated };
                else
                    return new GherkinStatementResult() { success = true, matched = true, message = "The first value is greater than the second.", ExecuteVia = ExecutionMethod.Calculated };
            }
            catch (Exception ex)
            {
                return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + ex.ToString(), ExecuteVia = ExecutionMethod.Calculated };
            }
        }

        /// <summary>
        /// The string inverse of Equals. Texts that differ in any character, case included, pass,
        /// and identical texts fail.
        /// </summary>
        public static GherkinStatementResult NotEquals(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            try
            {
                if (matches.Count != 1)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Provide the data to compare.", ExecuteVia = ExecutionMethod.Calculated };
                }
                else if (matches[0].Groups.Count != 3)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Provide the data to compare.", ExecuteVia = ExecutionMethod.Calculated };
                }

                var value1 = matches[0].Groups[1].Value;
                var value2 = matches[0].Groups[2].Value;

                if (value1 == value2)
                    return new GherkinStatementResult() { success = false, matched = true, message = "The two values are the same.", ExecuteVia = ExecutionMethod.Calculated };
                else
                    return new GherkinStatementResult() { success = true, matched = true, message = "Values do not match.", ExecuteVia = ExecutionMethod.Calculated };
            }
            catch (Exception ex)
            {
                return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + ex.ToString(), ExecuteVia = ExecutionMethod.Calculated };
            }
        }
        /// <summary>
        /// The decimal inverse of EqualsNum. "2.01 does not equal 2" passes, while "2 does not
        /// equal 2.00" fails because decimal equality ignores trailing zeros.
        /// </summary>
        public static GherkinStatementResult NotEqualsNum(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            try
            {
                if (matches.Count != 1)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Provide the data to compare.", ExecuteVia = ExecutionMethod.Calculated };
                }
                else if (matches[0].Groups.Count != 5)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Provide the data to compare.", ExecuteVia = ExecutionMethod.Calculated };
                }

                decimal value1 = Convert.ToDecimal(matches[0].Groups[1].Value, CultureInfo.InvariantCulture);
                decimal value2 = Convert.ToDecimal(matches[0].Groups[3].Value, CultureInfo.InvariantCulture);

                if (value1 == value2)
                    return new GherkinStatementResult() { success = false, matched = true, message = "The two values are the same.", ExecuteVia = ExecutionMethod.Calculated };
                else
                    return new GherkinStatementResult() { success = true, matched = true, message = "Values do not match.", ExecuteVia = ExecutionMethod.Calculated };
            }
            catch (Exception ex)
            {
                return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + ex.ToString(), ExecuteVia = ExecutionMethod.Calculated };
            }
        }

        /// <summary>
        /// Passes only when the first number is strictly smaller. Equal values such as 1 and 1.00
        /// fail, as in the registered sample sentence.
        /// </summary>
        public static GherkinStatementResult LessThanNum(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            try
            {
                if (matches.Count != 1)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Provide the data to compare.", ExecuteVia = ExecutionMethod.Calculated };
                }
                else if (matches[0].Groups.Count != 5)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Provide the data to compare.", ExecuteVia = ExecutionMethod.Calculated };
                }

                decimal value1 = Convert.ToDecimal(matches[0].Groups[1].Value, CultureInfo.InvariantCulture);
                decimal value2 = Convert.ToDecimal(matches[0].Groups[3].Value, CultureInfo.InvariantCulture);

                if (!(value1 < value2))
                    return new GherkinStatementResult() { success = false, matched = true, message = "The first value is greater than or equal to the second.", ExecuteVia = ExecutionMethod.Calculated };
                else
                    return new GherkinStatementResult() { success = true, matched = true, message = "The first value is smaller than the second.", ExecuteVia = ExecutionMethod.Calculated };
            }
            catch (Exception ex)
            {
                return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + ex.ToString(), ExecuteVia = ExecutionMethod.Calculated };
            }
        }

        /// <summary>
        /// Checks that a number lies within a range that includes both ends. The bounds are used in
        /// the order written; unlike the Select handlers, this method does not swap them.
        /// </summary>
        public static GherkinStatementResult BetweenNum(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            try
            {
                if (matches.Count != 1)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Provide the data to compare.", ExecuteVia = ExecutionMethod.Calculated };
                }
                else if (matches[0].Groups.Count != 7)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Provide the data to compare.", ExecuteVia = ExecutionMethod.Calculated };
                }

                decimal value = Convert.ToDecimal(matches[0].Groups[1].Value, CultureInfo.InvariantCulture);
                decimal value1 = Convert.ToDecimal(matches[0].Groups[3].Value, CultureInfo.InvariantCulture);
                decimal value2 = Convert.ToDecimal(matches[0].Groups[5].Value, CultureInfo.InvariantCulture);

                // For "2 is between 1.00 and 3", 2 > 3 is false and 2 < 1.00 is false, so the step
                // passes. A value exactly equal to either bound also passes.
                if (value > value2 || value < value1)
                    return new GherkinStatementResult() { success = false, matched = true, message = "The first value is not within the specified range.", ExecuteVia = ExecutionMethod.Calculated };
                else
                    return new GherkinStatementResult() { success = true, matched = true, message = "The first value is within the specified range.", ExecuteVia = ExecutionMethod.Calculated };
            }
            catch (Exception ex)
            {
                return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + ex.ToString(), ExecuteVia = ExecutionMethod.Calculated };
            }
        }

        /// <summary>
        /// Stores a numeric identifier made from the current time followed by a random number,
        /// unless the guard finds the field already filled.
        /// </summary>
        public static GherkinStatementResult createUniqueId(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            try
            {
                if (matches.Count != 1)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [a]", ExecuteVia = ExecutionMethod.Calculated };
                }
                else if (matches[0].Groups.Count != 2)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [b]", ExecuteVia = ExecutionMethod.Calculated };
                }

                var field = matches[0].Groups[1].Value;

                if (onlyCreateIfNotExist && data.exists(field))
                {
                    return new GherkinStatementResult() { success = true, matched = true, message = "{" + field + "} Field Exists.", ExecuteVia = ExecutionMethod.Calculated };
                }

                // The format gives 15 digits: four for the year, two each for month, day, hour,
                // minute and second, and one for tenths of a second.
                string id = DateTime.Now.ToString("yyyyMMddHHmmssf");
                // helpers.Rand supplies the suffix. Its digit count depends on the number drawn,
                // so identifiers vary in length. Two calls in the same tenth of a second differ
                // only by this random part.
                id += helpers.Rand(1, 999999).ToString();
                data.update(field, id);
                return new GherkinStatementResult() { success = true, matched = true, message = "Created unique Id.  Updated {" + field + "} = " + id, ExecuteVia = ExecutionMethod.Calculated };
            }
            catch (Exception ex)
            {
                return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + ex.ToString(), ExecuteVia = ExecutionMethod.Calculated };
            }
        }
        /// <summary>
        /// Builds the same time-plus-random digit string as createUniqueId, then replaces every
        /// digit with a letter, so the stored identifier contains no digits.
        /// </summary>
        public static GherkinStatementResult createUniqueAlphaId(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            try
            {
                if (matches.Count != 1)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [a]", ExecuteVia = ExecutionMethod.Calculated };
                }
                else if (matches[0].Groups.Count != 2)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [b]", ExecuteVia = ExecutionMethod.Calculated };
                }

                var field = matches[0].Groups[1].Value;

                if (onlyCreateIfNotExist && data.exists(field))
                {
                    return new GherkinStatementResult() { success = true, matched = true, message = "{" + field + "} Field Exists.", ExecuteVia = ExecutionMethod.Calculated };
                }

                string id = DateTime.Now.ToString("yyyyMMddHHmmssf");
                id += helpers.Rand(1, 999999).ToString();
                // The Replace calls run in the order written: two-digit pairs from 26 down to 10
                // first, then single digits. A digit already consumed by a pair is not replaced
                // again, and the letters produced are never matched later. For "1026", "26" goes
                // first to give "10z", then "10" gives "qz". Because every single digit from 0 to
                // 9 is in the list, no digit survives.
                id = id.Replace("26", "z")
                    .Replace("25", "a")
                    .Replace("24", "b")
                    .Replace("23", "c")
                    .Replace("22", "d")
                    .Replace("21", "f")
                    .Replace("20", "g")
                    .Replace("19", "h")
                    .Replace("18", "i")
                    .Replace("17", "j")
                    .Replace("16", "k")
                    .Replace("15", "l")
                    .Replace("14", "m")
                    .Replace("13", "n")
                    .Replace("12", "o")
                    .Replace("11", "p")
                    .Replace("10", "q")
                    .Replace("9", "r")
                    .Replace("8", "s")
                    .Replace("7", "t")
                    .Replace("6", "u")
                    .Replace("5", "v")
                    .Replace("4", "w")
                    .Replace("3", "x")
                    .Replace("2", "y")
                    .Replace("1", "z")
                    .Replace("0", "Z");

                // The field is overwritten with the converted identifier. Its length is at most
                // that of the digit string, because some pairs collapse into one letter.
                data.update(field, id);
                return new GherkinStatementResult() { success = true, matched = true, message = "Created unique Id.  Updated {" + field + "} = " + id, ExecuteVia = ExecutionMethod.Calculated };
            }
            catch (Exception ex)
            {
                return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + ex.ToString(), ExecuteVia = ExecutionMethod.Calculated };
            }
        }


        /// <summary>
        /// Picks one comma-separated item from the bracketed list and stores it in the field.
        /// </summary>
        public static GherkinStatementResult SelectFromList(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            try
            {
                if (matches.Count != 1)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [a]", ExecuteVia = ExecutionMethod.Calculated };
                }
                else if (matches[0].Groups.Count != 3)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [b]", ExecuteVia = ExecutionMethod.Calculated };
                }

                // The list is split on commas only, and the items are not trimmed, so "[a, b]"
                // yields "a" and " b". The pattern needs at least one character between the
                // brackets, so the array is never empty, but ",," keeps an empty item.
                var opts = matches[0].Groups[1].Value.Split(',');
                var field = matches[0].Groups[2].Value;

                if (onlyCreateIfNotExist && data.exists(field))
                {
                    return new GherkinStatementResult() { success = true, matched = true, message = "{" + field + "} Field Exists.", ExecuteVia = ExecutionMethod.Calculated };
                }

                // With a single item there is nothing to choose, so it is stored straight away and
                // helpers.Rand is not called.
                if (opts.Length == 1)
                {
                    data.update(field, opts[0]);
                    return new GherkinStatementResult() { success = true, matched = true, message = "Only one list item found.  Updated {" + field + "} = " + opts[0], ExecuteVia = ExecutionMethod.Calculated };
                }

                // The index is drawn between 0 and Length - 1. It is zero-based, which is how it
                // appears in the success message.
                int pos = helpers.Rand(0, opts.Length - 1);

                data.update(field, opts[pos]);

                return new GherkinStatementResult() { success = true, matched = true, message = "Selected item " + pos + ".  Updated {" + field + "} = " + opts[pos], ExecuteVia = ExecutionMethod.Calculated };
            }
            catch (Exception ex)
            {
                return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + ex.ToString(), ExecuteVia = ExecutionMethod.Calculated };
            }
        }

        /// <summary>
        /// Stores a random whole-day date between two dates given in the sentence.
        /// </summary>
        public static GherkinStatementResult SelectADate(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            try
            {
                if (matches.Count != 1)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [a]", ExecuteVia = ExecutionMethod.Calculated };
                }
                else if (matches[0].Groups.Count != 4)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [b]", ExecuteVia = ExecutionMethod.Calculated };
                }

                // The check further down treats DateTime.MinValue from helpers.ConvertToDate as
                // text that could not be read. Both dates are converted before the guard runs.
                DateTime date1 = helpers.ConvertToDate(matches[0].Groups[1].Value);
                DateTime date2 = helpers.ConvertToDate(matches[0].Groups[2].Value);
                var field = matches[0].Groups[3].Value;

                if (onlyCreateIfNotExist && data.exists(field))
                {
                    return new GherkinStatementResult() { success = true, matched = true, message = "{" + field + "} Field Exists.", ExecuteVia = ExecutionMethod.Calculated };
                }

                // This check comes after the onlyCreateIfNotExist test, so an unreadable date
                // still passes when the field already exists.
                if (date1 == DateTime.MinValue || date2 == DateTime.MinValue)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Date(s) were not recognised!", ExecuteVia = ExecutionMethod.Calculated };
                }

                // Swaps the dates so the range works whichever order they are written in.
                if (date1 > date2)
                {
                    var d1 = date2;
                    date2 = date1;
                    date1 = d1;
                }

                // TimeSpan.Days counts whole days only, so a gap of less than one day counts as
                // nothing. For dates 10 days apart, daysInRange is 10 and the offset drawn by
                // helpers.Rand is added to the earlier date.
                TimeSpan t = date2 - date1;
                var daysInRange = t.Days;

                var random = helpers.Rand(0, daysInRange);

                var selectedDate = date1.AddDays(random);

                // The "dd MMM yyyy" format takes its month abbreviation from the current culture,
                // so the stored text can differ between machines.
                data.update(field, selectedDate.ToString("dd MMM yyyy"));

                return new GherkinStatementResult() { success = true, matched = true, message = "Selected date " + selectedDate.ToString("dd MMM yyyy") + ".  Updated {" + field + "} = " + selectedDate.ToString("dd MMM yyyy"), ExecuteVia = ExecutionMethod.Calculated };
            }
            catch (Exception ex)
            {
                return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + ex.ToString(), ExecuteVia = ExecutionMethod.Calculated };
            }
        }

        /// <summary>
        /// Stores a random whole number between two bounds. The bounds are swapped if they are
        /// written in reverse.
        /// </summary>
        public static GherkinStatementResult SelectANumber(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            try
            {
                if (matches.Count != 1)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [a]", ExecuteVia = ExecutionMethod.Calculated };
                }
                else if (matches[0].Groups.Count != 4)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [b]", ExecuteVia = ExecutionMethod.Calculated };
                }

                // Convert.ToInt32 gets digits only, but a value beyond the int range throws an
                // OverflowException, which the outer catch handles.
                int n1 = Convert.ToInt32(matches[0].Groups[1].Value);
                int n2 = Convert.ToInt32(matches[0].Groups[2].Value);
                var field = matches[0].Groups[3].Value;

                if (onlyCreateIfNotExist && data.exists(field))
                {
                    return new GherkinStatementResult() { success = true, matched = true, message = "{" + field + "} Field Exists.", ExecuteVia = ExecutionMethod.Calculated };
                }

                if (n1 > n2)
                {
                    var d1 = n2;
                    n2 = n1;
                    n1 = d1;
                }

                // The bounds are already ordered here, with n1 <= n2, when they are passed to
                // helpers.Rand.
                var selN = helpers.Rand(n1, n2);

                data.update(field, selN.ToString());
                return new GherkinStatementResult() { success = true, matched = true, message = "Selected number.  Updated {" + field + "} = " + selN.ToString(), ExecuteVia = ExecutionMethod.Calculated };
            }
            catch (Exception ex)
            {
                return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + ex.ToString(), ExecuteVia = ExecutionMethod.Calculated };
            }
        }
        /// <summary>
        /// Stores a random double between two decimal bounds, which are ordered the same way as in
        /// SelectANumber.
        /// </summary>
        public static GherkinStatementResult SelectADblNumber(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            try
            {
                if (matches.Count != 1)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [a]", ExecuteVia = ExecutionMethod.Calculated };
                }
                else if (matches[0].Groups.Count != 4)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [b]", ExecuteVia = ExecutionMethod.Calculated };
                }

                // Parsing uses the invariant culture, so the point in "1.1" is always read as the
                // decimal separator.
                double n1 = Convert.ToDouble(matches[0].Groups[1].Value, CultureInfo.InvariantCulture);
                double n2 = Convert.ToDouble(matches[0].Groups[2].Value, CultureInfo.InvariantCulture);
                var field = matches[0].Groups[3].Value;

                if (onlyCreateIfNotExist && data.exists(field))
                {
                    return new GherkinStatementResult() { success = true, matched = true, message = "{" + field + "} Field Exists.", ExecuteVia = ExecutionMethod.Calculated };
                }

                if (n1 > n2)
                {
                    var d1 = n2;
                    n2 = n1;
                    n1 = d1;
                }

                // This calls the double overload of helpers.Rand, chosen because n1 and n2 are
                // doubles.
                var selN = helpers.Rand(n1, n2);

                // ToString here uses the current culture, so the stored text may use a comma as
                // the decimal separator even though the input was parsed with a point.
                data.update(field, selN.ToString());
                return new GherkinStatementResult() { success = true, matched = true, message = "Selected number.  Updated {" + field + "} = " + selN.ToString(), ExecuteVia = ExecutionMethod.Calculated };
            }
            catch (Exception ex)
            {
                return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + ex.ToString(), ExecuteVia = ExecutionMethod.Calculated };
            }
        }

        /// <summary>
        /// Asks the user for a value in a modal dialog and stores it. Every result it returns is
        /// tagged ExecutionMethod.Input, not Calculated.
        /// </summary>
        public static GherkinStatementResult CaptureInput(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            try
            {
                // The UI check runs before the groups are read. When dialogs are unavailable, even
                // a badly formed sentence reports the command-line message.
                if(!CustomGherkinStatements.canUseUI)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Dialogues not supported in comandline mode.", ExecuteVia = ExecutionMethod.Input };
                }

                if (matches.Count != 1)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [a]", ExecuteVia = ExecutionMethod.Input };
                }
                else if (matches[0].Groups.Count != 3)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [b]", ExecuteVia = ExecutionMethod.Input };
                }

                var prompt = matches[0].Groups[1].Value;
                var field = matches[0].Groups[2].Value;

                // The guard comes before the dialog is created, so an existing field means the
                // user is never prompted.
                if (onlyCreateIfNotExist && data.exists(field))
                {
                    return new GherkinStatementResult() { success = true, matched = true, message = "{" + field + "} Field Exists.", ExecuteVia = ExecutionMethod.Input };
                }

                // The dialog is owned by Parent while it is shown. Only DialogResult.Cancel counts
                // as a refusal, and any other result is accepted.
                frmGherkinCapture f = new frmGherkinCapture();
                f.SetLabel(prompt);
                if (f.ShowDialog(Parent) == DialogResult.Cancel)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Input cancelled by user.", ExecuteVia = ExecutionMethod.Input };

                // f.input is read after the dialog has closed and is stored without any check.
                data.update(field, f.input);
                return new GherkinStatementResult() { success = true, matched = true, message = "Input Captured.  Updated {" + field + "} = " + f.input, ExecuteVia = ExecutionMethod.Input };
            }
            catch (Exception ex)
            {
                return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + ex.ToString(), ExecuteVia = ExecutionMethod.Input };
            }
        }

        /// <summary>
        /// Does the same as CaptureInput but adds an input mask. Groups in order are the prompt,
        /// the mask and the field.
        /// </summary>
        public static GherkinStatementResult CaptureInputMasked(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            try
            {
                if (!CustomGherkinStatements.canUseUI)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Dialogues not supported in comandline mode.", ExecuteVia = ExecutionMethod.Input };
                }

                if (matches.Count != 1)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [a]", ExecuteVia = ExecutionMethod.Input };
                }
                else if (matches[0].Groups.Count != 4)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [b]", ExecuteVia = ExecutionMethod.Input };
                }

                var prompt = matches[0].Groups[1].Value;
                var mask = matches[0].Groups[2].Value;
                var field = matches[0].Groups[3].Value;

                if (onlyCreateIfNotExist && data.exists(field))
                {
                    return new GherkinStatementResult() { success = true, matched = true, message = "{" + field + "} Field Exists.", ExecuteVia = ExecutionMethod.Input };
                }

                frmGherkinCapture f = new frmGherkinCapture();
                f.SetLabel(prompt);
                // The mask from group 2 is applied before ShowDialog, so it is in force for the
                // whole entry. How it is read is up to frmGherkinCapture.
                f.SetMask(mask);
                if (f.ShowDialog(Parent) == DialogResult.Cancel)
                    return new GherkinStatementResult() { success = false, matched = true, message = "Input cancelled by user.", ExecuteVia = ExecutionMethod.Input };

                data.update(field, f.input);
                return new GherkinStatementResult() { success = true, matched = true, message = "Input Captured.  Updated {" + field + "} = " + f.input, ExecuteVia = ExecutionMethod.Input };
            }
            catch (Exception ex)
            {
                return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + ex.ToString(), ExecuteVia = ExecutionMethod.Input };
            }
        }

        /// <summary>
        /// Stores a constant taken from the sentence. Both the quoted-text pattern and the
        /// bare-number pattern lead here, each with one value group and one field group.
        /// </summary>
        public static GherkinStatementResult CaptureVar(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            try
            {
                if (matches.Count != 1)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [a]", ExecuteVia = ExecutionMethod.Calculated };
                }
                else if (matches[0].Groups.Count != 3)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [b]", ExecuteVia = ExecutionMethod.Calculated };
                }

                // The value is stored exactly as captured, with no trimming and no number parsing,
                // so "9.99" and "09" keep their form.
                var value = matches[0].Groups[1].Value;
                var field = matches[0].Groups[2].Value;

                if (onlyCreateIfNotExist && data.exists(field))
                {
                    return new GherkinStatementResult() { success = true, matched = true, message = "{" + field + "} Field Exists.", ExecuteVia = ExecutionMethod.Calculated };
                }

                data.update(field, value);
                return new GherkinStatementResult() { success = true, matched = true, message = "Input Captured.  Updated {" + field + "} = " + value, ExecuteVia = ExecutionMethod.Calculated };
            }
            catch (Exception ex)
            {
                return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + ex.ToString(), ExecuteVia = ExecutionMethod.Calculated };
            }
        }

        /// <summary>
        /// Builds an e-mail address whose local part is the same letter-only identifier as in
        /// createUniqueAlphaId, followed by "@" and the domain from the sentence.
        /// </summary>
        public static GherkinStatementResult CreateUniqueEmail(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            try
            {
                if (matches.Count != 1)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [a]", ExecuteVia = ExecutionMethod.Calculated };
                }
                else if (matches[0].Groups.Count != 3)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [b]", ExecuteVia = ExecutionMethod.Calculated };
                }

                var domain = matches[0].Groups[1].Value;
                var field = matches[0].Groups[2].Value;

                if (onlyCreateIfNotExist && data.exists(field))
                {
                    return new GherkinStatementResult() { success = true, matched = true, message = "{" + field + "} Field Exists.", ExecuteVia = ExecutionMethod.Calculated };
                }

                // This repeats the time-plus-random digit string and digit-to-letter replacement
                // of createUniqueAlphaId. The local part therefore holds letters only.
                string id = DateTime.Now.ToString("yyyyMMddHHmmssf");
                id += helpers.Rand(1, 999999).ToString();
                id = id.Replace("26", "z")
                    .Replace("25", "a")
                    .Replace("24", "b")
                    .Replace("23", "c")
                    .Replace("22", "d")
                    .Replace("21", "f")
                    .Replace("20", "g")
                    .Replace("19", "h")
                    .Replace("18", "i")
                    .Replace("17", "j")
                    .Replace("16", "k")
                    .Replace("15", "l")
                    .Replace("14", "m")
                    .Replace("13", "n")
                    .Replace("12", "o")
                    .Replace("11", "p")
                    .Replace("10", "q")
                    .Replace("9", "r")
                    .Replace("8", "s")
                    .Replace("7", "t")
                    .Replace("6", "u")
                    .Replace("5", "v")
                    .Replace("4", "w")
                    .Replace("3", "x")
                    .Replace("2", "y")
                    .Replace("1", "z")
                    .Replace("0", "Z");

                // The domain is appended exactly as written in the sentence, with no checks of its
                // form.
                data.update(field, id + "@" + domain);
                return new GherkinStatementResult() { success = true, matched = true, message = "Created unique e-mail.  Updated {" + field + "} = " + id + "@" + domain, ExecuteVia = ExecutionMethod.Calculated };
            }
            catch (Exception ex)
            {
                return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + ex.ToString(), ExecuteVia = ExecutionMethod.Calculated };
            }
        }

        /// <summary>
        /// Stores today's date in the current culture's short date format, so the text depends on
        /// the machine's regional settings.
        /// </summary>
        public static GherkinStatementResult StoreDate(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            try
            {
                if (matches.Count != 1)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [a]", ExecuteVia = ExecutionMethod.Calculated };
                }
                else if (matches[0].Groups.Count != 2)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [b]", ExecuteVia = ExecutionMethod.Calculated };
                }

                // The value is computed before the guard, but it is only written when the guard
                // lets the method continue.
                var value = DateTime.Now.ToShortDateString();
                var field = matches[0].Groups[1].Value;

                if (onlyCreateIfNotExist && data.exists(field))
                {
                    return new GherkinStatementResult() { success = true, matched = true, message = "{" + field + "} Field Exists.", ExecuteVia = ExecutionMethod.Calculated };
                }

                data.update(field, value);
                return new GherkinStatementResult() { success = true, matched = true, message = "Stored Current Date.  Updated {" + field + "} = " + value, ExecuteVia = ExecutionMethod.Calculated };
            }
            catch (Exception ex)
            {
                return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + ex.ToString(), ExecuteVia = ExecutionMethod.Calculated };
            }
        }

        /// <summary>
        /// Stores the current time in the current culture's short time format. It has the same
        /// structure as StoreDate.
        /// </summary>
        public static GherkinStatementResult StoreTime(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            try
            {
                if (matches.Count != 1)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [a]", ExecuteVia = ExecutionMethod.Calculated };
                }
                else if (matches[0].Groups.Count != 2)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [b]", ExecuteVia = ExecutionMethod.Calculated };
                }

                var value = DateTime.Now.ToShortTimeString();
                var field = matches[0].Groups[1].Value;

                if (onlyCreateIfNotExist && data.exists(field))
                {
                    return new GherkinStatementResult() { success = true, matched = true, message = "{" + field + "} Field Exists.", ExecuteVia = ExecutionMethod.Calculated };
                }

                data.update(field, value);
                return new GherkinStatementResult() { success = true, matched = true, message = "Stored Current Time.  Updated {" + field + "} = " + value, ExecuteVia = ExecutionMethod.Calculated };
            }
            catch (Exception ex)
            {
                return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + ex.ToString(), ExecuteVia = ExecutionMethod.Calculated };
            }
        }

        /// <summary>
        /// Stores the current date and time formatted with the pattern given in the sentence.
        /// </summary>
        public static GherkinStatementResult StoreDateTimeFormat(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            try
            {
                if (matches.Count != 1)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [a]", ExecuteVia = ExecutionMethod.Calculated };
                }
                else if (matches[0].Groups.Count != 3)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [b]", ExecuteVia = ExecutionMethod.Calculated };
                }
                var format = matches[0].Groups[1].Value;
                var field = matches[0].Groups[2].Value;
                // The format is applied before the guard. An invalid format throws a
                // FormatException, which the outer catch turns into an error result even when the
                // field already exists.
                var value = DateTime.Now.ToString(format);

                if (onlyCreateIfNotExist && data.exists(field))
                {
                    return new GherkinStatementResult() { success = true, matched = true, message = "{" + field + "} Field Exists.", ExecuteVia = ExecutionMethod.Calculated };
                }

                data.update(field, value);
                return new GherkinStatementResult() { success = true, matched = true, message = "Stored Current Date/Time.  Updated {" + field + "} = " + value, ExecuteVia = ExecutionMethod.Calculated };
            }
            catch (Exception ex)
            {
                return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + ex.ToString(), ExecuteVia = ExecutionMethod.Calculated };
            }
        }

        /// <summary>
        /// Evaluates an arithmetic expression from the sentence and stores the result, as an
        /// integer when the result has no fraction.
        /// </summary>
        public static GherkinStatementResult CalcVar(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            try
            {
                if (matches.Count != 1)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [a]", ExecuteVia = ExecutionMethod.Calculated };
                }
                else if (matches[0].Groups.Count != 3)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [b]", ExecuteVia = ExecutionMethod.Calculated };
                }

                var calc = matches[0].Groups[1].Value;
                var field = matches[0].Groups[2].Value;

                if (onlyCreateIfNotExist && data.exists(field))
                {
                    return new GherkinStatementResult() { success = true, matched = true, message = "{" + field + "} Field Exists.", ExecuteVia = ExecutionMethod.Calculated };
                }

                // An empty DataTable is enough for Compute because the expression refers to no
                // columns. The empty filter string selects no particular rows.
                DataTable table = new DataTable();

                double flt = 0;
                // The inner try turns expression errors into a failed step with matched set to
                // true and a short message, instead of the outer catch's full exception text.
                try
                {
                    flt = Convert.ToDouble(table.Compute(calc, ""));
                }
                catch (Exception calcex)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Equation could not be processed. May have errors. " + calcex.Message, ExecuteVia = ExecutionMethod.Calculated };
                }

                var outResult = flt.ToString();

                // Whole results are written without a fractional part. "1+1" gives 2.0, which
                // equals its floor, so "2" is stored. "1.5*3" gives 4.5, which is stored through
                // double.ToString in the current culture.
                if (flt == Math.Floor(flt))
                {
                    // A whole value beyond the Int64 range makes Convert.ToInt64 throw an
                    // OverflowException, which the outer catch handles.
                    outResult = Convert.ToInt64(flt).ToString();
                }

                data.update(field, outResult);
                return new GherkinStatementResult() { success = true, matched = true, message = "Equation calculated.  Updated {" + field + "} = " + outResult, ExecuteVia = ExecutionMethod.Calculated };
            }
            catch (Exception ex)
            {
                return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + ex.ToString(), ExecuteVia = ExecutionMethod.Calculated };
            }
        }

        /// <summary>
        /// Adds a fixed number of days to a date from the sentence and stores the result as "dd MMM
        /// yyyy".
        /// </summary>
        public static GherkinStatementResult StoreDateDaysAfter(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            try
            {
                if (matches.Count != 1)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Expected Days, Date and variable.", ExecuteVia = ExecutionMethod.Calculated };
                }
                else if (matches[0].Groups.Count != 4)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Expected Days, Date and variable.", ExecuteVia = ExecutionMethod.Calculated };
                }

                // The date is group 2 and the day count is group 1, following the sentence order
                // "add N days to date".
                DateTime date1 = helpers.ConvertToDate(matches[0].Groups[2].Value);
                int days = Convert.ToInt32(matches[0].Groups[1].Value);
                var field = matches[0].Groups[3].Value;

                // Recognition is recorded before AddDays, because after adding, an unreadable date
                // would no longer equal MinValue. For example, MinValue plus 5 days would pass the
                // test. A sum beyond DateTime.MaxValue throws, which the outer catch handles.
                bool recognised = date1 != DateTime.MinValue;
                date1 = date1.AddDays(days);

                if (onlyCreateIfNotExist && data.exists(field))
                {
                    return new GherkinStatementResult() { success = true, matched = true, message = "{" + field + "} Field Exists.", ExecuteVia = ExecutionMethod.Calculated };
                }

                // helpers.ConvertToDate returns DateTime.MinValue for text it cannot read. As in
                // SelectADate, the check comes after the onlyCreateIfNotExist test.
                if (!recognised)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Date was not recognised!", ExecuteVia = ExecutionMethod.Calculated };
                }

                // The month abbreviation in "dd MMM yyyy" follows the current culture.
                var dateT = date1.ToString("dd MMM yyyy");
                data.update(field, dateT);
                return new GherkinStatementResult() { success = true, matched = true, message = "Stored Date/Time. Updated {" + field + "} = " + dateT, ExecuteVia = ExecutionMethod.Calculated };
            }
            catch (Exception ex)
            {
                return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + ex.ToString(), ExecuteVia = ExecutionMethod.Calculated };
            }
        }

        /// <summary>
        /// Adds a random number of days, drawn from a range, to a date from the sentence and stores
        /// the result.
        /// </summary>
        public static GherkinStatementResult StoreDateDaysAfterRange(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            try
            {
                if (matches.Count != 1)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Expected Days, Date and variable.", ExecuteVia = ExecutionMethod.Calculated };
                }
                else if (matches[0].Groups.Count != 5)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Expected Days, Date and variable.", ExecuteVia = ExecutionMethod.Calculated };
                }

                DateTime date1 = helpers.ConvertToDate(matches[0].Groups[3].Value);
                int dstart = Convert.ToInt32(matches[0].Groups[1].Value);
                int dend = Convert.ToInt32(matches[0].Groups[2].Value);
                var field = matches[0].Groups[4].Value;

                // The day bounds are swapped if they are written in reverse, so helpers.Rand
                // always receives them as lower then upper.
                if (dstart > dend)
                {
                    var t = dend;
                    dend = dstart;
                    dstart = t;
                }
                // The days are drawn before the date is checked, so each call uses a new draw even
                // when the step then fails or is skipped.
                int days = helpers.Rand(dstart, dend);

                bool recognised = date1 != DateTime.MinValue;
                date1 = date1.AddDays(days);

                if (onlyCreateIfNotExist && data.exists(field))
                {
                    return new GherkinStatementResult() { success = true, matched = true, message = "{" + field + "} Field Exists.", ExecuteVia = ExecutionMethod.Calculated };
                }

                // helpers.ConvertToDate returns DateTime.MinValue for text it cannot read. As in
                // SelectADate, the check comes after the onlyCreateIfNotExist test.
                if (!recognised)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Date was not recognised!", ExecuteVia = ExecutionMethod.Calculated };
                }

                var dateT = date1.ToString("dd MMM yyyy");
                data.update(field, dateT);
                // The message reports the number of days drawn, so a run log shows which offset
                // was used.
                return new GherkinStatementResult() { success = true, matched = true, message = "Stored Date/Time. Updated {" + field + "} = " + dateT + " - Added " + days + " Days.", ExecuteVia = ExecutionMethod.Calculated };
            }
            catch (Exception ex)
            {
                return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + ex.ToString(), ExecuteVia = ExecutionMethod.Calculated };
            }
        }

        /// <summary>
        /// Reformats a date from the sentence with a format string that is also taken from the
        /// sentence.
        /// </summary>
        public static GherkinStatementResult StoreDateAs(DynamicTestData data, string statement, MatchCollection matches, Form Parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            try
            {
                if (matches.Count != 1)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [a]", ExecuteVia = ExecutionMethod.Calculated };
                }
                else if (matches[0].Groups.Count != 4)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Field Reading Error [b]", ExecuteVia = ExecutionMethod.Calculated };
                }

                DateTime date1 = helpers.ConvertToDate(matches[0].Groups[1].Value);
                // Formatting runs before the recognition check. An unreadable date is still
                // formatted, as MinValue, but the result is discarded when the check below fails.
                // An invalid format throws, which the outer catch handles.
                var formattedDate = date1.ToString(matches[0].Groups[2].Value);
                var field = matches[0].Groups[3].Value;

                if (onlyCreateIfNotExist && data.exists(field))
                {
                    return new GherkinStatementResult() { success = true, matched = true, message = "{" + field + "} Field Exists.", ExecuteVia = ExecutionMethod.Calculated };
                }

                // helpers.ConvertToDate returns DateTime.MinValue for text it cannot read. As in
                // SelectADate, the check comes after the onlyCreateIfNotExist test.
                if (date1 == DateTime.MinValue)
                {
                    return new GherkinStatementResult() { success = false, matched = true, message = "Date was not recognised!", ExecuteVia = ExecutionMethod.Calculated };
                }

                data.update(field, formattedDate);
                return new GherkinStatementResult() { success = true, matched = true, message = "Stored Date in specified format.  Updated {" + field + "} = " + formattedDate, ExecuteVia = ExecutionMethod.Calculated };
            }
            catch (Exception ex)
            {
                return new GherkinStatementResult() { success = true, matched = false, message = "Internal Error. " + ex.ToString(), ExecuteVia = ExecutionMethod.Calculated };
            }
        }
        
       

        /// <summary>
        /// Returns a fixed successful result with the message "worked" and reads none of its
        /// arguments. Init does not register it with any pattern.
        /// </summary>
        public static GherkinStatementResult UnitTestBasic(DynamicTestData data, string statement, MatchCollection matches, Form parent, bool onlyCreateIfNotExist, ExecutionMethod method, WebDriver autom)
        {
            return new GherkinStatementResult() { success = true, matched = true, message = "worked", ExecuteVia = ExecutionMethod.Calculated };
        }

    }
}
