/*
 * Keeps the editor's settings in the current user's registry, and loads and saves its snippet and
 * intellisense lists from JSON files. Registry-backed properties each read on every access through
 * the RegistrySafeGet helpers, which fall back to a default on any failure, and each write
 * straight through on set. The static constructor fixes the app and profile folders and the
 * portable flag, then fills the shared static lists from the app-folder and profile config.json
 * files. Snippet edits change those lists in memory and then call SaveScriptConfig, which writes
 * only the user items back to the profile file.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using pickle.scite;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace pickle
{
    public static class config
    {
        public static string AppPath = "";
        public static string profilePath = "";
        /// <summary>
        /// Full registry key path as Registry.GetValue and SetValue expect it: the hive name from
        /// RegistryKey.ToString() followed by the subkey. It is initialized before the static
        /// constructor body runs, which relies on it.
        /// </summary>
        static string baseKey = Registry.CurrentUser?.ToString() + "\\Software\\pelmelia-net\\pickle";
        public static List<SnippetItem> snippets = new List<SnippetItem>();
        public static List<intelisenseItem> intelisense = new List<intelisenseItem>();
        // Set while the profile's config.json could not be read, so that it is not written over.
        static bool profileUnread = false;
        /// <summary>
        /// Runs once before first use of any member. The field initializers, including isPortable =
        /// false further down, run first, so the value set here is the one that stands.
        /// </summary>
        static config()
        {
            AppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            profilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\pickle";
            string sInstalled = RegistrySafeGetString(baseKey, "installed", "no");
            sInstalled = sInstalled.ToLower();
            // The app counts as installed only when the "installed" value reads "yes" or "true" in
            // any letter case. A missing value reads as "no", so the app is treated as portable.
            isPortable = !(sInstalled == "yes" || sInstalled == "true");
            LoadScriptConfig();
        }

        /// <summary>
        /// Registry.GetValue returns null when the key itself is missing, and throws on a cast when
        /// the value is stored as a non-string kind such as a DWORD. Both cases end in
        /// defaultValue.
        /// </summary>
        public static string RegistrySafeGetString(string keyName, string valueName, string defaultValue)
        {
            string v = defaultValue;
            try
            {
                v = (string)Registry.GetValue(keyName, valueName, defaultValue);
            }
            catch (Exception) { v = defaultValue; }
            if (v == null)
                v = defaultValue;
            return v;
        }

        /// <summary>
        /// Unboxing throws when the value is missing (null) or stored as a string, and the catch
        /// then returns defaultValue.
        /// </summary>
        public static int RegistrySafeGetInt(string keyName, string valueName, int defaultValue)
        {
            int v = defaultValue;
            try
            {
                v = (int)Registry.GetValue(keyName, valueName, defaultValue);
            }
            catch (Exception) { v = defaultValue; }
            return v;
        }

        /// <summary>
        /// Bool setters pass a bool to Registry.SetValue, which stores it as a string such as
        /// "True". Convert.ToBoolean reads that string back. A non-string value fails the cast and
        /// gives defaultValue.
        /// </summary>
        public static bool RegistrySafeGetBool(string keyName, string valueName, bool defaultValue)
        {
            bool v = defaultValue;
            try
            {
                v = Convert.ToBoolean((string)Registry.GetValue(keyName, valueName, defaultValue));
            }
            catch (Exception) { v = defaultValue; }
            return v;
        }

        /// <summary>
        /// The colorScheme setter stores the style as its int value. Reading unboxes that stored
        /// value back into the enum, and any failure gives defaultValue.
        /// </summary>
        public static sciteGherkinStyles RegistrySafeGetStyle(string keyName, string valueName, sciteGherkinStyles defaultValue)
        {
            sciteGherkinStyles v = defaultValue;
            try
            {
                v = (sciteGherkinStyles)Registry.GetValue(keyName, valueName, defaultValue);
            } catch (Exception)
            {
                v = defaultValue;
            }
            return v;
        }

        public static string DriverPath
        {
            get
            {
                return RegistrySafeGetString(baseKey, "DriverPath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            }
            set
            {
                Registry.SetValue(baseKey, "DriverPath", value);
            }
        }
        public static int zoom
        {
            get
            {
                try
                {
                    int z = RegistrySafeGetInt(baseKey, "zoom", 0);
                    // Out-of-range values reset to 0. For example, a stored 25 or -11 reads as 0.
                    if (z < -10 || z > 20)
                        z = 0;
                    return z;
                }
                catch (Exception)
                {
                    return 0;
                }
            }
            set
            {
                Registry.SetValue(baseKey, "zoom", value);
            }
        }

        public static bool showWhiteSpace

        {
            get
            {
                try
                {
                    return RegistrySafeGetBool(baseKey, "showWhiteSpace", false);
                }
                catch (Exception) { return false; }
            }
            set
            {
                Registry.SetValue(baseKey, "showWhiteSpace", value);
            }
        }

        public static bool showEOL
        {
            get
            {
                try
                {
                    return RegistrySafeGetBool(baseKey, "showEOL", false);
                }
                catch (Exception) { return false; }
            }
            set
            {
                Registry.SetValue(baseKey, "showEOL", value);
            }
        }

        public static bool showLineNumbers
        {
            get
            {
                try
                {
                    return RegistrySafeGetBool(baseKey, "showLineNumbers", false);
                }
                catch (Exception) { return false; }
            }
            set
            {
                Registry.SetValue(baseKey, "showLineNumbers", value);
            }
        }

        public static sciteGherkinStyles colorScheme
        {
            get
            {
                try
                {
                    return RegistrySafeGetStyle(baseKey, "colorScheme", sciteGherkinStyles.Traditional);
                }
                catch (Exception) { return sciteGherkinStyles.Traditional; }
            }
            set
            {
                Registry.SetValue(baseKey, "colorScheme", (int)value);
            }
        }

        public static string path
        {
            get
            {
            return RegistrySafeGetString(baseKey, "lastPath", "");
            }
            set
            {
                Registry.SetValue(baseKey, "lastPath", value);
            }
        }

        /// <summary>
        /// Reads slots lastPath1 to lastPath20 in order and keeps only non-empty entries whose file
        /// still exists. List positions can therefore differ from slot numbers.
        /// </summary>
        public static List<string> RecentPaths
        {
            get
            {
                List<string> paths = new List<string>();
                for (int i = 1; i < 21; i++)
                {
                    string path = RegistrySafeGetString(baseKey, "lastPath" + i.ToString(), "");
                    if (path != "" && File.Exists(path))
                        paths.Add(path);
                }
                return paths;
            }
        }

        /// <summary>
        /// Reads slots lastProject1 to lastProject5, each stored as "name|fullPath". An entry is
        /// kept only when it splits into exactly two parts and the folder still exists.
        /// </summary>
        public static List<string> RecentProjects
        {
            get
            {
                List<string> projects = new List<string>();
                for (int i = 1; i < 6; i++)
                {
                    string project = RegistrySafeGetString(baseKey, "lastProject" + i.ToString(), "");
                    string[] values = project.Split('|');
                    if (values.Count() == 2 && Directory.Exists(values[1]))
                        projects.Add(project);
                }
                return projects;
            }
        }
        /// <summary>
        /// A name already in the list is left where it is, not moved to the front. A new name goes
        /// into slot 1 and the existing entries shift down one slot. For example, with [a, b],
        /// adding c writes lastPath1=c, lastPath2=a and lastPath3=b. The n&lt;19 test stops at slot
        /// 19, so lastPath20 is never written here.
        /// </summary>
        public static void addRecentFile(string FileName)
        {
            List<string> pathList = RecentPaths;
            if (pathList.Contains(FileName))
                return;
            Registry.SetValue(baseKey, "lastPath1", FileName);
            int n = 1;
            foreach (string FN in pathList)
            {
                if (n<19)
                    Registry.SetValue(baseKey, "lastPath" +(n + 1).ToString(), FN);
                n++;
            }
        }


        /// <summary>
        /// A project whose path is already listed keeps its position, and only its name is
        /// rewritten in that slot. Otherwise it goes into slot 1 and the others shift down. Only
        /// slots 2 to 5 are written, so a fifth old entry drops off.
        /// </summary>
        public static void addRecentProject(pickleProject project)
        {
            List<string> projectList = RecentProjects;
            for (int i = 0; i<5; i++)
            {
                if (i < projectList.Count() && projectList[i].EndsWith("|" + project.fullPath))
                {
                    Registry.SetValue(baseKey, "lastProject" + (i + 1).ToString(), project.name + "|" + project.fullPath);
                    return;
                }
            }
            Registry.SetValue(baseKey, "lastProject1", project.name + "|" + project.fullPath);
            int n = 1;
            foreach (string PN in projectList)
            {
                if (n < 5)
                    Registry.SetValue(baseKey, "lastProject" + (n + 1).ToString(),  PN);
                n++;
            }
        }
        public static void LoadScriptConfig()
        {
            // Both lists and the flag are reset so that calling this again reloads from scratch
            // and does not append duplicates.
            snippets.Clear();
            intelisense.Clear();
            profileUnread = false;
            // The app-folder file is loaded first, as built-in items with isuser false. The
            // profile file follows, with user items. A parse error in either file is ignored, and
            // items added before the error stay in the lists; a profile file that fails is not
            // saved over, so its user items are kept.
            if (File.Exists(config.AppPath + "\\config.json"))
            {
                try
                {
                    jsonConfig jc = JsonConvert.DeserializeObject<jsonConfig>(File.ReadAllText(config.AppPath + "\\config.json"));
                    foreach (intelisenseItem ii in jc.intelisense)
                    {
                        // Items are copied instead of kept as parsed, so isuser is forced to false
                        // whatever the app file says.
                        intelisense.Add(new intelisenseItem() { name = ii.name, script = ii.script, usage=ii.usage, isstatement = ii.isstatement, isuser = false });
                    }
                    foreach (SnippetItem si in jc.snippets)
                    {
                        snippets.Add(new SnippetItem() { name = si.name, script = si.script, isuser = false});
                    }
                }
                catch (Exception) { }
            }

            if (File.Exists(config.profilePath + "\\config.json"))
            {
                try
                {
                    jsonConfig jc = JsonConvert.DeserializeObject<jsonConfig>(File.ReadAllText(profilePath + "\\config.json"));
                    foreach (intelisenseItem ii in jc.intelisense)
                    {
                        // isuser is left out, so the field initializer sets it to true and these
                        // load as user items.
                        intelisense.Add(new intelisenseItem() { name = ii.name, script = ii.script, usage = ii.usage, isstatement = ii.isstatement});
                    }

                    foreach (SnippetItem si in jc.snippets)
                    {
                        snippets.Add(new SnippetItem() { name = si.name, script = si.script});
                    }
                }
                catch (Exception) { profileUnread = true; }
            }
        }

        public static void SaveScriptConfig()
        {
            // Returns without writing while the profile file failed to load.
            if (profileUnread) return;
            jsonConfig jc = new jsonConfig();
            foreach (intelisenseItem ii in intelisense)
            {
                // Only user items are written. Built-in items stay in the app-folder file and are
                // read from there on the next load.
                if (ii.isuser)
                {
                    jc.intelisense.Add(new intelisenseItem() { name = ii.name, script = ii.script, isstatement = ii.isstatement, usage = ii.usage, isuser = true });
                } 

            }
            foreach (SnippetItem si in snippets)
            {
                if (si.isuser)
                    jc.snippets.Add(new SnippetItem() { name = si.name, script = si.script, isuser = true });
            }
            try
            {               
                if (!Directory.Exists(profilePath))
                    Directory.CreateDirectory(profilePath);
                JsonSerializer serializer = new JsonSerializer();
                // Null fields are left out of the JSON. A missing field reads back as the class's
                // field default.
                serializer.NullValueHandling = NullValueHandling.Ignore;
                // StreamWriter replaces the whole file. Any I/O failure is swallowed, so the
                // in-memory lists can differ from disk without notice.
                using (StreamWriter sw = new StreamWriter(profilePath + "\\config.json"))
                using (JsonWriter writer = new JsonTextWriter(sw))
                {
                    serializer.Serialize(writer, jc);
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Finds the first user snippet matching both name and script, so built-in snippets are
        /// never renamed. The change is saved at once. If nothing matches, nothing is saved.
        /// </summary>
        public static void UpdateSnippetName(string currName, string currScript, string newName)
        {
            foreach (SnippetItem s in snippets)
            {
                if (s.isuser && s.name == currName && s.script == currScript)
                {
                    s.name = newName;
                    SaveScriptConfig();
                    return;
                }
            }
        }

        public static void DeleteSnippet(string currName, string currScript)
        {
            foreach (SnippetItem s in snippets)
            {
                if (s.isuser && s.name == currName && s.script == currScript)
                {
                    // The return right after Remove keeps the foreach from stepping on, which
                    // would throw because the list changed during enumeration.
                    snippets.Remove(s);
                    SaveScriptConfig();
                    return;
                }
            }
        }

        /// <summary>
        /// No duplicate check is made. An identical snippet can be added twice, and then rename or
        /// delete acts only on the first match.
        /// </summary>
        public static void AddSnippet(string sName, string sScript)
        {
            snippets.Add(new SnippetItem() { name = sName, script = sScript, isuser = true});
            SaveScriptConfig();
        }

        /// <summary>
        /// Unlike RecentPaths, this always returns 20 entries, with empty strings for unused slots,
        /// so positions match slots lastFind1 to lastFind20.
        /// </summary>
        public static List<string> recentFinds
        {
            get
            {
                List<string> finds = new List<string>();
                for (int i = 1; i < 21; i++)
                {
                    finds.Add(RegistrySafeGetString(baseKey, "lastFind" + i.ToString(), ""));
                }
                return finds;
            }
        }

        public static List<string> recentReplaces
        {
            get
            {
                List<string> replaces = new List<string>();
                for (int i = 1; i < 21; i++)
                {
                    replaces.Add(RegistrySafeGetString(baseKey, "lastReplace" + i.ToString(), ""));
                }
                return replaces;
            }
        }

        /// <summary>
        /// Because recentFinds includes empty slots, an empty text is usually "contained" already
        /// and is skipped. New text goes into slot 1, and entries shift into slots 2 to 19, so
        /// lastFind20 is not rewritten.
        /// </summary>
        public static void addRecentFind(string text)
        {
            List<string> findList = recentFinds;
            if (findList.Contains(text))
                return;
            Registry.SetValue(baseKey, "lastFind1", text);
            int n = 1;
            foreach (string FN in findList)
            {
                if (n < 19)
                    Registry.SetValue(baseKey, "lastFind" + (n + 1).ToString(), FN);
                n++;
            }
        }

        /// <summary>
        /// Same scheme as addRecentFind, over the lastReplace slots.
        /// </summary>
        public static void addRecentReplace(string text)
        {
            List<string> replaceList = recentReplaces;
            if (replaceList.Contains(text))
                return;
            Registry.SetValue(baseKey, "lastReplace1", text);
            int n = 1;
            foreach (string FN in replaceList)
            {
                if (n < 19)
                    Registry.SetValue(baseKey, "lastReplace" + (n + 1).ToString(), FN);
                n++;
            }
        }
        public static bool isPortable = false;

        /// <summary>
        /// Created on first read as a new GUID string and stored, so later reads return the same id
        /// for this user.
        /// </summary>
        public static string installId
        {
            get
            {
                string id = RegistrySafeGetString(baseKey, "InstallId", "");
                if (id == "")
                {
                    string newId = Guid.NewGuid().ToString();
                    Registry.SetValue(baseKey, "InstallId", newId);
                    id = newId;
                }
                return id;
            }
        }
    }

    /// <summary>
    /// Shape of each config.json file. Both lists start empty, so a new object serializes as two
    /// empty arrays.
    /// </summary>
    [Serializable()]
    public class jsonConfig
    {
        public List<intelisenseItem> intelisense = new List<intelisenseItem>();
        public List<SnippetItem> snippets = new List<SnippetItem>();
    }
    [Serializable()]
    public class intelisenseItem
    {
        public string name = "";
        public string script = "";
        public string usage = "";
        public bool isstatement = false;
        /// <summary>
        /// Defaults to true, which is what makes profile-loaded and newly added items count as user
        /// items.
        /// </summary>
        public bool isuser = true;
    }
    [Serializable()]
    public class SnippetItem
    {
        public string name = "";
        public string script = "";
        /// <summary>
        /// Defaults to true. Only app-folder items are set to false on load, and only true items
        /// are saved.
        /// </summary>
        public bool isuser = true;
    }
}
