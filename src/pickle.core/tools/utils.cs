/*
 * Static helpers shared by the tools: registry-backed settings, escaping for URLs, JSON and the
 * clipboard, system information, an MD5 hash, and simple web calls. ReadWebResource is the GET
 * path used by update checks and by track, and Setting lets both URLs be overridden. The install
 * id given to track is kept for later calls that omit it. Several helpers catch every exception
 * and return a fallback value instead of throwing.
 */
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Diagnostics;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Text;
using System.Net.Http;
using System.Net.Http.Headers;

namespace pickle.core.tools
{
    public static class utils
    {
        /// <summary>
        /// Holds the install id from the last two-argument track call; it stays empty until one is
        /// made.
        /// </summary>
        static string pInstId = "";
        /// <summary>
        /// The settings key of the program (pickle's config keeps its settings under the same key).
        /// </summary>
        static string baseKey = Registry.CurrentUser?.ToString() + "\\Software\\pelmelia-net\\pickle";

        /// <summary>
        /// A text setting from the program's key, or defaultValue when it is not set.
        /// </summary>
        public static string Setting(string valueName, string defaultValue)
        {
            try
            {
                // Registry.GetValue returns null when the key is missing and defaultValue when
                // only the value is missing; both end as defaultValue. A non-string value makes
                // the cast throw, which also gives defaultValue.
                return (string)Registry.GetValue(baseKey, valueName, defaultValue) ?? defaultValue;
            }
            catch (Exception) { return defaultValue; }
        }

        public static string MakeSafeString(string source)
        {
            // Null becomes the marker "#null#"; other strings pass through unchanged.
            if (source == null) return "#null#";
            return source;
        }

        public static string MakeURISafeString(string source)
        {

            // "%" must be escaped first; if it came later, the "%" inside each new escape such as
            // "%3F" would become "%253F". Characters not listed, including spaces, are left as
            // they are.
            source = source.Replace("%", "%25");
            source = source.Replace("?", "%3F");
            source = source.Replace("!", "%21");
            source = source.Replace("#", "%23");
            source = source.Replace("&", "%26");
            source = source.Replace("$", "%24");
            source = source.Replace("'", "%27");
            source = source.Replace("(", "%28");
            source = source.Replace(")", "%29");
            source = source.Replace("*", "%2A");
            source = source.Replace("+", "%2B");
            source = source.Replace(",", "%2C");
            source = source.Replace("/", "%2F");
            source = source.Replace(":", "%3A");
            source = source.Replace(";", "%3B");
            source = source.Replace("=", "%3D");
            source = source.Replace("@", "%40");
            source = source.Replace("[", "%5B");
            source = source.Replace("]", "%5D");

            source = source.Replace("\r", "%0D");
            source = source.Replace("\n", "%0A");
            source = source.Replace("\"", "%22");

            return source;
        }


        public static int getDotNetVersionRaw()
        {
                try
                {
                     // A missing key makes GetValue return null, and the cast to int then throws
                     // and is caught, so any failure gives 0.
                     return (int)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full", "release", 0);
                }
                catch (Exception) { }

            return 0;
        }

        public static string getDotNetVersion()
        {
            var buildVersion = getDotNetVersionRaw();
 
            string frLevel = null;

            // Only the listed release numbers map to a label, and several numbers share the same
            // label.
            switch (buildVersion)
            {
                case 378389: frLevel="4.5"; break;
                case 378675: frLevel="4.5.1"; break;
                case 378758: frLevel = "4.5.1"; break;
                case 379893: frLevel = "4.5.2"; break;
                case 393295: frLevel = "4.6"; break;
                case 393297: frLevel = "4.6"; break;
                case 394254: frLevel = "4.6.1"; break;
                case 394271: frLevel = "4.6.1"; break;
                case 394802: frLevel = "4.6.2"; break;
                case 394806: frLevel = "4.6.2"; break;
                case 460798: frLevel = "4.7"; break;
                case 460805: frLevel = "4.7"; break;
                case 461308: frLevel = "4.7.1"; break;
                case 461310: frLevel = "4.7.1"; break;

                default: break;
            }

       
            // Unmatched numbers are classed by range: below the lowest listed number, above the
            // highest, or "Unknown" for gaps between them. For example, 0 from a failed read
            // becomes "Below version 4.5".
            if (frLevel == null)
            {
                frLevel = "Unknown";

                if (buildVersion < 378389)
                    frLevel = "Below version 4.5";

                if (buildVersion > 461310)
                    frLevel = "Above version 4.7.1";
            }

            return frLevel;

        }

        public static String getMemoryAvailableMB()
        {
            // Create new PerformanceCounter instance to get available memory
            PerformanceCounter memCounter = new PerformanceCounter("Memory", "Available MBytes");

            // Available MBytes is an instantaneous value, so one sample is enough, unlike the rate
            // read in getCPUPerc; it is rounded to one decimal.
            return Math.Round(memCounter.NextValue(), 1).ToString() + "MB";
        }
        public static String getCPUPerc()
        {
            // Create new PerformanceCounter instance to get cpu usage
            PerformanceCounter cpuCounter = new PerformanceCounter();
            cpuCounter.CategoryName = "Processor";
            cpuCounter.CounterName = "% Processor Time";
            cpuCounter.InstanceName = "_Total";

            // A rate needs two samples: the first value of a new counter is always 0.
            cpuCounter.NextValue();
            // Blocks the calling thread for one second so the second sample covers that interval.
            System.Threading.Thread.Sleep(1000);
            string cpuUsage = Math.Round(cpuCounter.NextValue(), 1).ToString() + "%";
            cpuCounter.Dispose();

            return cpuUsage;
        }
 
        public static string CalculateMD5(string filename)
        {
            try
            {
                using (var md5 = MD5.Create())
                {
                    using (var stream = File.OpenRead(filename))
                    {
                        // The hash bytes become hex without dashes and in lower case, 32
                        // characters in all. Any failure, such as a missing file, gives an empty
                        // string.
                        return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLowerInvariant();
                    }
                }

            }
            catch (Exception) { return ""; }
        }

        /// <summary>
        /// Opens the URL with a GET and returns the whole body as text. Any failure, such as a
        /// network error or a bad URL, returns null, which callers treat as no reply.
        /// </summary>
        public static string ReadWebResource(string URL)
        {
            try
            {
                using (WebClient webClient = new WebClient())
                using (StreamReader reader = new StreamReader(webClient.OpenRead(URL)))
                    return reader.ReadToEnd();
            }
            catch { return null; }


        }

        public static void track(string action)
        {
            track(action, pInstId);
        }

        /// <summary>
        /// action and installId are appended as given, so callers must pass URI-safe text (see
        /// MakeURISafeString). The reply is discarded, and failures are silent because
        /// ReadWebResource returns null.
        /// </summary>
        public static void track(string action, string installId)
        {
            pInstId = installId;

            string data = "app=pickle&action=" + action;
            data = data + "&version=" + update.currentVerison;
            data = data + "&device=" + installId;

            ReadWebResource(Setting("TrackURL", "http://tracking.example/trackBeta.php") + "?" + data);
        }

        public static string HTMLtoClipboardFormat(string html)
        {
            //specify html header and footer as described in the CF_HTML spec: http://msdn.microsoft.com/en-us/library/aa767917.aspx
            string clipHead = "Version: 0.9\r\nStartHTML: 000000001" + "\r\nEndHTML: 000000002" +
                              "\r\nStartFragment: 000000001" + "\r\nEndFragment: 000000002" + "\r\nStartSelection: 000000001" +
                              "\r\nEndSelection: 000000002" + "\r\n";


            // The header uses fixed nine-digit placeholders, so its length is the same before and
            // after the numbers are substituted. Start offsets get the header length and end
            // offsets the total length, so the fragment is the whole html. For a 100-character
            // header and 20 characters of html, they become 000000100 and 000000120.
            var headerLength = clipHead.Length;
            html = clipHead + html;

            var htmlLength = html.Length;
            html = html.Replace("000000001", headerLength.ToString("D9")).Replace("000000002", htmlLength.ToString("D9"));

            return html;
        }



        /// <summary>
        /// Builds the JSON by hand after escaping title and body. labels is inserted as given into
        /// a single-element array, so one label string is sent. Returns true only for status 200,
        /// 201 or 202, and false for any other status or exception.
        /// </summary>
        public static async Task<bool> PostGithubIssue(string title, string body, string labels)
        {

            try {
            
                    body = MakeJSONSafeString(body);
                    title = MakeJSONSafeString(title);

                    string json = "{\"title\":\"" + title + "\",\"body\":\"" + body + "\",\"labels\":[\"" + labels + "\"]}";

                    var client = new HttpClient();
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("token", "YOUR_GITHUB_TOKEN");
                    client.DefaultRequestHeaders.Add("User-Agent", "Pickle Test Suite");

                    var content = new StringContent(json, Encoding.UTF8, "application/json");

                    string newUrl = Setting("IssuesURL", "https://api.github.com/repos/example-owner/PickleTestSuite/issues");

                    var reply = await client.PostAsync(newUrl, content);

                    var response = reply.Content.ReadAsStringAsync().Result;

                    if ((reply.StatusCode == System.Net.HttpStatusCode.OK) || (reply.StatusCode == System.Net.HttpStatusCode.Accepted) || (reply.StatusCode == System.Net.HttpStatusCode.Created))
                        return true;
                    else
                        return false;
                    
                }
                catch (Exception)
                {

                  return false;
                }

          
                
        }

        public static string MakeJSONSafeString(string data)
        {
       
            data = data.Replace(@"\", @"\\");
            data = data.Replace(@"""", @"\""");
            data = data.Replace(@"'", @"\u0027");

            data = data.Replace("\r\n", @"\n");
            data = data.Replace("\r", @"\n");
            data = data.Replace("\n", @"\n");
            data = data.Replace("\t", @"\t");

            return data;



        }


    }

}
