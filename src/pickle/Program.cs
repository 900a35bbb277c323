/*
 * Starts the Windows Forms app with one main window and routes unhandled exceptions, from the
 * message loop, other threads or Run itself, to that window's error report, or to a standalone
 * error box when no window exists.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace pickle
{
    static class Program
    {
        private static frmPickle pickle;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Hooked before the window is built, so an exception in its constructor still reaches
            // ShowExceptionDetails.
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            pickle = new frmPickle();

            try
            {
                Application.Run(pickle);
            }
            catch(Exception ex)
            {
                ShowExceptionDetails(ex);
            }
            // Clearing the field sends any later error to the standalone box; the process exits
            // with -1 whether Run ended normally or by exception.
            pickle = null;
            Environment.Exit(-1);
            return;
        }
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ShowExceptionDetails(e.Exception);
        }
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            ShowExceptionDetails(e.ExceptionObject as Exception);
        }
        static void ShowExceptionDetails(Exception Ex)
        {
            // Before the main window is built, or after it has gone, the error shows on its own.
            if (pickle == null) { core.tools.ErrHelper.ShowError(null, Ex); return; }
            pickle.ReportError(Ex);
        }
    }
}
