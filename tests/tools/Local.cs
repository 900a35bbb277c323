using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace pickle.Tests.tools
{
    /// <summary>
    /// Sets a value under the program's settings key (where config keeps its settings) and puts the earlier one back.
    /// </summary>
    internal sealed class LocalSetting : IDisposable
    {
        private const string Key = "HKEY_CURRENT_USER\\Software\\pelmelia-net\\pickle";
        private readonly string name;
        private readonly object earlier;

        public LocalSetting(string name, string value)
        {
            this.name = name;
            earlier = Registry.GetValue(Key, name, null);
            Registry.SetValue(Key, name, value);
        }

        public void Dispose()
        {
            if (earlier != null)
                Registry.SetValue(Key, name, earlier);
            else
                using (var key = Registry.CurrentUser.OpenSubKey("Software\\pelmelia-net\\pickle", true))
                    key.DeleteValue(name, false);
        }
    }

    /// <summary>
    /// Serves the given files on 127.0.0.1, each by its path (e.g. "/picklever.txt").
    /// </summary>
    internal sealed class LocalServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        public readonly string Url;

        public LocalServer()
        {
            Url = "http://127.0.0.1:" + FreePort() + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch (Exception) { return; }
                    byte[] body;
                    context.Response.StatusCode = Files.TryGetValue(context.Request.Url.AbsolutePath, out body) ? 200 : 404;
                    body = body ?? new byte[0];
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        public static int FreePort()
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            return port;
        }

        public void Dispose()
        {
            listener.Close();
        }
    }

    /// <summary>
    /// Runs the issue tracker stand-in (bin/issueServer) on 127.0.0.1, keeping what is posted in Folder.
    /// </summary>
    internal sealed class IssueServer : IDisposable
    {
        public readonly string Url;
        public readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        private readonly Process process;

        public IssueServer()
        {
            string prefix = "http://127.0.0.1:" + LocalServer.FreePort() + "/";
            Url = prefix + "repos/example-owner/PickleTestSuite/issues";
            string exe = Path.Combine(Path.GetDirectoryName(typeof(IssueServer).Assembly.Location), "issueServer", "issueServer.exe");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + prefix + " \"" + Folder + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            process.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }

    /// <summary>
    /// Mono sends the awaited work of every thread to the thread that made its first window control, which may be an
    /// earlier test's thread that has ended; while this is in use, the current thread's work goes to the given control.
    /// </summary>
    internal sealed class ThreadContext : SynchronizationContext, IDisposable
    {
        private readonly Control control;
        private readonly SynchronizationContext previous = Current;

        public ThreadContext(Control control)
        {
            this.control = control;
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SetSynchronizationContext(this);
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            control.BeginInvoke(d, state);
        }

        public void Dispose()
        {
            SetSynchronizationContext(previous);
            WindowsFormsSynchronizationContext.AutoInstall = true;
        }
    }
}
