/*
 * Checks that utils.PostGithubIssue sends an issue to the IssuesURL setting, here an IssueServer
 * that writes each posted issue as a numbered JSON file in its Folder, and that the call returns
 * false when the issue is refused or nothing answers.
 */
using System.IO;
using Newtonsoft.Json.Linq;
using pickle.core.tools;
using Xunit;

namespace pickle.Tests.tools
{
    public class BugReportTests
    {
        [Fact]
        public void PostGithubIssueKeepsQuotesBackslashesTabsAndLineBreaks()
        {
            using (var server = new IssueServer())
            using (new LocalSetting("IssuesURL", server.Url))
            {
                // The body goes out with a CRLF, a tab and backslashes, and the stored body is
                // expected with a bare LF and everything else unchanged.
                Assert.True(utils.PostGithubIssue("Editor \"crash\"", "Steps:\r\n\t1. open C:\\x.feature", "bug").Result);
                var issue = JObject.Parse(File.ReadAllText(Path.Combine(server.Folder, "1.json")));
                Assert.Equal("Editor \"crash\"", (string)issue["title"]);
                Assert.Equal("Steps:\n\t1. open C:\\x.feature", (string)issue["body"]);
                Assert.Equal("bug", (string)issue["labels"][0]["name"]);
            }
        }

        [Fact]
        public void PostGithubIssueFailsWhenTheIssueIsRefusedOrTheServerIsAway()
        {
            using (var server = new IssueServer())
            using (new LocalSetting("IssuesURL", server.Url))
            {
                Assert.False(utils.PostGithubIssue("", "no title", "bug").Result);
                Assert.Empty(Directory.GetFiles(server.Folder));
            }
            // FreePort hands back a port that nothing listens on, so the post cannot connect.
            using (new LocalSetting("IssuesURL", "http://127.0.0.1:" + LocalServer.FreePort() + "/repos/o/r/issues"))
            {
                Assert.False(utils.PostGithubIssue("title", "body", "bug").Result);
            }
        }
    }
}
