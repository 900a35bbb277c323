// Stand-in for the issue tracker's REST API that the bug and suggestion form posts to (issueServer.exe PREFIX FOLDER):
// listens on PREFIX (e.g. http://127.0.0.1:8080/), takes POST /repos/OWNER/REPO/issues with a JSON body like the
// API's, keeps each issue as FOLDER/N.json and answers as the API does; GET of the same address lists what was kept.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace issueServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            string prefix = args[0], folder = args[1];
            Directory.CreateDirectory(folder);
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Listening on " + prefix);
            while (true)
            {
                var context = listener.GetContext();
                int status;
                JToken answer;
                try
                {
                    status = Answer(context.Request, prefix, folder, out answer);
                }
                catch (Exception ex)
                {
                    status = 500;
                    answer = Message(ex.Message);
                }
                byte[] body = Encoding.UTF8.GetBytes(answer.ToString());
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        static int Answer(HttpListenerRequest request, string prefix, string folder, out JToken answer)
        {
            var path = Regex.Match(request.Url.AbsolutePath, "^/repos/([^/]+)/([^/]+)/issues/?$");
            if (!path.Success)
            {
                answer = Message("Not Found");
                return 404;
            }
            // All issues share one folder whatever OWNER and REPO are, and GET returns them all at
            // once; the real API lists one repository's issues a page at a time.
            var kept = Directory.GetFiles(folder, "*.json").Select(f => JObject.Parse(File.ReadAllText(f))).OrderBy(i => (int)i["number"]).ToList();
            if (request.HttpMethod == "GET")
            {
                answer = new JArray(kept);
                return 200;
            }
            if (request.HttpMethod != "POST")
            {
                answer = Message("Not Found");
                return 404;
            }
            // Any non-empty Authorization header passes; the real API answers 401 to an unknown
            // token.
            if (string.IsNullOrEmpty(request.Headers["Authorization"]))
            {
                answer = Message("Requires authentication");
                return 401;
            }
            JObject posted;
            try
            {
                posted = JObject.Parse(new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd());
            }
            catch (JsonException)
            {
                answer = Message("Problems parsing JSON");
                return 400;
            }
            if (string.IsNullOrEmpty((string)posted["title"]))
            {
                answer = Message("Validation Failed");
                return 422;
            }
            int number = kept.Count + 1;
            string url = prefix.TrimEnd('/') + request.Url.AbsolutePath.TrimEnd('/') + "/" + number;
            // Here id equals number and html_url equals url; the real API gives a global id and a
            // web-page html_url.
            var issue = new JObject
            {
                ["id"] = number,
                ["number"] = number,
                ["url"] = url,
                ["html_url"] = url,
                ["state"] = "open",
                ["title"] = posted["title"],
                ["body"] = posted["body"],
                ["labels"] = new JArray(((posted["labels"] as JArray) ?? new JArray()).Select(l => new JObject { ["name"] = l })),
                ["created_at"] = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ")
            };
            File.WriteAllText(Path.Combine(folder, number + ".json"), issue.ToString());
            answer = issue;
            return 201;
        }

        static JObject Message(string text)
        {
            return new JObject { ["message"] = text };
        }
    }
}
