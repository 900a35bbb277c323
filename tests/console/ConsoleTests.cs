using System;
using System.IO;
using Xunit;

namespace pickle.Tests.console
{
    public class ConsoleTests
    {
        [Fact]
        public void GetCommandOutputRunsACommandInAFolder()
        {
            var folder = Path.GetTempPath();
            var output = pickleConsole.Console.GetCommandOutput(folder, "pwd", "");
            Assert.Equal(Path.GetFullPath(folder).TrimEnd('/'), output.Trim());
        }

        [Fact]
        public void GetCommandOutputGivesNullForAMissingProgram()
        {
            Assert.Null(pickleConsole.Console.GetCommandOutput(Path.GetTempPath(), "no-such-program-here", ""));
        }

        [Fact]
        public void OpenStandaloneConsoleRefusesAnEmptyTitleAndAMissingFolder()
        {
            Assert.Throws<pickleConsole.consoleException>(() => pickleConsole.Console.OpenStandaloneConsole("", Path.GetTempPath()));
            Assert.Throws<DirectoryNotFoundException>(() => pickleConsole.Console.OpenStandaloneConsole("t", "/no/such/folder"));
        }
    }
}
