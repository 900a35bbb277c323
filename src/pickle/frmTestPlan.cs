using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using pickle.automation;
using pickle.core;

namespace pickle
{
    /// <summary>
    /// An MDI child that edits one of the project's test plans. It works on a copy of the plan, so
    /// edits reach the project only through SaveChanges, and LoadPlan drops them.
    /// </summary>
    public partial class frmTestPlan : Form
    {
        /// <summary>
        /// The plan's pseudo path in the project, "$testplan|" + ID + "$".
        /// </summary>
        public string testPlanID = "";

        private testPlan plan = new testPlan();

        /// <summary>
        /// Set while the script's values are copied into the fields, so their change handlers
        /// don't write them back.
        /// </summary>
        private bool loading = false;

        private List<string> printLines = new List<string>();
        private int printLine = 0;

        public frmTestPlan()
        {
            InitializeComponent();
            cboType.Items.AddRange(Array.ConvertAll((testPlanScriptType[])Enum.GetValues(typeof(testPlanScriptType)), t => (object)t));
            cboRule.Items.AddRange(Array.ConvertAll((testPlanScriptRules[])Enum.GetValues(typeof(testPlanScriptRules)), r => (object)r));
            cboBrowser.Items.AddRange(Array.ConvertAll((SeleniumTarget[])Enum.GetValues(typeof(SeleniumTarget)), b => (object)b));
        }

        private frmPickle main
        {
            get { return (frmPickle)this.MdiParent; }
        }

        private testPlanScript selectedScript
        {
            get { return (tvScripts.SelectedNode == null) ? null : (testPlanScript)tvScripts.SelectedNode.Tag; }
        }

        private testPlan projectPlan()
        {
            return main.project.GetTestPlanFromProjectPath(new pickleProjectItem(testPlanID, NodeType.testPlan));
        }

        public void LoadPlan()
        {
            plan = new testPlan();
            projectPlan().copyPlan(plan);
            this.Text = plan.Name;
            ShowScripts(null);
        }

        /// <summary>
        /// The name is taken from the project, as the plan may have been renamed in the project
        /// tree while this window was open.
        /// </summary>
        public void SaveChanges()
        {
            testPlan saved = projectPlan();
            plan.Name = saved.Name;
            plan.copyPlan(saved);
            main.project.Save();
            this.Text = plan.Name;
        }

        /// <summary>
        /// Shows the scripts as a tree under their parents, and selects the given one.
        /// </summary>
        private void ShowScripts(testPlanScript select)
        {
            tvScripts.BeginUpdate();
            tvScripts.Nodes.Clear();
            foreach (testPlanScript script in plan.Scripts)
            {
                if (script.parent == "Root")
                {
                    AddScriptNode(tvScripts.Nodes, script, select);
                }
            }
            tvScripts.ExpandAll();
            tvScripts.EndUpdate();
            ShowScript();
        }

        private void AddScriptNode(TreeNodeCollection nodes, testPlanScript script, testPlanScript select)
        {
            TreeNode node = nodes.Add(ScriptText(script));
            node.Tag = script;
            node.ForeColor = script.isError() ? Color.Red : (script.CompileStatus == testPlanScriptCompileStatus.Warning ? Color.DarkOrange : SystemColors.WindowText);
            if (script == select)
            {
                tvScripts.SelectedNode = node;
            }
            foreach (testPlanScript child in plan.GetChildren(script))
            {
                AddScriptNode(node.Nodes, child, select);
            }
        }

        private string ScriptText(testPlanScript script)
        {
            return script.Name + ((script.rule == testPlanScriptRules.None) ? "" : " [" + script.rule.ToString() + "]");
        }

        private void ShowScript()
        {
            testPlanScript script = selectedScript;
            loading = true;
            pnlScript.Enabled = (script != null);
            cmdDelete.Enabled = (script != null);
            txtName.Text = (script == null) ? "" : script.Name;
            txtFile.Text = (script == null) ? "" : script.projectRelativePath;
            cboType.SelectedItem = (script == null) ? null : script.type;
            cboRule.SelectedItem = (script == null) ? null : script.rule;
            txtCondition.Text = (script == null) ? "" : script.Condition;
            txtCMDParams.Text = (script == null) ? "" : script.CMDParams;
            cboBrowser.SelectedItem = (script == null) ? null : script.browser;
            txtDebug.Text = (script == null) ? "" : string.Join("\r\n", script.debug);
            loading = false;
        }

        private void tvScripts_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ShowScript();
        }

        private void scriptField_Changed(object sender, EventArgs e)
        {
            testPlanScript script = selectedScript;
            if (loading || script == null)
                return;
            script.Name = txtName.Text;
            script.type = (testPlanScriptType)cboType.SelectedItem;
            script.rule = (testPlanScriptRules)cboRule.SelectedItem;
            script.Condition = txtCondition.Text;
            script.CMDParams = txtCMDParams.Text;
            script.browser = (SeleniumTarget)cboBrowser.SelectedItem;
            tvScripts.SelectedNode.Text = ScriptText(script);
        }

        private void tvScripts_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop) || (main.ProjectDragFileName != null && main.ProjectDragFileType == NodeType.gherkin))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// A feature file dropped on a script runs after it; dropped elsewhere it runs after the
        /// root script, or becomes the root in an empty plan. Files from outside the project are
        /// ignored.
        /// </summary>
        private void tvScripts_DragDrop(object sender, DragEventArgs e)
        {
            string file = null;
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                file = main.MakePathProjectRelative(((string[])e.Data.GetData(DataFormats.FileDrop))[0]);
            else if (main.ProjectDragFileType == NodeType.gherkin)
                file = main.ProjectDragFileName;
            if (file == null)
                return;

            TreeNode target = tvScripts.GetNodeAt(tvScripts.PointToClient(new Point(e.X, e.Y)));
            testPlanScript parent = (target != null) ? (testPlanScript)target.Tag : plan.GetRootScript();
            testPlanScript script = new testPlanScript()
            {
                Name = Path.GetFileNameWithoutExtension(file.Replace("\\", "/")),
                projectRelativePath = file,
                type = testPlanScriptType.Pickle,
                parent = (parent != null) ? parent.ID : "Root"
            };
            plan.Scripts.Add(script);
            ShowScripts(script);
        }

        /// <summary>
        /// Removes the script with the scripts that run after it.
        /// </summary>
        private void cmdDelete_Click(object sender, EventArgs e)
        {
            plan.DeleteScript(false, selectedScript);
            ShowScripts(null);
        }

        /// <summary>
        /// Compiles every script afresh and shows each one's result. Returns true when errors were
        /// found.
        /// </summary>
        private bool CompilePlan()
        {
            bool errors = false;
            foreach (testPlanScript script in plan.Scripts)
            {
                script.ResetCompile();
                errors |= script.Compile(main.ProjectPath(), plan);
            }
            ShowScripts(selectedScript);
            return errors;
        }

        private void cmdCompile_Click(object sender, EventArgs e)
        {
            if (CompilePlan())
            {
                MessageBox.Show(this, "Errors Found.", "Compile Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// A report opens only when the run completes and some script ran.
        /// </summary>
        private void cmdRun_Click(object sender, EventArgs e)
        {
            if (CompilePlan())
            {
                if (MessageBox.Show(this, "Errors Found. Execute anyway?", "Compile Error", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return;
            }
            Form parent = this.MdiParent;
            if (excute.ExecuteWithoutConfig(parent, plan, config.DriverPath) == status.sucess && plan.GetScriptByExecutionOrder(0) != null)
            {
                frmResults r = new frmResults();
                r.testplan = plan;
                r.MdiParent = parent;
                r.GenerateReport();
                r.Show();
            }
        }

        /// <summary>
        /// Previews the plan as text: each script under the one it follows, with its settings.
        /// </summary>
        public void PrintPreview()
        {
            // The preview lays its pages out for a printer, so it can't open without one.
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                MessageBox.Show(this, "No printers are installed.", "Print Preview", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            printLines.Clear();
            printLines.Add(plan.Name);
            printLines.Add("");
            foreach (TreeNode node in tvScripts.Nodes)
            {
                AddPrintLines(node, 0);
            }
            ppdPlan.ShowDialog(this);
        }

        private void AddPrintLines(TreeNode node, int depth)
        {
            testPlanScript script = (testPlanScript)node.Tag;
            string indent = new string(' ', depth * 4);
            printLines.Add(indent + script.Name + "  (" + script.projectRelativePath + ")");
            printLines.Add(indent + "    Type: " + script.type + ", Rule: " + script.rule + ", Browser: " + script.browser);
            if (script.Condition != "") printLines.Add(indent + "    Condition: " + script.Condition);
            if (script.CMDParams != "") printLines.Add(indent + "    Tags: " + script.CMDParams);
            foreach (TreeNode child in node.Nodes)
            {
                AddPrintLines(child, depth + 1);
            }
        }

        private void pdPlan_BeginPrint(object sender, PrintEventArgs e)
        {
            printLine = 0;
        }

        private void pdPlan_PrintPage(object sender, PrintPageEventArgs e)
        {
            float y = e.MarginBounds.Top;
            float height = this.Font.GetHeight(e.Graphics);
            while (printLine < printLines.Count && y + height <= e.MarginBounds.Bottom)
            {
                e.Graphics.DrawString(printLines[printLine], this.Font, Brushes.Black, e.MarginBounds.Left, y);
                y += height;
                printLine++;
            }
            e.HasMorePages = (printLine < printLines.Count);
        }
    }
}
