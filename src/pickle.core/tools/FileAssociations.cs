/*
 * Registers and checks per-user Windows file associations under
 * HKEY_CURRENT_USER\Software\Classes, pointing several extensions at the running executable. Each
 * public pair of methods builds a FileAssociation for one extension. The write method of the pair
 * passes it to EnsureAssociationsSet, which writes keys through SetAssociation. The check method
 * passes it to HasAssociationsSet, which compares keys through HasAssociation. All registry access
 * goes through three private helpers, and the shell is notified only when at least one default
 * value was actually written.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace pickle.core.tools
{
    public class FileAssociations
    {
        // needed so that Windows knows to update and refresh the Explorer
        // display once some file associations are set
        const int SHCNE_ASSOCCHANGED = 0x08000000;
        const int SHCNF_FLUSH = 0x1000;
        /// <summary>
        /// Declared only so EnsureAssociationsSet can notify the shell after a change; its return
        /// value is not used there.
        /// </summary>
        [DllImport("Shell32.dll")]
        static extern int SHChangeNotify(
                int eventId, int flags, IntPtr item1, IntPtr item2);


        /// <summary>
        /// The registered command uses the full path of this process's main module, so the
        /// association follows whichever executable is running when this is called.
        /// </summary>
        public static void AssociationsPHPFiles()
        {
            var path = Process.GetCurrentProcess().MainModule.FileName;

            EnsureAssociationsSet(
            new FileAssociation
            {
                Extension = ".php",
                ProgId = "Pickle_Script_php",
                FileTypeDescription = "PHP Script",
                ExecutableFilePath = path
            });

        }

        /// <summary>
        /// Rebuilds the same four values as AssociationsPHPFiles, so true means all three registry
        /// values match exactly, including the current executable path.
        /// </summary>
        public static bool IsPHPFilesAssociated()
        {
            var path = Process.GetCurrentProcess().MainModule.FileName;

            return HasAssociationsSet(
            new FileAssociation
            {
                Extension = ".php",
                ProgId = "Pickle_Script_php",
                FileTypeDescription = "PHP Script",
                ExecutableFilePath = path
            });
        }

        /// <summary>
        /// The ProgId and description here must stay identical to those in IsJSONFilesAssociated,
        /// or the check will not match what was written.
        /// </summary>
        public static void AssociationsJSONFiles()
        {
            var path = Process.GetCurrentProcess().MainModule.FileName;

            EnsureAssociationsSet(
            new FileAssociation
            {
                Extension = ".json",
                ProgId = "Pickle_Script_json",
                FileTypeDescription = "JSON Data Document",
                ExecutableFilePath = path
            });

        }

        public static bool IsJSONFilesAssociated()
        {
            var path = Process.GetCurrentProcess().MainModule.FileName;

            return HasAssociationsSet(
            new FileAssociation
            {
                Extension = ".json",
                ProgId = "Pickle_Script_json",
                FileTypeDescription = "JSON Data Document",
                ExecutableFilePath = path
            });
        }

        public static void AssociationsYMLFiles()
        {
            var path = Process.GetCurrentProcess().MainModule.FileName;

            EnsureAssociationsSet(
            new FileAssociation
            {
                Extension = ".yml",
                ProgId = "Pickle_Script_yml",
                FileTypeDescription = "YAML Config Document",
                ExecutableFilePath = path
            });

        }

        public static bool IsYMLFilesAssociated()
        {
            var path = Process.GetCurrentProcess().MainModule.FileName;

            return HasAssociationsSet(
            new FileAssociation
            {
                Extension = ".yml",
                ProgId = "Pickle_Script_yml",
                FileTypeDescription = "YAML Config Document",
                ExecutableFilePath = path
            });
        }



        /// <summary>
        /// Uses the ProgId suffix "ftr" rather than the extension text; IsFeastureFilesAssociated
        /// repeats the same four values.
        /// </summary>
        public static void AssociationsFeastureFiles()
        {
            var path = Process.GetCurrentProcess().MainModule.FileName;

            EnsureAssociationsSet(
            new FileAssociation
            {
                Extension = ".feature",
                ProgId = "Pickle_Script_ftr",
                FileTypeDescription = "Gherkin Feature File",
                ExecutableFilePath = path
            });

        }

        public static bool IsFeastureFilesAssociated()
        {
            var path = Process.GetCurrentProcess().MainModule.FileName;

            return HasAssociationsSet(
            new FileAssociation
            {
                Extension = ".feature",
                ProgId = "Pickle_Script_ftr",
                FileTypeDescription = "Gherkin Feature File",
                ExecutableFilePath = path
            });
        }




        /// <summary>
        /// Unlike the other extensions, .cumber uses the ProgId Pickle_Script_File;
        /// IsCumberFilesAssociated repeats these values, so editing one without the other makes the
        /// check fail.
        /// </summary>
        public static void AssociationsCumberFiles()
        {
            var path = Process.GetCurrentProcess().MainModule.FileName;

            EnsureAssociationsSet(
            new FileAssociation
            {
                Extension = ".cumber",
                ProgId = "Pickle_Script_File",
                FileTypeDescription = "Pickle Script File",
                ExecutableFilePath = path
            });

        }

        public static bool IsCumberFilesAssociated()
        {
            var path = Process.GetCurrentProcess().MainModule.FileName;

            return HasAssociationsSet(
            new FileAssociation
            {
                Extension = ".cumber",
                ProgId = "Pickle_Script_File",
                FileTypeDescription = "Pickle Script File",
                ExecutableFilePath = path
            });
        }




        /// <summary>
        /// Results are combined with |= rather than ||, so SetAssociation still runs for every
        /// entry after one reports a change. One notification then covers the whole batch. With no
        /// arguments, nothing is written and no notification is sent.
        /// </summary>
        public static void EnsureAssociationsSet(params FileAssociation[] associations)
        {
            bool madeChanges = false;
            foreach (var association in associations)
            {
                madeChanges |= SetAssociation(
                        association.Extension,
                        association.ProgId,
                        association.FileTypeDescription,
                        association.ExecutableFilePath);
            }

            if (madeChanges)
            {
                SHChangeNotify(SHCNE_ASSOCCHANGED, SHCNF_FLUSH, IntPtr.Zero, IntPtr.Zero);
            }
        }

        /// <summary>
        /// Returns true when any single association fully matches, not only when all do. With two
        /// entries where only the second matches, false | true gives true. An empty array returns
        /// false.
        /// </summary>
        public static bool HasAssociationsSet(params FileAssociation[] associations)
        {
            bool anySet = false;

            foreach (var association in associations)
            {
                 anySet |= HasAssociation(
                        association.Extension,
                        association.ProgId,
                        association.FileTypeDescription,
                        association.ExecutableFilePath);
            }
            return anySet;
        }



        /// <summary>
        /// Deletes the extension key and the whole ProgId tree before writing, so leftover subkeys
        /// under the ProgId, such as other shell verbs, are removed. The third delete targets a key
        /// already gone with the ProgId tree, and its exception is swallowed. After successful
        /// deletes, each SetKeyDefaultValue call finds no value and writes, so the method returns
        /// true.
        /// </summary>
        public static bool SetAssociation(string extension, string progId, string fileTypeDescription, string applicationFilePath)
        {
            bool madeChanges = false;
            DeleteKey("Software\\Classes\\" + extension);
            DeleteKey("Software\\Classes\\" + progId);
            DeleteKey("Software\\Classes\\" + progId + "\\shell\\open\\command");
            madeChanges |= SetKeyDefaultValue("Software\\Classes\\" + extension, progId);
            madeChanges |= SetKeyDefaultValue("Software\\Classes\\" + progId, fileTypeDescription);
            // The command is the quoted executable path followed by a quoted "%1", which the shell
            // replaces with the opened file's path. Quoting keeps paths with spaces as single
            // arguments. For example, C:\Tools\pickle.exe becomes "C:\Tools\pickle.exe" "%1".
            madeChanges |= SetKeyDefaultValue("Software\\Classes\\" + progId + "\\shell\\open\\command", "\"" + applicationFilePath + "\" \"%1\"");

            return madeChanges;
        }

 
        /// <summary>
        /// Starts from true and ANDs in three exact, case-sensitive comparisons, so any missing key
        /// (read as "--none--") or differing text yields false. The description is compared too, so
        /// a changed FileTypeDescription alone makes the association count as not set.
        /// </summary>
        public static bool HasAssociation(string extension, string progId, string fileTypeDescription, string applicationFilePath)
        {
            bool isSet = true;
  
            isSet &= GetKeyValue("Software\\Classes\\" + extension) == progId;
            isSet &= GetKeyValue("Software\\Classes\\" + progId) == fileTypeDescription;
            isSet &= GetKeyValue("Software\\Classes\\" + progId + "\\shell\\open\\command") == "\"" + applicationFilePath + "\" \"%1\"";

            return isSet;
        }

        /// <summary>
        /// Reads the default (unnamed) value of a key under HKEY_CURRENT_USER. A missing key gives
        /// a null key, and the null-conditional turns that into a null value. A non-string value
        /// makes the cast throw. Both cases map to the marker "--none--".
        /// </summary>
        private static string GetKeyValue(string keyPath)
        {
            
            using (var key = Registry.CurrentUser.OpenSubKey(keyPath))
            {
                try
                {
        
                    var value = (string)key?.GetValue(null);
                    if (value == null) value = "--none--";
                    return value;
                }
                catch (Exception)
                {
                    return "--none--";
                }


            }
        }

        /// <summary>
        /// Removes the key and all its subkeys. Any exception, including the one DeleteSubKeyTree
        /// raises for a key that does not exist, is swallowed so callers can delete
        /// unconditionally.
        /// </summary>
        private static void DeleteKey(string keyPath)
        {
            try
            {
                Registry.CurrentUser.DeleteSubKeyTree(keyPath);
            }
            catch
            { }
        }

        /// <summary>
        /// Skips the write and returns false when the current default value already equals the new
        /// one; this lets callers know whether anything changed. CreateSubKey opens the key if it
        /// exists or creates it along with any missing parents.
        /// </summary>
        private static bool SetKeyDefaultValue(string keyPath, string value)
        {
            if (GetKeyValue(keyPath) == value) return false;
            using (var key = Registry.CurrentUser.CreateSubKey(keyPath))
            {
                key.SetValue(null, value);
            }
            return true;
        }
    }
}
