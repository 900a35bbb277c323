/*
 * Tests the update check, which reads the version file named by the UpdateURL setting, here served
 * by a LocalServer. Check sets that file and the static current version and architecture, then
 * reads isUpgrage.
 */
using System.Text;
using pickle.core.tools;
using Xunit;

namespace pickle.Tests.tools
{
    public class UpdateTests
    {
        private static bool Check(LocalServer server, string versionFile, string current, string architecture)
        {
            server.Files["/picklever.txt"] = Encoding.UTF8.GetBytes(versionFile);
            update.currentVerison = current;
            update.BuildArchitecture = architecture;
            return update.isUpgrage;
        }

        [Fact]
        public void UpdateCheckComparesVersionsByPartAndRefusesABadFile()
        {
            using (var server = new LocalServer())
            using (new LocalSetting("UpdateURL", server.Url + "picklever.txt"))
            {
                string rest = "|d|" + server.Url + "i|" + server.Url + "pickle-setup.exe";
                // Parts compare as numbers, so 10 is newer than 9.
                Assert.True(Check(server, "1.0.0.10" + rest, "1.0.0.9", "MSIL"));
                Assert.False(Check(server, "1.0.0.9" + rest, "1.0.0.10", "MSIL"));
                Assert.False(Check(server, "1.0.0.9" + rest, "1.0.0.9", "MSIL"));
                // A version with three parts is refused.
                Assert.False(Check(server, "1.0.1" + rest, "1.0.0.9", "MSIL"));
                // A file with no installer field is refused even when its version is newer.
                Assert.False(Check(server, "2.0.0.0|d|" + server.Url + "i", "1.0.0.0", "MSIL"));
                Assert.True(Check(server, "2.0.0.0" + rest, "1.0.0.0", "Amd64"));
                // An Amd64 build gets the installer address with -x64 before .exe.
                Assert.Equal(server.Url + "pickle-setup-x64.exe", update.URL);
                server.Files.Remove("/picklever.txt");
                // With the file gone the server answers 404, and no upgrade is reported.
                Assert.False(update.isUpgrage);
            }
        }
    }
}
