// Stand-in for the ConEmu terminal window (conEmu.exe -Dir D -Title T [-NoMulti] [-Min] [-run CMD]): a window titled T,
// working in D, that runs CMD (or a shell when none is given), shows what it prints and takes typed input. conEmuC.exe
// reaches the window of a process through the loopback port it writes to the temp file "conEmu.<pid>".
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace conEmu
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string dir = Environment.CurrentDirectory, title = "", run = null;
            bool min = false;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "-Dir") dir = args[++i];
                else if (args[i] == "-Title") title = args[++i];
                else if (args[i] == "-Min") min = true;
                else if (args[i] == "-run")
                {
                    // Everything after -run is the command.
                    run = string.Join(" ", args, i + 1, args.Length - i - 1);
                    break;
                }
            }
            Environment.CurrentDirectory = dir;
            Application.Run(new frmConsole(title, run, min));
            // Threads still blocked reading the killed command's output must not hold the process.
            Environment.Exit(0);
        }
    }

    class frmConsole : Form
    {
        TextBox txtOutput = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9) };
        TextBox txtInput = new TextBox { Dock = DockStyle.Bottom };
        Process proc;
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        string portFile = Path.Combine(Path.GetTempPath(), "conEmu." + Process.GetCurrentProcess().Id);
        string run;

        public frmConsole(string title, string run, bool min)
        {
            Text = title;
            this.run = run;
            if (min == true)
            {
                WindowState = FormWindowState.Minimized;
            }
            Controls.Add(txtOutput);
            Controls.Add(txtInput);
            txtInput.KeyDown += txtInput_KeyDown;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The command's first word is the program, with Windows separators, the rest its arguments.
            string file = "/bin/sh", arguments = "-i";
            if (run != null && run.Trim() != "")
            {
                var cmd = run.Trim();
                int sp = cmd.IndexOf(' ');
                file = (sp < 0 ? cmd : cmd.Substring(0, sp)).Replace('\\', '/');
                arguments = sp < 0 ? "" : cmd.Substring(sp + 1);
            }
            // Output comes through pipes and shows as plain text, so escape sequences and colours
            // appear raw, where ConEmu gives the program a real console and renders its colours.
            proc = new Process
            {
                StartInfo =
                {
                    FileName = file,
                    Arguments = arguments,
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                }
            };
            try
            {
                proc.Start();
                Read(proc.StandardOutput);
                Read(proc.StandardError);
            }
            catch (Exception ex)
            {
                txtOutput.AppendText(ex.Message + "\r\n");
                proc = null;
            }

            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
            File.WriteAllText(portFile, ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
        }

        void Read(StreamReader reader)
        {
            new Thread(() =>
            {
                var buf = new char[4096];
                int n;
                try
                {
                    while ((n = reader.Read(buf, 0, buf.Length)) > 0)
                    {
                        var text = new string(buf, 0, n).Replace("\r\n", "\n").Replace("\n", "\r\n");
                        BeginInvoke((Action)(() => txtOutput.AppendText(text)));
                    }
                }
                catch (InvalidOperationException)
                {
                    // The window has closed.
                }
            }) { IsBackground = true }.Start();
        }

        void txtInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && proc != null && proc.HasExited == false)
            {
                txtOutput.AppendText(txtInput.Text + "\r\n");
                proc.StandardInput.WriteLine(txtInput.Text);
                txtInput.Clear();
                e.SuppressKeyPress = true;
            }
        }

        // One macro a connection: a line in, the answer line out.
        void Serve()
        {
            while (true)
            {
                string macro;
                using (var client = listener.AcceptTcpClient())
                {
                    var stream = client.GetStream();
                    macro = new StreamReader(stream).ReadLine() ?? "";
                    var writer = new StreamWriter(stream) { AutoFlush = true };
                    writer.WriteLine((string)Invoke((Func<string>)(() => RunMacro(macro))));
                }
                if (macro.StartsWith("Close"))
                {
                    Invoke((Action)Close);
                }
            }
        }

        // IsConsoleActive(), Copy(1, 0) (all the text, plain) and Close(0, 1) (without asking).
        string RunMacro(string macro)
        {
            // Arguments are ignored: any Copy copies all the output and any Close closes the whole
            // window, where ConEmu's arguments choose what Copy takes and what Close shuts and
            // whether it asks.
            if (macro.StartsWith("IsConsoleActive"))
            {
                return "Yes";
            }
            if (macro.StartsWith("Copy"))
            {
                if (txtOutput.Text == "")
                    Clipboard.Clear();
                else
                    Clipboard.SetText(txtOutput.Text);
                return "OK";
            }
            if (macro.StartsWith("Close"))
            {
                return "OK";
            }
            return "Unknown macro";
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            File.Delete(portFile);
            if (proc != null && proc.HasExited == false)
            {
                proc.Kill();
            }
            base.OnFormClosed(e);
        }
    }
}
