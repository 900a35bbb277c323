/*
 * Offers regex capture extraction, day-first date parsing with a fallback value, and random
 * numbers drawn from one shared generator. RegexIsMatched is built on RegexGetCapture, so a
 * pattern that matches only an empty string counts as no match.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace pickle.core.GherkinStatements
{
    public static class helpers
    {
        public static bool RegexIsMatched(string source, string regex)
        {
            return core.GherkinStatements.helpers.RegexGetCapture(source, regex) != null;
        }

        public static string RegexGetCapture(string source, string regex)
        {
            string retVal = null;
            try
            {
                Regex rgx = new Regex(regex);
                MatchCollection aMatchCollection = rgx.Matches(source);
                if (aMatchCollection.Count > 0)
                {
                    // Prefers the first capture group; a pattern without groups falls back to the
                    // whole match in group 0.
                    if (aMatchCollection[0].Groups.Count > 1)
                    {
                        retVal = aMatchCollection[0].Groups[1].Value;
                    }
                    else if (aMatchCollection[0].Groups.Count > 0)
                    {
                        retVal = aMatchCollection[0].Groups[0].Value;
                    }
                }
            }
            catch (System.Exception)
            {
                // An invalid pattern makes the Regex constructor throw, and that is reported the
                // same way as no match.
                return null;
            }

            // An empty capture becomes null, so "(a*)" against "b" yields null.
            if (retVal == "")
            {
                retVal = null;
            }
            return retVal;
        }

        public static System.DateTime ConvertToDate(string date)
        {
            try
            {
                System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("en-GB");
                // The en-GB culture reads numeric dates day first. Any parse failure returns
                // DateTime.MinValue.
                return System.DateTime.Parse(date, provider, System.Globalization.DateTimeStyles.NoCurrentDateDefault);
            }
            catch (System.Exception)
            {
                return System.DateTime.MinValue;
            }
        }

        #region Helper Methods

        /// <summary>
        /// A single instance shared by both Rand overloads avoids creating a new generator on each
        /// call.
        /// </summary>
        private static System.Random rand = new System.Random();

        public static int Rand(int start, int end)
        {
            if (start > end)
            {
                int temp = start;
                start = end;
                end = temp;
            }
            
            // The upper bound is exclusive: Rand(5, 2) swaps to 2..5 and returns 2, 3 or 4. Equal
            // bounds return start.
            return rand.Next(start, end);
        }

        public static double Rand(double start, double end)
        {
            if (start > end)
            {
                double temp = start;
                start = end;
                end = temp;
            }
            var range = end - start;
            // Scales NextDouble into [start, end).
            return start + (rand.NextDouble() * range);
        }

        #endregion
    }
}
