namespace pickle
{
    using ScintillaNET;
    using pickle.core.tools;
    partial class frmPickle
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void mnuEditCopyReportGIT_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null && typeof(frmResults) == this.ActiveMdiChild.GetType())
            {
                frmResults rep = (frmResults)ActiveMdiChild;
                System.Windows.Forms.Clipboard.Clear();
                System.Windows.Forms.Clipboard.SetText(rep.GetReport(frmResults.reportFormats.git));

            }
        }

        private void mnuEditCopyReportTFS_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null && typeof(frmResults) == this.ActiveMdiChild.GetType())
            {
                frmResults rep = (frmResults)ActiveMdiChild;
                System.Windows.Forms.Clipboard.Clear();
                System.Windows.Forms.Clipboard.SetText(rep.GetReport(frmResults.reportFormats.tfs));

            }
        }

        private void mnuEditCopyReportMDown_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null && typeof(frmResults) == this.ActiveMdiChild.GetType())
            {
                frmResults rep = (frmResults)ActiveMdiChild;
                System.Windows.Forms.Clipboard.Clear();
                System.Windows.Forms.Clipboard.SetText(rep.GetReport(frmResults.reportFormats.markdown));
            }
        }

        private void mnuEditCopyReportText_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null && typeof(frmResults) == this.ActiveMdiChild.GetType())
            {
                frmResults rep = (frmResults)ActiveMdiChild;
                System.Windows.Forms.Clipboard.Clear();
                System.Windows.Forms.Clipboard.SetText(rep.GetReport(frmResults.reportFormats.text));

            }
        }

        private void mnuEditCopyReportHTML_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null && typeof(frmResults) == this.ActiveMdiChild.GetType())
            {
                frmResults rep = (frmResults)ActiveMdiChild;
                System.Windows.Forms.Clipboard.Clear();
                int len = System.Text.Encoding.UTF8.GetByteCount(rep.ExportAsHTML());
                int start = 124;
                int end = start + len;

                var data = "Version: 0.9" + "\n" +
                "StartHTML: " + start.ToString("D15") + "\n" +
                "EndHTML: " + end.ToString("D15") + "\n" +
                "StartFragment: " + start.ToString("D15") + "\n" +
                "EndFragment: " + end.ToString("D15");

                System.Windows.Forms.Clipboard.SetData(System.Windows.Forms.DataFormats.Html, data + rep.GetReport(frmResults.reportFormats.html));
            }
        }

        private void mnuHelpEULA_Click(object sender, System.EventArgs e)
        {
            pickle.frmBrowse doc = new pickle.frmBrowse();
            doc.MdiParent = this;
            doc.Navigate("https://www.pickle-editor.example/products/pickle-editor/eula/", "EULA");
            doc.Show();
            this.updateWindowList();

        }

        private void OpenTestPlan(pickleProjectItem pjiNode)
        {

            if(pjiNode.fullPath == "$None$")
            {
                // this is the None item
                return;
            }

            try
            {
                foreach (System.Windows.Forms.Form frm in this.tabMDI.MdiChildren)
                {
                    if (typeof(frmTestPlan) == frm.GetType())
                    {
                        frmTestPlan frmChild = (frmTestPlan)frm;
                        if (frmChild.testPlanID == pjiNode.fullPath)
                        {
                            frmChild.Activate();
                            System.Windows.Forms.Application.DoEvents();
                            System.Windows.Forms.DialogResult response = System.Windows.Forms.MessageBox.Show(this, "The plan is already open.  Do you want to reload?", "Open plan", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            if (response == System.Windows.Forms.DialogResult.Yes)
                            {
                                frmChild.LoadPlan();
                                this.UpdateView();
                            }
                            return;
                        }
                    }
                }
                frmTestPlan frmDoc = new frmTestPlan();
                frmDoc.testPlanID = pjiNode.fullPath;
                frmDoc.MdiParent = this;
                frmDoc.Show();
                this.UpdateView();
                frmDoc.LoadPlan();
                this.updateWindowList();
            }
            catch (System.Exception x)
            {
                System.Windows.Forms.MessageBox.Show(this, "Failed to open plan.\r\n\r\n" + x.ToString(), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        
        private void ctxmenuPlansPaste_Click(object sender, System.EventArgs e)
        {

        }

        private void ctxmenuPlansRefresh_Click(object sender, System.EventArgs e)
        {
            this.project.RefreshTestPlanNodes(this);
            this.tvProject.SelectedNode = this.project.getTestPlanNode();
            this.project.getTestPlanNode().ExpandAll();
            this.UpdateProjectDisplay();
        }

        private void ctxmenuPlansNew_Click(object sender, System.EventArgs e)
        {
            this.project.TestPlans.createPlan("New Test Plan");
            this.project.Save();
            this.project.RefreshTestPlanNodes(this);
            this.tvProject.SelectedNode = this.project.getTestPlanNode();
            this.project.getTestPlanNode().ExpandAll();
            this.UpdateProjectDisplay();
        }

        private void ctxmnuTestPlanOpen_Click(object sender, System.EventArgs e)
        {
            OpenSelectedNode(false);
        }

        private void ctxmnuTestPlanRename_Click(object sender, System.EventArgs e)
        {

            if (this.tvProject.SelectedNodes.Count != 1)
            {
                // can only edit one node at a time
                return;
            }
            this.tvProject.BeginEdit(this.tvProject.SelectedNode);
        }

        private void ctxmnuTestPlanClone_Click(object sender, System.EventArgs e)
        {
            if (this.tvProject.SelectedNodes.Count != 1)
            {
                // can only edit one node at a time
                return;
            }
            
            pickleProjectItem pji = (pickleProjectItem)this.tvProject.SelectedNode.TagObject;
            if (pji.fullPath == "$None$")
            {
                return;
            }
            // try to clone the plan
            try
            {
                this.project.TestPlans.clonePlan(pji.fullPath.Replace("$testplan|","").Replace("$",""));
            }
            catch(System.Exception x)
            {
                System.Windows.Forms.MessageBox.Show(this, "Failed to clone plan.\r\n\r\n" + x.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

            this.project.Save();
            this.project.RefreshTestPlanNodes(this);
            this.tvProject.SelectedNode = this.project.getTestPlanNode();
            this.project.getTestPlanNode().ExpandAll();
            this.UpdateProjectDisplay();
        }

        private void ctxmnuTestPlanDelete_Click(object sender, System.EventArgs e)
        {
            if (this.tvProject.SelectedNodes.Count != 1)
            {
                // can only edit one node at a time
                return;
            }
            DeleteTestPlan((pickleProjectItem)this.tvProject.SelectedNode.TagObject);
        }

        private void DeleteTestPlan(pickleProjectItem pji)
        {
            if (pji.fullPath == "$None$")
            {
                return;
            }
            // try to delete the plan
            try
            {
                this.project.TestPlans.deletePlan(pji.fullPath.Replace("$testplan|", "").Replace("$", ""));
            }
            catch (System.Exception x)
            {
                System.Windows.Forms.MessageBox.Show(this, "Failed to delete plan.\r\n\r\n" + x.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            this.project.Save();
            this.project.RefreshTestPlanNodes(this);
            this.tvProject.SelectedNode = this.project.getTestPlanNode();
            this.project.getTestPlanNode().ExpandAll();
            this.UpdateProjectDisplay();
        }

        private void ctxmnuRootRename_Click(object sender, System.EventArgs e)
        {
        }


        /// <summary>
        /// Method to provide the project root path for any component that needs it.
        /// </summary>
        /// <returns>The projects full path</returns>
        public string ProjectPath()
        {
            if (this.project == null)
            {
                return (null);
            }
            return (this.project.fullPath);
        }

        /// <summary>
        /// Will convert a full path to a relative path if it exists within the current project
        /// </summary>
        public string MakePathProjectRelative(string path)
        {
            if (this.project == null)
            {
                return (null);
            }
            if (path.ToUpper().StartsWith(this.project.fullPath.ToUpper()) != true)
            {
                return (null);
            }
            else
            {
                string ret = path.Substring(this.project.fullPath.Length);
                if (ret.StartsWith("\\"))
                {
                    ret = ret.Substring(1);
                }
                return (ret);
            }
        }

        private void tvProject_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {

            pickleProjectItem pjiNode = (pickleProjectItem)this.tvProject.SelectedNode.TagObject;

            if (pjiNode.type == NodeType.gherkin)
            {
                this.ProjectDragFileName = MakePathProjectRelative(pjiNode.fullPath);
                this.ProjectDragFileType = pjiNode.type;
                this.tvProject.DoDragDrop(e.Item, System.Windows.Forms.DragDropEffects.All);
            }
        }

        private void mnuHelpGenError_Click(object sender, System.EventArgs e)
        {
            try
            {
                object boom = null;
                boom.ToString();
            }
            catch (System.Exception x)
            {
                frmError error = new frmError();
                error.setError(x);
                error.ShowDialog();
            }
        }

        private void MnuHelpNews_Click(object sender, System.EventArgs e)
        {
            pickle.frmBrowse doc = new pickle.frmBrowse();
            doc.MdiParent = this;
            doc.Navigate("https://www.pickle-editor.example/products/pickle-editor/pickle-test-suite-news/", "News");
            doc.Show();
            this.updateWindowList();
        }

        private void MnuHelpRelNotes_Click(object sender, System.EventArgs e)
        {
            pickle.frmBrowse doc = new pickle.frmBrowse();
            doc.MdiParent = this;
            doc.Navigate("https://www.pickle-editor.example/products/pickle-editor/pickle-ts-release-notes/", "Release Notes");
            doc.Show();
            this.updateWindowList();
        }

        private void MnuTestChromeDriver_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Utility to get chrome driver etc, or check current build is up to date.
        /// </summary>
        private void MnuToolsCheckSelenium_Click(object sender, System.EventArgs e)
        {
            pickle.automation.driverUtils.CheckSelenium(this, config.DriverPath);
        }

        private void MnuHelpGenError_Click_1(object sender, System.EventArgs e)
        {
            string boom = null;
            boom.Trim();
        }

        private void MnuHelpDiscord_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start("https://discord.gg/x6nZc6a", "Join Discord");
        }

        private void MnuDiscordOpen_Click(object sender, System.EventArgs e)
        {
            pickle.frmBrowse doc = new pickle.frmBrowse();
            doc.MdiParent = this;
            doc.Navigate("https://discordapp.com/channels/622685541946621962/622689895345029140", "Discord");
            doc.Show();
            this.updateWindowList();
        }

        private void JoinOurDiscordToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.MnuHelpDiscord_Click(sender, e);
        }

        private void mnuEditCopyReportJIRAClassic_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null && typeof(frmResults) == this.ActiveMdiChild.GetType())
            {
                frmResults rep = (frmResults)ActiveMdiChild;
                System.Windows.Forms.Clipboard.Clear();
                System.Windows.Forms.Clipboard.SetText(rep.ExportReportJiraClassic());
            }
        }

        private void mnuEditCopyReportJIRATable_Click(object sender, System.EventArgs e)
        {
            if (this.ActiveMdiChild != null && typeof(frmResults) == this.ActiveMdiChild.GetType())
            {
                frmResults rep = (frmResults)ActiveMdiChild;
                System.Windows.Forms.Clipboard.Clear();
                System.Windows.Forms.Clipboard.SetText(rep.ExportReportJiraClassicTables());
            }
        }
    }
}
