/*
 * Keeps an ordered list of named test variables, fills it from script comments or merges, and
 * substitutes their values into step text before a step runs. ProcessComment parses define and
 * protect lines and hands them to update and protect, which share findIndexOf so each name is
 * stored once. RefactorStep replaces {name} placeholders and then fixed %...% tokens with
 * environment values. EvalsAsTrue runs a substituted statement through DataTable.Compute to decide
 * a condition. CoptyTo and UpdateWith move variables between instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using System.Data;
using System.Net;
using System.Net.Sockets;

namespace pickle.core
{
	[Serializable()]
	public class DynamicTestData
    {
        private List<DynamicTestDataItem> items = new List<DynamicTestDataItem>();

        /// <summary>
        /// Returns the live backing list, so entries added through it skip the one-entry-per-name
        /// lookup in update.
        /// </summary>
        public List<DynamicTestDataItem> vars
        {
            get { return items; }
        }

        //var comments have structure like:
        // #define: <varname> = <value>
        // #protect : varname 
        public void ProcessComment(string cmt_text)
        {
            // Text of nine characters or fewer is ignored. The prefix is matched
            // case-insensitively, but the variable name keeps its case.
            if (cmt_text.Length > 9)
            {
                if (cmt_text.ToLower().Substring(0, 9) == "#define: ")
                {
                    // Example: "#define: a = b = c" splits into "a ", " b " and " c". The loop
                    // rejoins the tail as " b = c", which is stored trimmed as "b = c". A define
                    // whose first right-hand piece is blank, such as "#define: a = =x", is
                    // dropped.
                    string[] parts = cmt_text.Substring(9).Split(new Char[] { '=' });
                    if (parts.Count() > 1 && parts[0].Trim() != "" && parts[1].Trim() != "")
                    {
                        //whats to the right of the "define" might not equate to one value if its a list, so concatonate and we parse later
                        string value = "";
                        for (int i = 1; i < parts.Count(); i++)
                        {
                            value += (i > 1 ? "=" : "") + parts[i];
                        }
                        update(parts[0].Trim(), value.Trim());
                    }
                }
            }
            if (cmt_text.Length > 9)
            {
                // The prefix needs a colon right after the word and then one space, as in
                // "#protect: name". The rest of the line, trimmed, is the name.
                if (cmt_text.ToLower().Substring(0, 10) == "#protect: ")
                {
                    protect(cmt_text.Substring(10).Trim());
                }
            }
        }
        public string GetDataList()
        {
            if (items.Count < 1) { return "No variables declared."; }
            string displaytext = "";
            // Lines end with a carriage return only. Names and values are padded to 40 columns but
            // never cut, so longer ones make their row wider than the 110-dash rulers.
            displaytext += items.Count.ToString() + " variables declared.\r\r" +
                        "------ Begin Variable List ------\r" +
                        "".PadLeft(110, '-') + "\r";
            foreach (DynamicTestDataItem item in items)
            {
                if (item.value != null) { displaytext += "| " + item.var.PadRight(40) + " | " + item.value.PadRight(40) + " | "; }
                else { displaytext += "| " + item.var.PadRight(40) + " | " + ("#Null#").PadRight(40) + " | "; }
                string protection = item.protect ? "Protected" : "";
                displaytext += protection.PadRight(20) + " |\r";
            }
            displaytext += "".PadLeft(110, '-') + "\r------ End Variable List ------\r\r";
            return displaytext;
        }
        /// <summary>
        /// A new name is appended. A known name has only its value overwritten and keeps its
        /// protect flag. A null value is stored as the text "#null#", so getValue never returns
        /// null for a name set here.
        /// </summary>
        public void update(string var, string value)
        {
            int index = findIndexOf(var);
            if (value == null) { value = "#null#"; }
            if (index == -1)
            {
                items.Add(new DynamicTestDataItem() { var = var, value = value });
            }
            else
            {
                items[index].value = value;
            }
        }

        public void protect(string var)
        {
            // Null or empty names are ignored. An unknown name gets a placeholder entry with an
            // empty value, so a later define on that name keeps the protected flag.
            if (var == null | var == "") { return; }
            int index = findIndexOf(var);
            if (index == -1)
            {
                items.Add(new DynamicTestDataItem() { var = var, value = "", protect = true });
            }
            else
            {
                items[index].protect = true;
            }
        }

        /// <summary>
        /// Linear scan using ordinal, case-sensitive equality; returns the first match, or -1 when
        /// there is none.
        /// </summary>
        private int findIndexOf(string var)
        {
            for (int i = 0; i < items.Count; i++)
            {
                if (var == items[i].var) { return i; }
            }
            return -1;
        }

        /// <summary>
        /// Null means the name is unknown; a known name can still hold an empty value.
        /// </summary>
        public string getValue(string var)
        {
            int index = findIndexOf(var);
            if (index == -1)
            {
                return null;
            }
            else
            {
                return items[index].value;
            }
        }

        public bool exists(string var)
        {
            if (findIndexOf(var) == -1)
            {
                return false;
            }
            return true;
        }

        public int varCount
        {
            get
            {
                return items.Count;
            }
        }

        public string RefactorStep(String step, string scriptpath, string drivername)
        {
            //special workaround for custom gherkin statements so variables work as numerics without single quotes, convert to temp blocks {, } to replace more easily 
            if (CustomGherkinStatements.IsSupportedStatement(step))
            {
                // Swapping the brace for a marker hides a placeholder that follows "to " or
                // "convert " from the loop below. In "set a to {x}" the text "{x}" survives
                // untouched and gets its brace back afterwards.
                step = step.Replace("to {", "to ¬#@#¬");
                step = step.Replace("convert {", "convert ¬#@#¬");
            }

            // Items are applied in list order to the growing text. A value that itself contains
            // "{b}" is expanded if item b comes later in the list, but not if b comes earlier.
            foreach (DynamicTestDataItem item in items)
            {
                step = step.Replace("{" + item.var + "}", item.value);
            }
            step = step.Replace("to ¬#@#¬", "to {");
            step = step.Replace("convert ¬#@#¬", "convert {");

            //special variables that cannot be edited
            step = step.Replace("%scriptpath%", scriptpath);
            // Folder tokens are resolved on every call from the current user's environment. The
            // download-folder and IP lookups also run on every call, even when the step contains
            // neither token.
            step = step.Replace("%docpath%", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            step = step.Replace("%appdatapath%", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
            step = step.Replace("%desktoppath%", Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            step = step.Replace("%downloadpath%", getDownloadFolderPath());
            step = step.Replace("%docpath%", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            step = step.Replace("%username%", Environment.UserName);
            step = step.Replace("%computer%", Environment.MachineName);
            step = step.Replace("%seleniumdriver%", drivername);
            step = step.Replace("%ipaddress%", GetLocalIPAddressIPV4());

            return step;
        }

        /// <summary>
        /// Get IP Address for the Local Machine
        /// </summary>
        /// <returns></returns>
        public string GetLocalIPAddressIPV4()
        {
            try
            {
                // Returns the first IPv4 address in the resolved host entry. No IPv4 address, or
                // any lookup failure, gives "?.?.?.?".
                var host = Dns.GetHostEntry(Dns.GetHostName());
                foreach (var ip in host.AddressList)
                {
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                    {
                        return ip.ToString();
                    }
                }
                return "?.?.?.?";
            }
            catch (Exception)
            {

                return "?.?.?.?";
            }
        }

        /// <summary>
        /// This method returns the download folder path in older or newer version of Windows Systems
        /// </summary>
        /// <returns></returns>
        private string getDownloadFolderPath()
        {
            try
            {
                // If the key is missing, GetValue returns null and Convert.ToString turns it into
                // an empty string; a missing value yields the empty default. Only an exception
                // falls back to the documents folder.
                return Convert.ToString(Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders", "{374DE290-123F-4565-9164-39C4925E467B}", string.Empty));
            }
            catch (Exception)
            {

                return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
        }
        
        
        public bool EvalsAsTrue(string statement)
        {
            // Script path and driver name are passed empty, so those tokens become blank in a
            // condition.
            statement = RefactorStep(statement, "", "");

            var loDataTable = new System.Data.DataTable();
            try
            {
                // Example: with n = 5, "{n} > 3" becomes "5 > 3". Compute returns true, which
                // converts to 1, so the result is true. A result that fails the integer conversion
                // is retried as a boolean; any other failure, including a syntax error, returns
                // false.
                return (Convert.ToInt32(loDataTable.Compute(statement, "")) > 0);
            }
            catch (Exception)
            {
                // may be bool, try non-numeric test
                try
                {
                    return Convert.ToBoolean(loDataTable.Compute(statement, ""));
                }
                catch (Exception) { return false; }
            }
        }
        

        public void CoptyTo(DynamicTestData dtdDest)
        {
            // Empties the destination first, then adds a new item for each source entry with only
            // name and value set. Later edits to one instance's items do not reach the other.
            dtdDest.items.Clear();
            foreach (DynamicTestDataItem itmSrc in items)
            {
                var newDTDI = new DynamicTestDataItem();
                newDTDI.var = itmSrc.var;
                newDTDI.value = itmSrc.value;
                dtdDest.items.Add(newDTDI);
            }
        }

        public void UpdateWith(DynamicTestData dtdSource)
        {
            // Merges by name through update. Matching names take the source value, new names are
            // appended, and this instance's protect flags are left as they are.
            foreach (DynamicTestDataItem itmSrc in dtdSource.items)
            {
                update(itmSrc.var, itmSrc.value);
            }
        }
    }
}
