/*
 * Drives the main window through the PickleUi helper, with Answer handlers that read and close
 * each dialog the menus open. The first test checks that the error dialog shows a
 * NullReferenceException's message. The error comes first from the generate-error menu and then
 * from an uncaught exception, which Program's private handler receives once it is wired in by
 * reflection. The second test checks the About version, then the Preferences settings and how the
 * zoom applies to a newly opened file.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace pickle.Tests.pickle
{
    using core = global::pickle.core;

    public class DialogTests
    {
        /// <summary>
        /// Fails unless the answered window is the error dialog. It reads the message and closes
        /// the dialog so the click that opened it can return.
        /// </summary>
        private static string ErrorShown(Form f)
        {
            var error = Assert.IsType<core.tools.frmError>(f);
            string message = PickleUi.Get<Label>(error, "lblErrorMessage").Text;
            f.Close();
            return message;
        }

        [Fact]
        public void GenerateErrorAndAnUnhandledExceptionShowTheErrorDialog()
        {
            // The expected text comes from a real NullReferenceException, so it matches whatever
            // message the runtime's culture gives.
            string expected = null;
            try
            {
                ((object)null).ToString();
            }
            catch (NullReferenceException e)
            {
                expected = e.Message;
            }
            PickleUi.Run(ui =>
            {
                string shown = null;
                // The handler is set up before the click that opens the dialog.
                ui.Answer(f => shown = ErrorShown(f));
                ui.Click("mnuHelpGenError");
                Assert.Equal(expected, shown);

                // The program's own handler reports an exception that no code catches.
                var program = typeof(frmPickle).Assembly.GetType("pickle.Program");
                // Program's static pickle field is set to the test's main window before its
                // handler is used.
                program.GetField("pickle", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, ui.Main);
                // Program's private handler is bound as a ThreadExceptionEventHandler.
                var handler = (ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(ThreadExceptionEventHandler), program.GetMethod("Application_ThreadException", BindingFlags.Static | BindingFlags.NonPublic));
                Application.ThreadException += handler;
                try
                {
                    shown = null;
                    ui.Answer(f => shown = ErrorShown(f));
                    // The main window's generate-error handler, bound to ui.Main, is reused as a
                    // Load handler.
                    var throwing = (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), ui.Main, typeof(frmPickle).GetMethod("MnuHelpGenError_Click_1", BindingFlags.Instance | BindingFlags.NonPublic));
                    using (var window = new Form())
                    {
                        window.Load += throwing;
                        // Showing the window raises Load, whose handler throws. The test expects
                        // the wired handler to show the error dialog with the same message.
                        window.Show();
                    }
                    Assert.Equal(expected, shown);
                }
                finally
                {
                    // Unhooked in finally so later code on this thread does not report to this
                    // handler.
                    Application.ThreadException -= handler;
                }
            });
        }
    

        [Fact]
        public void AboutShowsTheVersionAndPreferencesKeepTheDriverFolderTheViewAndTheAssociations()
        {
            string driver = Path.GetTempPath();
            PickleUi.Run(ui =>
            {
                string version = null;
                ui.Answer(f => { version = PickleUi.Get<Label>(f, "lblVersion").Text; f.Close(); });
                ui.Click("mnuAbout");
                Assert.Equal("Version 1.0.0.0", version);

                ui.Answer(f =>
                {
                    PickleUi.Get<TextBox>(f, "txtDriverPath").Text = driver;
                    // The dialog takes the color scheme as an enum value, and the zoom as a
                    // number.
                    PickleUi.Get<ComboBox>(f, "cboColorScheme").SelectedItem = scite.sciteGherkinStyles.Dark;
                    PickleUi.Get<NumericUpDown>(f, "udZoom").Value = 3;
                    PickleUi.Get<CheckBox>(f, "chkFeature").Checked = true;
                    PickleUi.Get<CheckBox>(f, "chkYML").Checked = true;
                    PickleUi.Get<Button>(f, "cmdOK").PerformClick();
                    // The dialog result is also set to OK directly after the click.
                    f.DialogResult = DialogResult.OK;
                });
                ui.Click("mnuViewPrefs");
                try
                {
                    Assert.Equal(driver, config.DriverPath);
                    Assert.Equal(scite.sciteGherkinStyles.Dark, config.colorScheme);
                    // A file opened afterwards starts at that zoom, and the stored zoom stays.
                    var editor = ui.Open(PickleUi.TempFile("zoom.feature", "Feature: Zoom\r\n"));
                    // The new editor starts at the stored zoom, and the stored value stays at 3.
                    Assert.Equal(3, editor.documentZoom);
                    Assert.Equal(3, config.zoom);
                    Assert.True(core.tools.FileAssociations.IsFeastureFilesAssociated());
                    Assert.True(core.tools.FileAssociations.IsYMLFilesAssociated());
                }
                finally
                {
                    // The scheme and zoom are put back so later tests start from these values.
                    config.colorScheme = scite.sciteGherkinStyles.Traditional;
                    config.zoom = 0;
                }
            });
        }
    }
}
