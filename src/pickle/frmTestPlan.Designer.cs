namespace pickle
{
    partial class frmTestPlan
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tsPlan = new System.Windows.Forms.ToolStrip();
            this.cmdCompile = new System.Windows.Forms.ToolStripButton();
            this.cmdRun = new System.Windows.Forms.ToolStripButton();
            this.cmdDelete = new System.Windows.Forms.ToolStripButton();
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.tvScripts = new System.Windows.Forms.TreeView();
            this.txtDebug = new System.Windows.Forms.TextBox();
            this.pnlScript = new System.Windows.Forms.Panel();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblFile = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.lblRule = new System.Windows.Forms.Label();
            this.cboRule = new System.Windows.Forms.ComboBox();
            this.lblCondition = new System.Windows.Forms.Label();
            this.txtCondition = new System.Windows.Forms.TextBox();
            this.lblCMDParams = new System.Windows.Forms.Label();
            this.txtCMDParams = new System.Windows.Forms.TextBox();
            this.lblBrowser = new System.Windows.Forms.Label();
            this.cboBrowser = new System.Windows.Forms.ComboBox();
            this.pdPlan = new System.Drawing.Printing.PrintDocument();
            this.ppdPlan = new System.Windows.Forms.PrintPreviewDialog();
            this.tsPlan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitMain)).BeginInit();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            this.pnlScript.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsPlan
            // 
            this.tsPlan.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsPlan.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdCompile,
            this.cmdRun,
            this.cmdDelete});
            this.tsPlan.Location = new System.Drawing.Point(0, 0);
            this.tsPlan.Name = "tsPlan";
            this.tsPlan.Size = new System.Drawing.Size(784, 25);
            this.tsPlan.TabIndex = 0;
            // 
            // cmdCompile
            // 
            this.cmdCompile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmdCompile.Name = "cmdCompile";
            this.cmdCompile.Size = new System.Drawing.Size(56, 22);
            this.cmdCompile.Text = "Compile";
            this.cmdCompile.Click += new System.EventHandler(this.cmdCompile_Click);
            // 
            // cmdRun
            // 
            this.cmdRun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmdRun.Name = "cmdRun";
            this.cmdRun.Size = new System.Drawing.Size(32, 22);
            this.cmdRun.Text = "Run";
            this.cmdRun.Click += new System.EventHandler(this.cmdRun_Click);
            // 
            // cmdDelete
            // 
            this.cmdDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(82, 22);
            this.cmdDelete.Text = "Delete Script";
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // splitMain
            // 
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.Location = new System.Drawing.Point(0, 25);
            this.splitMain.Name = "splitMain";
            // 
            // splitMain.Panel1
            // 
            this.splitMain.Panel1.Controls.Add(this.tvScripts);
            // 
            // splitMain.Panel2
            // 
            this.splitMain.Panel2.Controls.Add(this.txtDebug);
            this.splitMain.Panel2.Controls.Add(this.pnlScript);
            this.splitMain.Size = new System.Drawing.Size(784, 436);
            this.splitMain.SplitterDistance = 360;
            this.splitMain.TabIndex = 1;
            // 
            // tvScripts
            // 
            this.tvScripts.AllowDrop = true;
            this.tvScripts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvScripts.HideSelection = false;
            this.tvScripts.Location = new System.Drawing.Point(0, 0);
            this.tvScripts.Name = "tvScripts";
            this.tvScripts.Size = new System.Drawing.Size(360, 436);
            this.tvScripts.TabIndex = 0;
            this.tvScripts.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvScripts_AfterSelect);
            this.tvScripts.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvScripts_DragDrop);
            this.tvScripts.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvScripts_DragEnter);
            // 
            // txtDebug
            // 
            this.txtDebug.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDebug.Location = new System.Drawing.Point(0, 196);
            this.txtDebug.Multiline = true;
            this.txtDebug.Name = "txtDebug";
            this.txtDebug.ReadOnly = true;
            this.txtDebug.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDebug.Size = new System.Drawing.Size(420, 240);
            this.txtDebug.TabIndex = 1;
            // 
            // pnlScript
            // 
            this.pnlScript.Controls.Add(this.lblName);
            this.pnlScript.Controls.Add(this.txtName);
            this.pnlScript.Controls.Add(this.lblFile);
            this.pnlScript.Controls.Add(this.txtFile);
            this.pnlScript.Controls.Add(this.lblType);
            this.pnlScript.Controls.Add(this.cboType);
            this.pnlScript.Controls.Add(this.lblRule);
            this.pnlScript.Controls.Add(this.cboRule);
            this.pnlScript.Controls.Add(this.lblCondition);
            this.pnlScript.Controls.Add(this.txtCondition);
            this.pnlScript.Controls.Add(this.lblCMDParams);
            this.pnlScript.Controls.Add(this.txtCMDParams);
            this.pnlScript.Controls.Add(this.lblBrowser);
            this.pnlScript.Controls.Add(this.cboBrowser);
            this.pnlScript.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlScript.Location = new System.Drawing.Point(0, 0);
            this.pnlScript.Name = "pnlScript";
            this.pnlScript.Size = new System.Drawing.Size(420, 196);
            this.pnlScript.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(6, 9);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(80, 6);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(330, 20);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.scriptField_Changed);
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.Location = new System.Drawing.Point(6, 35);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(23, 13);
            this.lblFile.TabIndex = 2;
            this.lblFile.Text = "File";
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(80, 32);
            this.txtFile.Name = "txtFile";
            this.txtFile.ReadOnly = true;
            this.txtFile.Size = new System.Drawing.Size(330, 20);
            this.txtFile.TabIndex = 3;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(6, 61);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(31, 13);
            this.lblType.TabIndex = 4;
            this.lblType.Text = "Type";
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.Location = new System.Drawing.Point(80, 58);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(150, 21);
            this.cboType.TabIndex = 5;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.scriptField_Changed);
            // 
            // lblRule
            // 
            this.lblRule.AutoSize = true;
            this.lblRule.Location = new System.Drawing.Point(6, 88);
            this.lblRule.Name = "lblRule";
            this.lblRule.Size = new System.Drawing.Size(52, 13);
            this.lblRule.TabIndex = 6;
            this.lblRule.Text = "Runs when";
            // 
            // cboRule
            // 
            this.cboRule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRule.Location = new System.Drawing.Point(80, 85);
            this.cboRule.Name = "cboRule";
            this.cboRule.Size = new System.Drawing.Size(150, 21);
            this.cboRule.TabIndex = 7;
            this.cboRule.SelectedIndexChanged += new System.EventHandler(this.scriptField_Changed);
            // 
            // lblCondition
            // 
            this.lblCondition.AutoSize = true;
            this.lblCondition.Location = new System.Drawing.Point(6, 115);
            this.lblCondition.Name = "lblCondition";
            this.lblCondition.Size = new System.Drawing.Size(51, 13);
            this.lblCondition.TabIndex = 8;
            this.lblCondition.Text = "Condition";
            // 
            // txtCondition
            // 
            this.txtCondition.Location = new System.Drawing.Point(80, 112);
            this.txtCondition.Name = "txtCondition";
            this.txtCondition.Size = new System.Drawing.Size(330, 20);
            this.txtCondition.TabIndex = 9;
            this.txtCondition.TextChanged += new System.EventHandler(this.scriptField_Changed);
            // 
            // lblCMDParams
            // 
            this.lblCMDParams.AutoSize = true;
            this.lblCMDParams.Location = new System.Drawing.Point(6, 141);
            this.lblCMDParams.Name = "lblCMDParams";
            this.lblCMDParams.Size = new System.Drawing.Size(31, 13);
            this.lblCMDParams.TabIndex = 10;
            this.lblCMDParams.Text = "Tags";
            // 
            // txtCMDParams
            // 
            this.txtCMDParams.Location = new System.Drawing.Point(80, 138);
            this.txtCMDParams.Name = "txtCMDParams";
            this.txtCMDParams.Size = new System.Drawing.Size(330, 20);
            this.txtCMDParams.TabIndex = 11;
            this.txtCMDParams.TextChanged += new System.EventHandler(this.scriptField_Changed);
            // 
            // lblBrowser
            // 
            this.lblBrowser.AutoSize = true;
            this.lblBrowser.Location = new System.Drawing.Point(6, 168);
            this.lblBrowser.Name = "lblBrowser";
            this.lblBrowser.Size = new System.Drawing.Size(45, 13);
            this.lblBrowser.TabIndex = 12;
            this.lblBrowser.Text = "Browser";
            // 
            // cboBrowser
            // 
            this.cboBrowser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBrowser.Location = new System.Drawing.Point(80, 165);
            this.cboBrowser.Name = "cboBrowser";
            this.cboBrowser.Size = new System.Drawing.Size(150, 21);
            this.cboBrowser.TabIndex = 13;
            this.cboBrowser.SelectedIndexChanged += new System.EventHandler(this.scriptField_Changed);
            // 
            // pdPlan
            // 
            this.pdPlan.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.pdPlan_BeginPrint);
            this.pdPlan.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.pdPlan_PrintPage);
            // 
            // ppdPlan
            // 
            this.ppdPlan.Document = this.pdPlan;
            this.ppdPlan.Name = "ppdPlan";
            // 
            // frmTestPlan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.splitMain);
            this.Controls.Add(this.tsPlan);
            this.Name = "frmTestPlan";
            this.Text = "Test Plan";
            this.tsPlan.ResumeLayout(false);
            this.tsPlan.PerformLayout();
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel2.ResumeLayout(false);
            this.splitMain.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitMain)).EndInit();
            this.splitMain.ResumeLayout(false);
            this.pnlScript.ResumeLayout(false);
            this.pnlScript.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tsPlan;
        private System.Windows.Forms.ToolStripButton cmdCompile;
        private System.Windows.Forms.ToolStripButton cmdRun;
        private System.Windows.Forms.ToolStripButton cmdDelete;
        private System.Windows.Forms.SplitContainer splitMain;
        private System.Windows.Forms.TreeView tvScripts;
        private System.Windows.Forms.TextBox txtDebug;
        private System.Windows.Forms.Panel pnlScript;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.Label lblRule;
        private System.Windows.Forms.ComboBox cboRule;
        private System.Windows.Forms.Label lblCondition;
        private System.Windows.Forms.TextBox txtCondition;
        private System.Windows.Forms.Label lblCMDParams;
        private System.Windows.Forms.TextBox txtCMDParams;
        private System.Windows.Forms.Label lblBrowser;
        private System.Windows.Forms.ComboBox cboBrowser;
        private System.Drawing.Printing.PrintDocument pdPlan;
        private System.Windows.Forms.PrintPreviewDialog ppdPlan;
    }
}
