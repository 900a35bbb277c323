/*
 * Tests the console helpers. GetCommandOutput runs a command and returns its text.
 * OpenStandaloneConsole starts a titled console in a folder. The ConEmu calls wait for text in
 * that console, read it back and close it. Each console test opens a console, waits for known
 * text, and then closes it and waits for the process to exit. The last test checks that these
 * calls fail quietly for a process with no console, leaving the clipboard and the temp folder as
 * they were.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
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
            // GetTempPath ends with a slash and pwd prints none, so "/tmp/" is compared as "/tmp".
            Assert.Equal(Path.GetFullPath(folder).TrimEnd('/'), output.Trim());
        }

        [Fact]
        public void GetCommandOutputGivesNullForAMissingProgram()
        {
            // A program that cannot be found is expected to give null rather than throw.
            Assert.Null(pickleConsole.Console.GetCommandOutput(Path.GetTempPath(), "no-such-program-here", ""));
        }

        [Fact]
        public void OpenStandaloneConsoleRefusesAnEmptyTitleAndAMissingFolder()
        {
            Assert.Throws<pickleConsole.consoleException>(() => pickleConsole.Console.OpenStandaloneConsole("", Path.GetTempPath()));
            // The title is checked before the folder: an empty title gives consoleException, and a
            // missing folder gives DirectoryNotFoundException.
            Assert.Throws<DirectoryNotFoundException>(() => pickleConsole.Console.OpenStandaloneConsole("t", "/no/such/folder"));
        }

        [Fact]
        public void OpenStandaloneConsoleRunsACommandInAFolderThatIsReadBackAndClosed()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var p = pickleConsole.Console.OpenStandaloneConsole("Pickle Check Command", folder, "pwd", true);
            // pwd prints the folder's path, so finding that path shows the command ran in the
            // given folder.
            Assert.True(pickleConsole.Console.ConEmuReadFindConsoleText(p, folder, 20000));
            Assert.Contains(folder, pickleConsole.Console.ConEmuReadConsoleOutputText(p));
            Assert.True(pickleConsole.Console.ConEmuCloseConsole(p));
            Assert.True(p.WaitForExit(10000));
        }

        [Fact]
        public void OpenStandaloneConsoleRunsAProjectScriptByItsWindowsPath()
        {
            // The project tree's "Run behat script" item runs vendor\bin\behat in the project folder.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var script = Path.Combine(Directory.CreateDirectory(Path.Combine(folder, "vendor", "bin")).FullName, "behat");
            File.WriteAllText(script, "#!/bin/sh\necho behat version 3.8\n");
            Process.Start("chmod", "+x " + script).WaitForExit();
            // The command is given with backslashes, and the script's output is expected all the
            // same, so the helper must turn that path into one this system can run.
            var p = pickleConsole.Console.OpenStandaloneConsole("Run behat script", folder, "vendor\\bin\\behat");
            Assert.True(pickleConsole.Console.ConEmuReadFindConsoleText(p, "behat version 3.8", 20000));
            pickleConsole.Console.ConEmuCloseConsole(p);
        }

        [Fact]
        public void OpenStandaloneConsoleWithoutACommandOpensAShell()
        {
            var p = pickleConsole.Console.OpenStandaloneConsole("Pickle Console", Path.GetTempPath());
            // The shell's "$" prompt showing is taken as the sign that a shell, not a command, was
            // started.
            Assert.True(pickleConsole.Console.ConEmuReadFindConsoleText(p, "$", 20000));
            Assert.True(pickleConsole.Console.ConEmuCloseConsole(p));
            Assert.True(p.WaitForExit(10000));
        }

        [Fact]
        public void ConEmuCloseConsoleEndsTheProgramItRuns()
        {
            // frmSeleniumCheck closes a driver's console before it starts that driver again.
            var script = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // exec makes sleep take over the shell's process, so the pid printed is that of the
            // program that must end when the console closes.
            File.WriteAllText(script, "#!/bin/sh\necho pid $$\nexec sleep 600\n");
            Process.Start("chmod", "+x " + script).WaitForExit();
            var p = pickleConsole.Console.OpenStandaloneConsole("Pickle Driver Test", Path.GetTempPath(), script, true);
            Assert.True(pickleConsole.Console.ConEmuReadFindConsoleText(p, "pid ", 20000));
            // The output starts "pid 1234", so splitting on spaces and taking the second part
            // gives "1234".
            var pid = pickleConsole.Console.ConEmuReadConsoleOutputText(p).Split(' ')[1].Trim();
            Assert.True(pickleConsole.Console.ConEmuCloseConsole(p));
            Assert.True(p.WaitForExit(10000));
            var stat = "/proc/" + pid + "/stat";
            // The program counts as ended when its /proc entry is gone or its state is Z, a zombie
            // not yet reaped.
            Assert.True(File.Exists(stat) == false || File.ReadAllText(stat).Contains(") Z "));
        }

        [Fact]
        public void ConEmuCallsFailForAProcessWithoutAConsole()
        {
            var p = Process.GetCurrentProcess();
            // Temp files that already exist are listed first, so only files this test creates are
            // counted below.
            var temps = Directory.GetFiles(Path.GetTempPath(), "tmp*");
            Clipboard.SetText("the user's text");
            // The test's own process has no console, so every ConEmu call below is expected to
            // fail: false, or an empty string for the read.
            Assert.False(pickleConsole.Console.ConEmuReady(p));
            Assert.Equal("", pickleConsole.Console.ConEmuReadConsoleOutputText(p));
            // The user's clipboard text is given back and no temp file is left behind.
            Assert.Equal("the user's text", Clipboard.GetText());
            Assert.Empty(Directory.GetFiles(Path.GetTempPath(), "tmp*").Except(temps));
            Assert.False(pickleConsole.Console.ConEmuCloseConsole(p));
        }
    }
}
