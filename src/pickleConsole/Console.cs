/*
 * Finds a console host under a conEmu folder beside the running assembly, starts it with a working
 * folder, title and optional command, and then controls that running instance by sending -guimacro
 * requests through conEmuC.exe. The lookup is lazy: conType starts as Unknow, and each entry point
 * that needs the paths first calls setupConsole so that conPath and conCPath are filled. Every
 * macro goes through GetCommandOutput, which runs a hidden child process and returns its stdout
 * and stderr text, or null on failure; callers then look for "Yes" or "OK" in that text. Reading
 * the console's text uses the clipboard: the current text is saved, the console is asked to copy,
 * the result is read and the saved text is restored.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace pickleConsole
{
    public static class Console
    {
        /// <summary>
        /// Unknow means no lookup has happened yet; setupConsole replaces it with x86 or NotFound,
        /// and no shown code sets x64.
        /// </summary>
        static ConsoleMode conType = ConsoleMode.Unknow;

        /// <summary>
        /// Empty until setupConsole runs, so an error message built before the lookup shows an
        /// empty path.
        /// </summary>
        static string conPath = "";
        static string conCPath = "";

        /// <summary>
        /// Builds both paths from the assembly's directory, for example C:\app gives
        /// C:\app\conEmu\conEmu.exe; the mode depends only on whether conEmu.exe exists, and
        /// conEmuC.exe is not checked.
        /// </summary>
        static void setupConsole()
        {
            var folder = Path.GetFullPath(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            conPath = folder + @"\conEmu\conEmu.exe";
            conCPath = folder + @"\conEmu\conEmuC.exe";
            if (File.Exists(conPath) == true)
            {
                conType = ConsoleMode.x86;
            }
            else
                conType = ConsoleMode.NotFound;
        }

        /// <summary>
        /// The lookup runs on the first read only, so a file added or removed later is not noticed.
        /// </summary>
        public static ConsoleMode ConsoleType
        {
            get
            {
                if (conType == ConsoleMode.Unknow)
                {
                    setupConsole();
                }
                return conType;
            }
        }
        public static Process OpenStandaloneConsole(string title, string startFolder)
        {
            return OpenStandaloneConsole(title, startFolder, null, false);
        }
        public static Process OpenStandaloneConsole(string title, string startFolder, string command)
        {
            return OpenStandaloneConsole(title, startFolder, command, false);
        }

        /// <summary>
        /// Checks the title, then the folder, then the lookup result, and builds arguments such as
        /// -Dir "C:\w" -Title "T" -NoMulti -Min -run "dir" for title T, folder C:\w, minimise true
        /// and command dir.
        /// </summary>
        public static Process OpenStandaloneConsole(string title, string startFolder, string command, bool minamize)
        {
            if (conType == ConsoleMode.Unknow)
            {
                setupConsole();
            }

            if (title == null || title == "") { throw new consoleException("No window title specified."); }
            // Any exception from the existence check, such as one from a malformed path, is
            // rethrown as the same DirectoryNotFoundException.
            try
            {
                if (Directory.Exists(startFolder) == false)
                {
                    throw new DirectoryNotFoundException(@"Directory '" + startFolder + "' does not exist.");
                }
            }
            catch
            {
                throw new DirectoryNotFoundException(@"Directory '" + startFolder + "' does not exist.");
            }

            if (conType != ConsoleMode.x64 && conType != ConsoleMode.x86)
            {
                throw new FileNotFoundException("Console could not be found.  Looking for '" + conPath + @"'.");
            }
            try
            {
                var arg = "-Dir \"" + startFolder + "\" -Title \"" + title + "\" -NoMulti";
                if (minamize == true)
                {
                    arg = arg + " -Min";
                }
                if (command != "" && command != null)
                {
                    arg = arg + " -run \"" + command + "\"";
                }
                // The returned process's Id is what the macro methods use to address this console.
                return Process.Start(conPath, arg);
            }
            catch (System.Exception ex)
            {
                throw new consoleException("An error occured when opening the console.", ex);
            }
        }

        /// <summary>
        /// Runs the command with no window and both streams redirected, waits up to 5000 ms, then
        /// reads both streams to the end; any exception gives null.
        /// </summary>
        public static string GetCommandOutput(string startFolder, string command, string arguments)
        {
            try
            {
                Process proc = new Process
                {
                    StartInfo =
                    {
                        FileName = command,
                        Arguments = arguments,
                        WorkingDirectory = startFolder,
                        UseShellExecute = false,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true,
                        CreateNoWindow = true
                    }
                };
                proc.Start();
                proc.WaitForExit(5000);
                var output = proc.StandardOutput.ReadToEnd();
                var error = proc.StandardError.ReadToEnd();
                proc.Dispose();

                // When both streams are non-null they are joined with CRLF, so "a" and "b" give
                // "a\r\nb".
                if (output == null)
                {
                    return error;
                }
                else if (error == null)
                {
                    return output;
                }
                else
                {
                    return output + "\r\n" + error;
                }
            }
            catch (System.Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// Runs conEmuC.exe with the temp folder as working directory to ask whether the console
        /// for this process id is active; the result is true only if the reply contains Yes.
        /// </summary>
        public static bool ConEmuReady(Process ConsoleProcess)
        {
            if (conType == ConsoleMode.Unknow)
            {
                setupConsole();
            }
            var reply = GetCommandOutput(Path.GetTempPath(), conCPath, "-guimacro:" + ConsoleProcess.Id.ToString() + " IsConsoleActive()");
            if (reply != null && reply.Contains("Yes"))
                return true;
            else
                return false;
        }
        public static bool ConEmuRunMacro(Process ConsoleProcess, string command)
        {
            return ConEmuRunMacro(ConsoleProcess.Id, command);
        }
        public static bool ConEmuRunMacro(int pid, string command)
        {
            if (conType == ConsoleMode.Unknow)
            {
                setupConsole();
            }

            // Backslashes are doubled before the macro is passed on, so C:\x reaches conEmuC.exe
            // as C:\\x.
            command =  command.Replace(@"\", @"\\");
            var reply = GetCommandOutput(Path.GetTempPath(), conCPath, "-guimacro:" + pid.ToString() + " " + command);
            // A null reply from a failed run counts as false, the same as a reply without OK.
            if (reply != null && reply.Contains("OK"))
                return true;
            else
                return false;
        }
        public static bool ConEmuCloseConsole(Process ConsoleProcess)
        {
            return ConEmuRunMacro(ConsoleProcess.Id, "Close(0, 1)");
        }

        /// <summary>
        /// Saves and clears the clipboard so that the text read next comes from the console's copy
        /// and not from earlier content.
        /// </summary>
        public static string ConEmuReadConsoleOutputText(Process ConsoleProcess)
        {
            var clip = Clipboard.GetText();
            Clipboard.Clear();
            // Under X the clear only reaches the server with the next clipboard call; send it now,
            // before the console copies.
            Clipboard.ContainsText();

            // When the copy macro fails, an empty string is returned and the clipboard is not
            // read.
            var text = ConEmuRunMacro(ConsoleProcess.Id, "Copy(1, 0)") == false ? "" : Clipboard.GetText();
            // Saved text is put back only if it was non-empty; otherwise the console text stays on
            // the clipboard.
            if (clip != "")
            {
                Clipboard.SetText(clip);
            }
            return text;
        }
        /// <summary>
        /// Polls with no pause until timeOutMS has passed: each round checks readiness and, when
        /// the console is ready, copies its text and searches it. A timeOutMS of zero or less
        /// returns false at once.
        /// </summary>
        public static bool ConEmuReadFindConsoleText(Process ConsoleProcess, string searchText, int timeOutMS)
        {
            DateTime start = DateTime.Now;
            while (DateTime.Now.Subtract(start).TotalMilliseconds < timeOutMS)
            {
                if (ConEmuReady(ConsoleProcess))
                {
                    var data = Console.ConEmuReadConsoleOutputText(ConsoleProcess);
                    if (data != null && data.Contains(searchText))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Opens a console with only the title and folder, then returns an empty string.
        /// </summary>
        public static string GetConsoleOutput(string title, string startFolder, string command, string arguments)
        {
            OpenStandaloneConsole(title, startFolder);

            return "";
        }
    }

}
