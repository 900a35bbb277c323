/*
 * Manages a project rooted at a folder. Its settings persist as JSON in .pickle.prjx, its kind is
 * inferred from composer.json, and its folders, recognised files and test plans are shown in a
 * tree view. pickleProject walks the folder breadth-first and stores a pickleProjectItem in each
 * node's TagObject. Test plans use marker paths starting with "$" instead of real paths. The Test
 * Plans node is kept in a field so later refreshes can reach it. pickleProjectCreator writes a new
 * project folder from embedded templates and records the files it created in OpenFiles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using System.IO;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using pickle.core;

namespace pickle
{
    public class pickleProject
    {
        /// <summary>
        /// Set on every root refresh; RefreshTestPlanNodes reads it, so ReBuildTreeview must run
        /// first.
        /// </summary>
        TreeNodeAdv testPlanNode;
        public TreeNodeAdv getTestPlanNode()
        {
            return testPlanNode;
        }
        /// <summary>
        /// Clears every flag, then sets them from composer.json. An empty or missing folder leaves
        /// all flags false, isPickleOnly included. A folder without composer.json is pickle-only,
        /// and an unreadable composer.json leaves all flags false.
        /// </summary>
        public void DetectProjectType()
        {
            isPickleOnly = false;
            isBehat = false;
            isSeWinium = false;
            isSelenium = false;
            isMink = false;
            if (fullPath == "" || !Directory.Exists(fullPath)) return;
            if (!File.Exists(fullPath + "\\composer.json"))
            {
                isPickleOnly = true;
                return;
            }
            string cjson = "";
            try
            {
                cjson = File.ReadAllText(fullPath + "\\composer.json");
            }
            catch (Exception ex)
            {
                return;
            }
            // Lowercasing lets the quoted package names match in any case; a file listing
            // "behat/behat" and "behat/mink-extension" sets isBehat and isMink.
            cjson = cjson.ToLower();                
            isBehat = cjson.Contains("\"behat/behat\"");
            isMink = cjson.Contains("\"behat/mink-extension\"");
            isSelenium = cjson.Contains("\"behat/mink-selenium2-driver\"");
            isSeWinium = cjson.Contains("\"thinkingengine/behat\"");

            // Only behat/behat decides pickle-only, so isMink, isSelenium or isSeWinium can be
            // true while isPickleOnly is also true.
            isPickleOnly = !isBehat;
            
        }
        public bool isBehat = false;
        public bool isSeWinium = false;
        public bool isSelenium = false;
        public bool isMink = false;
        public int paneSize = 255;
        public string fullPath = "";
        public string name = "";
        public bool autoUpdateFolderStructure = true;
        /// <summary>
        /// Full file paths saved with the project; pickleProjectCreator fills it with the files a
        /// template creates.
        /// </summary>
        public List<string> OpenFiles = new List<string>();
        public testPlans TestPlans = new testPlans();
        public bool isPickleOnly = true;
        /// <summary>
        /// Keeps one backup. Any old .bak is deleted, and the current file is copied to .bak and
        /// removed; errors in these steps are ignored. Then the whole object is serialized with
        /// Json.NET, which writes public fields such as the flags and fullPath but not the private
        /// testPlanNode. Returns false only when serializing or the final write throws.
        /// </summary>
        public bool Save()
        {
            string path = fullPath + "\\.pickle.prjx";
            if (File.Exists(path + ".bak"))
            {
                try
                {
                    File.Delete(path + ".bak");
                }
                catch (Exception)
                {
                    //suppress
                }
            }
            if (File.Exists(path))
            {
                try
                {
                    File.Copy(path, path + ".bak");
                    File.Delete(path);
                }
                catch (Exception)
                {
                    //suppress
                }
            }
            try {

                var json = JsonConvert.SerializeObject(this);                                       
                File.WriteAllText(path, json);
                return true;
            }
            catch (Exception ex)
            {


            }
            return false;
        }
        /// <summary>
        /// Reads .pickle.prjx from fullPath but copies only name, autoUpdateFolderStructure,
        /// OpenFiles, paneSize and TestPlans. fullPath stays as set on this instance, and the flags
        /// stored in the file are replaced by a fresh DetectProjectType. A missing or unparseable
        /// file returns false.
        /// </summary>
        public bool Load()
        {
            string path = fullPath + "\\.pickle.prjx";
            if (File.Exists(path))
            {
                try
                {
                    pickleProject replace = JsonConvert.DeserializeObject<pickleProject>(File.ReadAllText(path));
                    this.name = replace.name;
                    this.autoUpdateFolderStructure = replace.autoUpdateFolderStructure;
                    this.OpenFiles = replace.OpenFiles;
                    this.paneSize = replace.paneSize;                    
                    this.TestPlans = replace.TestPlans;
                    this.DetectProjectType();
                    return true;
                }
                catch (Exception ex)
                {
                    //suppress
                }
            }
            return false;
        }
        /// <summary>
        /// Used by Json.NET when Load deserializes; fullPath stays empty.
        /// </summary>
        public pickleProject()
        {

        }
        /// <summary>
        /// Stores the absolute form, so a relative path is resolved against the current directory
        /// at construction time.
        /// </summary>
        public pickleProject(string path)
        {
            fullPath = Path.GetFullPath(path);
        }
        /// <summary>
        /// Replaces all nodes with one root node for fullPath and fills it with a refresh that
        /// shows the busy form. An empty name is replaced by the folder name and kept, which labels
        /// projects whose saved name is blank.
        /// </summary>
        public void ReBuildTreeview(TreeViewAdv tv, Form parent)
        {
            TreeNodeAdv proj = new TreeNodeAdv();
            proj.Text = name;
            if (name == "")
            {
                proj.Text = getDirName(this.fullPath);
                name = proj.Text;
            }
            pickleProjectItem pji = new pickleProjectItem(this.fullPath, NodeType.root);
            proj.TagObject = pji;
            proj.ExpandImageIndex = proj.CollapseImageIndex = proj.OpenImgIndex = proj.NoChildrenImgIndex = proj.ClosedImgIndex = pji.getTreeIcon();
            
            tv.Nodes.Clear();
            tv.Nodes.Add(proj);
            RefreshTreeviewNode(proj, parent,false);
        }
        /// <summary>
        /// Needs testPlanNode from an earlier root refresh. That node's type is testPlans, so
        /// RefreshTreeviewNode moves up to its parent, the root, and rebuilds the whole tree,
        /// folders included, without the busy form.
        /// </summary>
        public void RefreshTestPlanNodes(Form parent)

        {
            RefreshTreeviewNode(this.testPlanNode, parent,true);
        }
        /// <summary>
        /// Rebuilds the children of tn breadth-first, using folders as a queue. Each entry taken
        /// from the front adds its subfolders, which are queued for later, and then its recognised
        /// files. The busy form is shown and updated only when silent is false, and its errors are
        /// ignored.
        /// </summary>
        public void RefreshTreeviewNode(TreeNodeAdv tn, Form parent,bool silent)
        {
            frmBusy fb = null;
            try
            {
                fb = new frmBusy();
                if (!silent)
                {
                    fb.SetStatus("Updating Project...", "Searching folders.");
                    fb.Show(parent);
                }
            }
            catch (Exception ex)
            {
                //ignore
            }
            pickleProjectItem pji = (pickleProjectItem)tn.TagObject;
            // For a file node the parent is its folder or the root. For a test plan node it is the
            // Test Plans node, whose marker path makes the loop below only call RefreshTestPlans.
            if (!(pji.type == NodeType.folder || pji.type == NodeType.root))
            {
                tn = tn.Parent;
                pji = (pickleProjectItem)tn.TagObject;
            }
            tn.Nodes.Clear();            
            
            List<searchNode> folders = new List<searchNode>();
            folders.Add(new searchNode { path = pji.fullPath, node = tn });
            // Only the root gets the Test Plans node, added before any folder so it stays first;
            // its marker is queued so the loop fills it from TestPlans, not from the disk.
            if (pji.type == NodeType.root)
            {
                TreeNodeAdv plan = new TreeNodeAdv();
                plan.Text = "Test Plans";
                pickleProjectItem planpji = new pickleProjectItem("$testPlans$", NodeType.testPlans);
                plan.TagObject = planpji;
                plan.ExpandImageIndex = plan.CollapseImageIndex = plan.OpenImgIndex = plan.NoChildrenImgIndex = plan.ClosedImgIndex = planpji.getTreeIcon();
                tn.Nodes.Add(plan);
                testPlanNode = plan;
                folders.Add(new searchNode { path = planpji.fullPath, node = plan });
            }
            
            
            while (folders.Count > 0)
            {
                // The marker is not a folder path, so it is handled before any directory listing.
                if (folders[0].path == "$testPlans$")
                {
                    RefreshTestPlans(folders[0].node);
                    folders.RemoveAt(0);
                    continue;
                }
                string path = folders[0].path;
                TreeNodeAdv node = folders[0].node;
                folders.RemoveAt(0);
                
                // If listing a folder throws, for example on access denied, nodes already added
                // for it stay and the rest of the queue still runs.
                try
                {
                    string[] dirs = Directory.GetDirectories(path);
                    for (int i = 0; i < dirs.Length; i++)
                    {
                        string dir = dirs[i];
                        // .git folders and everything beneath them are left out.
                        if (getDirName(dir) == ".git") continue;
                        TreeNodeAdv subNode = new TreeNodeAdv();
                        subNode.Text = getDirName(dir);
                        try
                        {
                            if (!silent){
                                fb.SetStatus("Updating Project...", "Adding folder '" + subNode.Text + "'.");
                            }
                        }
                        catch (Exception ex)
                        {
                            //ignore
                        }
                        pickleProjectItem proj = new pickleProjectItem(dir, NodeType.folder);
                        subNode.TagObject = proj;
                        subNode.ExpandImageIndex = subNode.CollapseImageIndex = subNode.OpenImgIndex = subNode.NoChildrenImgIndex = subNode.ClosedImgIndex = proj.getTreeIcon();
                        node.Nodes.Add(subNode);
                        folders.Add(new searchNode { path = dir, node = subNode });

                    }
                    
                    string[] filesList = System.IO.Directory.GetFiles(path, "*.*");
                    for (int i = 0; i < filesList.Length; i++)
                    {
                        string file = filesList[i];
                        TreeNodeAdv subNode = new TreeNodeAdv();
                        subNode.Text = Path.GetFileName(file);
                        pickleProjectItem proj = new pickleProjectItem(file);
                        // Files whose extension updateType doesn't recognise stay out of the tree.
                        if (proj.type != NodeType.unknown)
                        {
                            subNode.TagObject = proj;
                            subNode.ExpandImageIndex = subNode.CollapseImageIndex = subNode.NoChildrenImgIndex = subNode.ClosedImgIndex = proj.getTreeIcon();
                            node.Nodes.Add(subNode);
                        }
                    }
                }
                catch(Exception ex)
                {
                    //suppress errors
                }
            }
            try
            {
                if (!silent)
                {
                    fb.Close();
                }
            }
            catch (Exception ex)
            {
                //ignore
            }
        }

        /// <summary>
        /// Rebuilds the plan list under the Test Plans node. Each plan's path encodes its ID as
        /// $testplan|ID$ for GetTestPlanFromProjectPath. An empty list shows a single &lt;None&gt;
        /// node with path $None$, which that lookup rejects.
        /// </summary>
        private void RefreshTestPlans(TreeNodeAdv node)
        {
            node.Nodes.Clear();
            if (TestPlans.Count == 0)
            {
                TreeNodeAdv subNode = new TreeNodeAdv();
                subNode.Text = "<None>";
                pickleProjectItem proj = new pickleProjectItem("$None$", NodeType.testPlan);
                if (proj.type != NodeType.unknown)
                {
                    subNode.TagObject = proj;
                    subNode.ExpandImageIndex = subNode.CollapseImageIndex = subNode.NoChildrenImgIndex = subNode.ClosedImgIndex = proj.getTreeIcon();
                    node.Nodes.Add(subNode);
                }
            }
            else
            {
                foreach (testPlan tp in TestPlans)
                {
                    TreeNodeAdv subNode = new TreeNodeAdv();
                    subNode.Text = tp.Name;
                    pickleProjectItem proj = new pickleProjectItem("$testplan|" + tp.ID + "$", NodeType.testPlan);
                    if (proj.type != NodeType.unknown)
                    {
                        subNode.TagObject = proj;
                        subNode.ExpandImageIndex = subNode.CollapseImageIndex = subNode.NoChildrenImgIndex = subNode.ClosedImgIndex = proj.getTreeIcon();
                        node.Nodes.Add(subNode);
                    }

                }
            }
        }
        /// <summary>
        /// Reverses the encoding from RefreshTestPlans: $testplan|42$ becomes 42. Nodes of other
        /// types, and &lt;None&gt;, give null before any lookup.
        /// </summary>
        public testPlan GetTestPlanFromProjectPath(pickleProjectItem pji)
        {
            if (pji.type != NodeType.testPlan) return null;
            if (!pji.fullPath.StartsWith("$testplan|")) return null;
            string id = pji.fullPath.Replace("$testplan|","");
            id = id.Replace("$", "");
            return this.TestPlans.findPlanByID(id);
        }
        /// <summary>
        /// Returns the last path segment, or the one before it when the path ends in a separator.
        /// For example, C:\a\b\ gives b. An empty path gives [Unspecified].
        /// </summary>
        private string getDirName(string dir)
        {

            string[] parts = dir.Split('\\', '/');
            if (dir == "") return "[Unspecified]";
            string name = parts[parts.Count() - 1];
            if (name == "")
            {
                name = parts[parts.Count() - 2];
            }
            return name;

        }
    }
    /// <summary>
    /// One queue entry: the folder path or marker to scan, and the node that receives its children.
    /// </summary>
    public class searchNode
    {
        public string path;
        public TreeNodeAdv node;
    }
    /// <summary>
    /// Payload kept in each tree node's TagObject: a path plus a NodeType, which chooses the icon;
    /// for test plans the path carries the plan ID.
    /// </summary>
    public class pickleProjectItem
    {
        public string fullPath;
        public NodeType type = NodeType.unknown;
        /// <summary>
        /// Appends ';' to the lowercased extension and searches each ';'-separated list, so .js
        /// matches ".js;" but not ".json;". A file with no extension gives ";", which every list
        /// contains; as each check runs in turn and the last wins, it becomes other.
        /// </summary>
        public void updateType()
        {
            type = NodeType.unknown;//reset default
            string test = System.IO.Path.GetExtension(fullPath).ToLower() + ";";
            if (".feature;.cumber;".IndexOf(test) > -1)
            {
                type = NodeType.gherkin;
            }
            if (".php;".IndexOf(test) > -1)
            {
                type = NodeType.php;
            }
            if (".html;.htm;".IndexOf(test) > -1)
            {
                type = NodeType.hmtl;
            }
            if (".json;".IndexOf(test) > -1)
            {
                type = NodeType.json;
            }
            if (".yml;".IndexOf(test) > -1)
            {
                type = NodeType.yml;
            }
            if (".js;".IndexOf(test) > -1)
            {
                type = NodeType.javascript;
            }
            if (".txt;.log;.ini;.xml;".IndexOf(test) > -1)
            {
                type = NodeType.other;
            }

        }
        public pickleProjectItem()
        {

        }
        /// <summary>
        /// Resolves the path to an absolute one and infers the type from its extension.
        /// </summary>
        public pickleProjectItem(string path)
        {
            fullPath = System.IO.Path.GetFullPath(path);
            updateType();
        }
        /// <summary>
        /// Paths starting with $ are markers such as $testPlans$ and are kept verbatim, since
        /// GetFullPath would turn them into a path under the current directory. The type is taken
        /// as given, not inferred.
        /// </summary>
        public pickleProjectItem(string path,NodeType nType)
        {
            if (!path.StartsWith("$"))
            {
                fullPath = System.IO.Path.GetFullPath(path);
            }
            else
            {
                fullPath = path;
            }
            type = nType;
        }
        /// <summary>
        /// Maps the type to a tree icon index; a type not listed here, such as other, gets 6.
        /// </summary>
        public int getTreeIcon()
        {
            int rtnVal = 6;
            if (type == NodeType.gherkin) rtnVal = 1;
            if (type == NodeType.php) rtnVal = 2;
            if (type == NodeType.hmtl) rtnVal = 3;
            if (type == NodeType.json) rtnVal = 4;
            if (type == NodeType.yml) rtnVal = 5;
            if (type == NodeType.folder) rtnVal = 0;
            if (type == NodeType.root) rtnVal = 7;
            if (type == NodeType.unknown) rtnVal = 8;
            if (type == NodeType.testPlans) rtnVal = 9;
            if (type == NodeType.testPlan) rtnVal = 10;
            if (type == NodeType.javascript) rtnVal = 11;
            return rtnVal; 

        }
    }
    /// <summary>
    /// Builds a new project on disk. Each template method saves the project file first, then
    /// creates folders and files. It stops with false at the first failure and leaves anything
    /// already written. A final Save records OpenFiles.
    /// </summary>
    public class pickleProjectCreator
    {
        private pickleProject project;
        /// <summary>
        /// Saving here means .pickle.prjx exists even if a later step fails.
        /// </summary>
        private void CreateProjectBasics(string path, string name)
        {
            project = new pickleProject(path);
            project.name = name;
            project.Save();
        }
        /// <summary>
        /// An existing folder counts as success.
        /// </summary>
        private bool CreateFolder(string path)
        {
            if (System.IO.Directory.Exists(path))
            {
                return true;
            }
            try
            {
                System.IO.Directory.CreateDirectory(path);
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Replaces any existing file at path.
        /// </summary>
        private bool CreateFile(string path, string file)
        {
            try
            {
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
                File.WriteAllText(path, file);
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Reads the embedded resource named pickle.projTemplates. followed by template; a read
        /// error gives an empty string.
        /// </summary>
        private string ReadTemplate(string template)
        {
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
            string resName = "pickle.projTemplates." + template;
            string contents = "";
            using (Stream stream = assembly.GetManifestResourceStream(resName))
            using (StreamReader reader = new StreamReader(stream))
            {
                try
                {
                    contents = reader.ReadToEnd();
                }
                catch
                {
                    return "";
                }
            }
            return contents;
        }
        /// <summary>
        /// Names the project after the last path segment. With a trailing separator that name is
        /// empty, and ReBuildTreeview later substitutes the folder name.
        /// </summary>
        public bool AddOnly(string path)
        {
            CreateProjectBasics(path, Path.GetFileName(path));
            return true;
        }
        public bool PickleBasic(string path)
        {
            CreateProjectBasics(path, "Basic Pickle Project");
            if (!CreateFolder(path + "\\features")) return false;

            string file = ReadTemplate("pickleFeature.txt");


            if (!CreateFile(path + "\\features\\example.feature", file)) return false;
            // Saves again so the new feature file is stored in OpenFiles.
            project.OpenFiles.Add(path + "\\features\\example.feature");
            project.Save();
            return true;
        }
        public bool BehatBasic(string path)
        {
            CreateProjectBasics(path, "Basic Behat Project");
            if (!CreateFolder(path + "\\features")) return false;
            if (!CreateFolder(path + "\\features\\bootstrap")) return false;

            string file = ReadTemplate("pickleFeature.txt");


            if (!CreateFile(path + "\\features\\example.feature", file)) return false;
            file = ReadTemplate("behatBasic.yml");
            if (!CreateFile(path + "\\behat.yml", file)) return false;
            file = ReadTemplate("behatBasic.php");
            if (!CreateFile(path + "\\features\\bootstrap\\FeatureContext.php", file)) return false;
            file = ReadTemplate("composer_behat.json");
            // Removes the %template% placeholder from the composer template before writing it.
            file = file.Replace("%template%", "");
            if (!CreateFile(path + "\\composer.json", file)) return false;
            project.OpenFiles.Add(path + "\\features\\example.feature");
            project.OpenFiles.Add(path + "\\features\\bootstrap\\FeatureContext.php");
            project.OpenFiles.Add(path + "\\composer.json");
            project.Save();
            return true;
        }
        public bool BehatSelenium(string path)
        {
            return true;
        }
        public bool MinkBasic(string path)
        {
            // Same layout as BehatBasic but built from the mink templates, and behat.yml is also
            // listed in OpenFiles.
            CreateProjectBasics(path, "Basic Mink Project");
            if (!CreateFolder(path + "\\features")) return false;
            if (!CreateFolder(path + "\\features\\bootstrap")) return false;

            string file = ReadTemplate("minkFeature.txt");


            if (!CreateFile(path + "\\features\\example.feature", file)) return false;
            file = ReadTemplate("minkBasic.yml");
            if (!CreateFile(path + "\\behat.yml", file)) return false;
            file = ReadTemplate("minkBasic.php");
            if (!CreateFile(path + "\\features\\bootstrap\\FeatureContext.php", file)) return false;
            file = ReadTemplate("composer_mink.json");
            // Same placeholder removal as in BehatBasic.
            file = file.Replace("%template%", "");
            if (!CreateFile(path + "\\composer.json", file)) return false;
            project.OpenFiles.Add(path + "\\features\\example.feature");
            project.OpenFiles.Add(path + "\\features\\bootstrap\\FeatureContext.php");
            project.OpenFiles.Add(path + "\\composer.json");
            project.OpenFiles.Add(path + "\\behat.yml");
            project.Save();
            return true;
        }
        public bool SewiniumBasic(string path)
        {
            CreateProjectBasics(path, "Basic seWinium Project");
            if (!CreateFolder(path + "\\features")) return false;
            if (!CreateFolder(path + "\\features\\bootstrap")) return false;

            string file = ReadTemplate("sewiniumFeature.txt");


            if (!CreateFile(path + "\\features\\example.feature", file)) return false;
            file = ReadTemplate("sewiniumBasic.yml");
            if (!CreateFile(path + "\\behat.yml", file)) return false;
            file = ReadTemplate("sewiniumBasic.php");
            if (!CreateFile(path + "\\features\\bootstrap\\FeatureContext.php", file)) return false;
            file = ReadTemplate("composer_sewinium.json");
            file = file.Replace("%template%", "");
            if (!CreateFile(path + "\\composer.json", file)) return false;
            // Unlike the other templates, this also writes sewinium.json at the project root and
            // lists it in OpenFiles.
            file = ReadTemplate("sewinium.json");
            if (!CreateFile(path + "\\sewinium.json", file)) return false;
            project.OpenFiles.Add(path + "\\features\\example.feature");
            project.OpenFiles.Add(path + "\\features\\bootstrap\\FeatureContext.php");
            project.OpenFiles.Add(path + "\\composer.json");
            project.OpenFiles.Add(path + "\\behat.yml");
            project.OpenFiles.Add(path + "\\sewinium.json");
            project.Save();
            return true;
        }
    }
    
}
