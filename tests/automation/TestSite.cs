/*
 * Gives the automation tests a local web server, a driver folder and two helpers for driving
 * WinForms dialogs. The constructor reserves a free port, starts an HttpListener on it and serves
 * it from a background thread, then builds the folder of links. Dispose closes the listener, which
 * ends the serving thread, and deletes the folder. RunOnSta and WhenShown are used together:
 * WhenShown is called on the STA thread before the dialog's loop starts, so its idle handler
 * belongs to that loop.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace pickle.Tests.automation
{
    /// <summary>
    /// Serves the test pages on 127.0.0.1 and holds a driver folder whose chromedriver.exe (the name the scan looks for) and
    /// chromedriver (the name Selenium starts here) both link to Debian's chromedriver.
    /// </summary>
    public sealed class TestSite : IDisposable
    {
        public const string Index = @"<html><head><title>Pickle Automation Unit Test</title></head><body>
<h1 id='heading' class='title'>Pickle Automation Unit Test</h1>
<input id='who' name='who'><button id='go' onclick=""document.getElementById('out').textContent='Hello '+document.getElementById('who').value"">Go</button>
<div id='out'></div>
<button id='syn' onclick=""this.textContent='syn clicked'"">syn</button><input id='syntype'>
<a id='tab' href='/second.html' target='_blank'>Open second tab</a>
<button id='alert' onclick=""alert('pickled')"">alert</button>
<div id='box' style='position:relative'><b id='edge'>edge</b> <i id='hid' class='b' style='visibility:hidden'>hidden</i></div>
<div id='far' style='margin-top:5000px'>far away</div>
</body></html>";

        private readonly HttpListener listener = new HttpListener();
        public readonly string Url;
        public readonly string DriverFolder;

        public TestSite()
        {
            // Port 0 lets the system choose a free port. The listener is stopped again at once so
            // that HttpListener can bind that port.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();

            DriverFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            // Each ln is waited for, so both links exist before the constructor returns.
            foreach (string name in new[] { "chromedriver.exe", "chromedriver" })
                Process.Start("ln", "-s /usr/bin/chromedriver " + Path.Combine(DriverFolder, name)).WaitForExit();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                // Once Dispose closes the listener, GetContext throws, and this return is what
                // ends the serving thread.
                try { context = listener.GetContext(); } catch (Exception) { return; }
                string path = context.Request.Url.AbsolutePath;
                // Only two paths are served. Any other path, such as /missing.html, gets a 404
                // with a short body, and the tests use that to check failing page loads.
                string page = path == "/index.html" ? Index : path == "/second.html" ? "<html><head><title>Second</title></head><body>second tab</body></html>" : null;
                context.Response.StatusCode = page == null ? 404 : 200;
                byte[] body = Encoding.UTF8.GetBytes(page ?? "<html><body>not found</body></html>");
                context.Response.ContentType = "text/html";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// Runs the action on an STA thread with a message loop, as the program's dialogs need.
        /// </summary>
        public static void RunOnSta(Action action)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                // An exception cannot cross threads, so it is caught here and rethrown on the
                // calling thread after Join, wrapped with the original as its inner exception.
                try { action(); } catch (Exception e) { error = e; }
            });
            // The apartment state has to be set before Start; setting it on a running thread
            // throws.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>
        /// Calls act once with the first open form of type T, from the message loop of the dialog that is showing.
        /// </summary>
        public static void WhenShown<T>(Action<T> act) where T : Form
        {
            EventHandler idle = null;
            idle = (s, e) =>
            {
                // Application.Idle fires again and again while the loop waits for messages. The
                // handler unsubscribes before calling act, so act runs only once even if it pumps
                // messages or closes the form.
                foreach (Form f in Application.OpenForms)
                    if (f is T && f.Visible)
                    {
                        Application.Idle -= idle;
                        act((T)f);
                        return;
                    }
            };
            Application.Idle += idle;
        }

        public void Dispose()
        {
            listener.Close();
            // Deleting recursively removes the links along with the folder.
            Directory.Delete(DriverFolder, true);
        }
    }
}
