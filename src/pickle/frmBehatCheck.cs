/*
 * Runs a one-time check of the command-line tools and reports each one in its own row. Load only
 * starts the timer, and the first tick does the work: it probes PHP, Git, NodeJS and Composer,
 * then Behat inside the open project. Each row gets a tick or cross icon, a status text and a
 * colour, and a failed row also shows its fix link. The icons are copied from two hidden picture
 * boxes, and Close is enabled only after every probe has finished. The fix links open help pages.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using pickle.core.tools;
using pickleConsole;
using Console = pickleConsole.Console;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace pickle
{
    public partial class frmBehatCheck : Form
    {
        public frmBehatCheck()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be assigned before the first timer tick for Behat to be checked. If it is still
        /// null, the Behat row reports that no project is open.
        /// </summary>
        public pickleProject project;

        private void frmBehatCheck_Load(object sender, EventArgs e)
        {
            // Deferring the blocking probes to the first tick lets Load return, so the form
            // appears showing "Checking...." before any command runs.
            tmrCheck.Enabled = true;
            ErrHelper.source = "";
        }

        private void tmrCheck_Tick(object sender, EventArgs e)
        {

            // Disabling the timer first makes the checks run once. Without it, the timer could
            // fire again, including from inside the DoEvents calls below, and start the probes a
            // second time.
            tmrCheck.Enabled = false;

            // The result is null-checked here, and only output containing the PHP Group credit
            // counts as found.
            string zvalue = Console.GetCommandOutput(config.AppPath, "php", "-v");
            if (zvalue != null && zvalue.Contains("PHP Group"))
            {
                pbPHP.Image = pbStockTick.Image;
                lblPHPStatus.Text = "Found PHP.";
                lblPHPStatus.ForeColor = System.Drawing.Color.DarkGreen;
                // The match runs from "PHP 8.1.2" to the last ")" after "built:" on that line. The
                // whole match is appended, not just the version group, so the status shows the
                // full version-and-build text.
                Regex rgxPHPvalue = new Regex("PHP\\s(\\d*\\.\\d*\\.\\d*).*built\\:(.*)\\)");
                MatchCollection phpmatches = rgxPHPvalue.Matches(zvalue);
                if (phpmatches.Count > 0)
                {
                    lblPHPStatus.Text = lblPHPStatus.Text + " " + phpmatches[0].Value + ".";
                }
            }
            else
            {
                pbPHP.Image = pbStockCross.Image;
                lblPHPStatus.Text = "Could not locate PHP at the command line.";
                lblPHPStatus.ForeColor = System.Drawing.Color.IndianRed;
                llPHPFix.Visible = true;
            }

            // Lets the form repaint the updated PHP row before the next blocking probe starts.
            Application.DoEvents();

            zvalue = Console.GetCommandOutput(config.AppPath, "git", "--version");
            if (zvalue != null && zvalue.Contains("git version"))
            {
                pbGit.Image = pbStockTick.Image;
                lblGitStatus.Text = "Found GIT.";
                lblGitStatus.ForeColor = System.Drawing.Color.DarkGreen;
                Regex rgxGitValue = new Regex("git\\sversion\\s(\\d*\\.\\d*\\.\\d*)");
                MatchCollection gitmatches = rgxGitValue.Matches(zvalue);
                if (gitmatches.Count > 0)
                {
                    // Group 1 holds only the three numeric parts. For example, "git version
                    // 2.30.1.windows.1" gives "Version 2.30.1".
                    lblGitStatus.Text = lblGitStatus.Text + " Version " + gitmatches[0].Groups[1].Value + ".";
                }
            }
            else
            {
                pbGit.Image = pbStockCross.Image;
                lblGitStatus.Text = "Could not locate GIT at the command line.";
                lblGitStatus.ForeColor = System.Drawing.Color.IndianRed;
                llGit.Visible = true;
            }


            Application.DoEvents();

            // NodeJS has no fixed marker text, so the regex decides success. "v18.12.1" gives
            // "Version 18.12.1". A null result and output with no match both produce the same
            // failure row.
            zvalue = Console.GetCommandOutput(config.AppPath, "node", "-v");
            if (zvalue != null)
            {
                Regex rgxNodeValue = new Regex("v(\\d*\\.\\d*\\.\\d*)");
                MatchCollection nodematches = rgxNodeValue.Matches(zvalue);
                if (nodematches.Count > 0)
                {
                    pbNode.Image = pbStockTick.Image;
                    lblNodeStatus.Text = "Found NodeJS.";
                    lblNodeStatus.ForeColor = System.Drawing.Color.DarkGreen;
                    lblNodeStatus.Text = lblNodeStatus.Text + " Version " + nodematches[0].Groups[1].Value + ".";
                }
                 else
                {
                    pbNode.Image = pbStockCross.Image;
                    lblNodeStatus.Text = "Could not locate NodeJS at the command line.";
                    lblNodeStatus.ForeColor = System.Drawing.Color.IndianRed;
                    llNode.Visible = true;
                }
            }
            else
            {
                pbNode.Image = pbStockCross.Image;
                lblNodeStatus.Text = "Could not locate NodeJS at the command line.";
                lblNodeStatus.ForeColor = System.Drawing.Color.IndianRed;
                llNode.Visible = true;
            }

            Application.DoEvents();

            // Composer is run in a console through GetCommand rather than GetCommandOutput. Its
            // output is still checked for "Composer version" because GetCommand returns text even
            // when its wait times out.
            zvalue = GetCommand("composer -V --no-ansi","version");
            if (zvalue != null && zvalue.Contains("Composer version"))
            {
                pbComposer.Image = pbStockTick.Image;
                lblComposerStatus.Text = "Found Composer.";
                lblComposerStatus.ForeColor = System.Drawing.Color.DarkGreen;
                Regex rgxCompValue = new Regex("Composer\\sversion\\s(\\d*\\.\\d*\\.\\d*)");
                MatchCollection compmatches = rgxCompValue.Matches(zvalue);
                if (compmatches.Count > 0)
                {
                    lblComposerStatus.Text = lblComposerStatus.Text + " Version " + compmatches[0].Groups[1].Value + ".";
                }
            }
            else
            {
                pbComposer.Image = pbStockCross.Image;
                lblComposerStatus.Text = "Could not locate Composer at the command line.";
                lblComposerStatus.ForeColor = System.Drawing.Color.IndianRed;
                llComposer.Visible = true;
            }

            Application.DoEvents();

            // With no project the row is marked with a tick and orange text instead of a cross,
            // and its fix link stays hidden.
            if (project == null)
            {
                pbBehat.Image = pbStockTick.Image;
                lblBehatStatus.Text = "No project open,  so cannot verify Behat.";
                lblBehatStatus.ForeColor = System.Drawing.Color.DarkOrange;
                llBehat.Visible = false;
            }
            else
            {
                // Only projects flagged for Behat or SeWinium are probed. Any other project gets
                // the tick with an orange note.
                if (project.isBehat || project.isBehat || project.isSeWinium)
                {
                    // Runs the project-local runner under vendor\bin from the project folder, so it
                    // only resolves if the project's dependencies were installed there.
                    zvalue = GetCommand("vendor\\bin\\behat -V --no-ansi","version",project.fullPath);
                    if (zvalue != null && zvalue.Contains("Behat version"))
                    {
                        pbBehat.Image = pbStockTick.Image;
                        lblBehatStatus.Text = "Found Behat.";
                        lblBehatStatus.ForeColor = System.Drawing.Color.DarkGreen;
                        // The group takes the rest of the line, so "Behat version 3.13.0" gives
                        // "Version 3.13.0".
                        Regex rgxBehatValue = new Regex("Behat\\sversion\\s(.*)");
                        MatchCollection behatmatches = rgxBehatValue.Matches(zvalue);
                        if (behatmatches.Count > 0)
                        {
                            lblBehatStatus.Text = lblBehatStatus.Text + " Version " + behatmatches[0].Groups[1].Value + ".";
                        }
                    }
                    else
                    {
                        pbBehat.Image = pbStockCross.Image;
                        lblBehatStatus.Text = "Could not locate Behat in the project.";
                        lblBehatStatus.ForeColor = System.Drawing.Color.IndianRed;
                        llBehat.Visible = true;
                    }
                }
                else
                {
                    pbBehat.Image = pbStockTick.Image;
                    lblBehatStatus.Text = "The project does not used behat.";
                    lblBehatStatus.ForeColor = System.Drawing.Color.DarkOrange;
                    llBehat.Visible = false;
                }
            }

            // Enabled last so the dialog cannot be closed with its OK result while probes are
            // still running.
            cmdClose.Enabled = true;

        }

        /// <summary>
        /// Opens a console, waits up to 3000 for CompleteMatchString to appear, then reads and
        /// closes it. The text is returned whether or not the match text was seen, so callers must
        /// test its content themselves. The console starts in startFolder, or the program's folder.
        /// </summary>
        private string GetCommand(string command,string CompleteMatchString,string startFolder = null)
        {
            Process consoleProcess;
            // Without startFolder the console starts in the application folder, which is where the
            // Composer probe runs.
            consoleProcess = Console.OpenStandaloneConsole("Pickle Check Command", startFolder ?? config.AppPath, command, true);
            // The found/not-found result of this wait is not used. The call only delays reading
            // until the text appears or the 3000 limit passes.
            Console.ConEmuReadFindConsoleText(consoleProcess, CompleteMatchString, 3000);
            string zLine = Console.ConEmuReadConsoleOutputText(consoleProcess);
            // The console is closed only after its text has been read, since reading needs the
            // live console process.
            Console.ConEmuCloseConsole(consoleProcess);
            return zLine;
        }


        /// <summary>
        /// Each fix link hands its help-page address to Process.Start, which opens it in the
        /// system's default handler. These links are visible only on rows whose probe failed.
        /// </summary>
        private void llPHPFix_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://docs.example/doku.php?id=wiki:behat:nophp");
        }

        private void llGit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://docs.example/doku.php?id=wiki:behat:nogit");
        }

        private void llComposer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://docs.example/doku.php?id=wiki:behat:nocomposer");
        }

        private void llBehat_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://docs.example/doku.php?id=wiki:behat:nobehat");
        }

        private void llNode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://docs.example/doku.php?id=wiki:behat:nonodejs");
        }
    }
}
