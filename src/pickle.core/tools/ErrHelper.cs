/*
 * Shows an exception in a modal error dialog. The dialog's detail text includes the file versions
 * of the application's assemblies and the text held in source.
 */
using System;
using System.Windows.Forms;

namespace pickle.core.tools
{
    public static class ErrHelper
    {
        /// <summary>
        /// Cache of the version report; empty means it has not been built yet.
        /// </summary>
        internal static string LibVersions="";

        private static string pSource = "";
        public static string source
        {
            get { return pSource; }
            set { pSource = value; }
        }

        /// <summary>
        /// The dialog is modal over parent and is disposed once it closes.
        /// </summary>
        public static void ShowError(Form parent, Exception exc) 
        {
            var errorForm = new frmError();
            errorForm.setError(exc);
            errorForm.ShowDialog(parent);
            errorForm.Dispose();
        }

        public static string GetAppVersions()
        {
            if (ErrHelper.LibVersions != "") { return ErrHelper.LibVersions; }

            // Built once and then cached, so later calls return the same text even if the files
            // change.
            LibVersions += GetAppVer("Pickle Application", "pickle.exe") + "\r\n";
            LibVersions += GetAppVer("Pickle Core", "pickle.core.dll") + "\r\n";
            LibVersions += GetAppVer("Pickle Automation", "pickle.automation.dll") + "\r\n";
            LibVersions += GetAppVer("Pickle Console", "pickleConsole.dll");
            
            return LibVersions;
        }

        /// <summary>
        /// Relative file names resolve against the current directory. A file that cannot be read
        /// gives "Unknown".
        /// </summary>
        internal static string GetAppVer(string name, string file)
        {
            string val = name + " : ";
            try
            {
                val += System.Diagnostics.FileVersionInfo.GetVersionInfo(file).FileVersion;
            }
            catch (Exception) { val += "Unknown"; }
            return val;
        }
    }
}
