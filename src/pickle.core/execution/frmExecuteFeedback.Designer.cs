namespace pickle.core.execution
{
    partial class frmExecuteFeedback
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExecuteFeedback));
            this.gradientPanel2 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.cmdEditNote = new System.Windows.Forms.Button();
            this.spacer1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdPassed = new System.Windows.Forms.Button();
            this.cmdSkipped = new System.Windows.Forms.Button();
            this.cmdFailed = new System.Windows.Forms.Button();
            this.pnlExpanded = new System.Windows.Forms.Panel();
            this.lvSteps = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.ctxStepEdit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuEditStep = new System.Windows.Forms.ToolStripMenuItem();
            this.imgNodes = new System.Windows.Forms.ImageList(this.components);
            this.tbrSteps = new System.Windows.Forms.ToolStrip();
            this.cmdEditStep = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.sciStep = new ScintillaNET.Scintilla();
            this.cmdParams = new System.Windows.Forms.Button();
            this.lblStep = new System.Windows.Forms.Label();
            this.pnlParent = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.gradientPanel1 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.cmdViewSteps = new System.Windows.Forms.Button();
            this.lblCaption = new System.Windows.Forms.Label();
            this.mnuParameters = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.imlMenu = new System.Windows.Forms.ImageList(this.components);
            this.ttip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel2)).BeginInit();
            this.gradientPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlExpanded.SuspendLayout();
            this.ctxStepEdit.SuspendLayout();
            this.tbrSteps.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlParent)).BeginInit();
            this.pnlParent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).BeginInit();
            this.gradientPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gradientPanel2
            // 
            this.gradientPanel2.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Gainsboro);
            this.gradientPanel2.BorderColor = System.Drawing.Color.DarkGreen;
            this.gradientPanel2.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Dashed;
            this.gradientPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gradientPanel2.Controls.Add(this.panel2);
            this.gradientPanel2.Controls.Add(this.pnlExpanded);
            this.gradientPanel2.Controls.Add(this.panel1);
            this.gradientPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gradientPanel2.Location = new System.Drawing.Point(3, 24);
            this.gradientPanel2.Name = "gradientPanel2";
            this.gradientPanel2.Size = new System.Drawing.Size(775, 238);
            this.gradientPanel2.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Snow;
            this.panel2.Controls.Add(this.txtComment);
            this.panel2.Controls.Add(this.cmdEditNote);
            this.panel2.Controls.Add(this.spacer1);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.cmdPassed);
            this.panel2.Controls.Add(this.cmdSkipped);
            this.panel2.Controls.Add(this.cmdFailed);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 62);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(0, 2, 0, 3);
            this.panel2.Size = new System.Drawing.Size(773, 31);
            this.panel2.TabIndex = 3;
            // 
            // txtComment
            // 
            this.txtComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtComment.Location = new System.Drawing.Point(51, 2);
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtComment.Size = new System.Drawing.Size(452, 26);
            this.txtComment.TabIndex = 6;
            this.ttip.SetToolTip(this.txtComment, "Comment for execution (required to skip/fail step).");
            this.txtComment.TextChanged += new System.EventHandler(this.txtComment_TextChanged);
            // 
            // cmdEditNote
            // 
            this.cmdEditNote.BackColor = System.Drawing.SystemColors.Control;
            this.cmdEditNote.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdEditNote.Image = global::pickle.core.Properties.Resources.tool_pencil;
            this.cmdEditNote.Location = new System.Drawing.Point(503, 2);
            this.cmdEditNote.Name = "cmdEditNote";
            this.cmdEditNote.Size = new System.Drawing.Size(27, 26);
            this.cmdEditNote.TabIndex = 5;
            this.ttip.SetToolTip(this.cmdEditNote, "Open comment editor");
            this.cmdEditNote.UseVisualStyleBackColor = false;
            this.cmdEditNote.Click += new System.EventHandler(this.cmdEditNote_Click);
            // 
            // spacer1
            // 
            this.spacer1.Dock = System.Windows.Forms.DockStyle.Right;
            this.spacer1.Location = new System.Drawing.Point(530, 2);
            this.spacer1.Name = "spacer1";
            this.spacer1.Size = new System.Drawing.Size(18, 26);
            this.spacer1.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(0, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 26);
            this.label1.TabIndex = 3;
            this.label1.Text = "Comment";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmdPassed
            // 
            this.cmdPassed.BackColor = System.Drawing.Color.Green;
            this.cmdPassed.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdPassed.ForeColor = System.Drawing.Color.White;
            this.cmdPassed.Location = new System.Drawing.Point(548, 2);
            this.cmdPassed.Name = "cmdPassed";
            this.cmdPassed.Size = new System.Drawing.Size(75, 26);
            this.cmdPassed.TabIndex = 2;
            this.cmdPassed.Text = "Passed";
            this.ttip.SetToolTip(this.cmdPassed, "Mark step as passed");
            this.cmdPassed.UseVisualStyleBackColor = false;
            this.cmdPassed.Click += new System.EventHandler(this.cmdPassed_Click);
            // 
            // cmdSkipped
            // 
            this.cmdSkipped.BackColor = System.Drawing.Color.RoyalBlue;
            this.cmdSkipped.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdSkipped.ForeColor = System.Drawing.Color.White;
            this.cmdSkipped.Location = new System.Drawing.Point(623, 2);
            this.cmdSkipped.Name = "cmdSkipped";
            this.cmdSkipped.Size = new System.Drawing.Size(75, 26);
            this.cmdSkipped.TabIndex = 1;
            this.cmdSkipped.Text = "Skipped";
            this.ttip.SetToolTip(this.cmdSkipped, "Mark step as skipped");
            this.cmdSkipped.UseVisualStyleBackColor = false;
            this.cmdSkipped.Click += new System.EventHandler(this.cmdSkipped_Click);
            // 
            // cmdFailed
            // 
            this.cmdFailed.BackColor = System.Drawing.Color.IndianRed;
            this.cmdFailed.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdFailed.ForeColor = System.Drawing.Color.White;
            this.cmdFailed.Location = new System.Drawing.Point(698, 2);
            this.cmdFailed.Name = "cmdFailed";
            this.cmdFailed.Size = new System.Drawing.Size(75, 26);
            this.cmdFailed.TabIndex = 0;
            this.cmdFailed.Text = "Failed";
            this.ttip.SetToolTip(this.cmdFailed, "Mark Step/Scenario as failed.");
            this.cmdFailed.UseVisualStyleBackColor = false;
            this.cmdFailed.Click += new System.EventHandler(this.cmdFailed_Click);
            // 
            // pnlExpanded
            // 
            this.pnlExpanded.Controls.Add(this.lvSteps);
            this.pnlExpanded.Controls.Add(this.tbrSteps);
            this.pnlExpanded.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlExpanded.Location = new System.Drawing.Point(0, 93);
            this.pnlExpanded.Name = "pnlExpanded";
            this.pnlExpanded.Size = new System.Drawing.Size(773, 143);
            this.pnlExpanded.TabIndex = 5;
            this.pnlExpanded.Visible = false;
            // 
            // lvSteps
            // 
            this.lvSteps.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lvSteps.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(248)))), ((int)(((byte)(231)))));
            this.lvSteps.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvSteps.ContextMenuStrip = this.ctxStepEdit;
            this.lvSteps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSteps.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvSteps.FullRowSelect = true;
            this.lvSteps.GridLines = true;
            this.lvSteps.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvSteps.HideSelection = false;
            this.lvSteps.Location = new System.Drawing.Point(0, 0);
            this.lvSteps.MultiSelect = false;
            this.lvSteps.Name = "lvSteps";
            this.lvSteps.ShowItemToolTips = true;
            this.lvSteps.Size = new System.Drawing.Size(749, 143);
            this.lvSteps.SmallImageList = this.imgNodes;
            this.lvSteps.TabIndex = 5;
            this.lvSteps.UseCompatibleStateImageBehavior = false;
            this.lvSteps.View = System.Windows.Forms.View.Details;
            this.lvSteps.SelectedIndexChanged += new System.EventHandler(this.lvSteps_SelectedIndexChanged);
            this.lvSteps.DoubleClick += new System.EventHandler(this.lvSteps_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Step";
            this.columnHeader1.Width = 591;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Status";
            this.columnHeader2.Width = 143;
            // 
            // ctxStepEdit
            // 
            this.ctxStepEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEditStep});
            this.ctxStepEdit.Name = "ctxStepEdit";
            this.ctxStepEdit.Size = new System.Drawing.Size(104, 26);
            // 
            // mnuEditStep
            // 
            this.mnuEditStep.Image = global::pickle.core.Properties.Resources.new_edit_sml;
            this.mnuEditStep.Name = "mnuEditStep";
            this.mnuEditStep.Size = new System.Drawing.Size(103, 22);
            this.mnuEditStep.Text = "Edit...";
            this.mnuEditStep.Click += new System.EventHandler(this.mnuEditStep_Click);
            // 
            // imgNodes
            // 
            this.imgNodes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgNodes.ImageStream")));
            this.imgNodes.TransparentColor = System.Drawing.Color.Transparent;
            this.imgNodes.Images.SetKeyName(0, "stepPass.png");
            this.imgNodes.Images.SetKeyName(1, "stepError.png");
            this.imgNodes.Images.SetKeyName(2, "stepSkip.png");
            this.imgNodes.Images.SetKeyName(3, "stepNR.png");
            this.imgNodes.Images.SetKeyName(4, "stepWarn.png");
            this.imgNodes.Images.SetKeyName(5, "arrowshapes.notched-right-arrow.png");
            this.imgNodes.Images.SetKeyName(6, "dialog-question.png");
            // 
            // tbrSteps
            // 
            this.tbrSteps.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.tbrSteps.Dock = System.Windows.Forms.DockStyle.Right;
            this.tbrSteps.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdEditStep});
            this.tbrSteps.Location = new System.Drawing.Point(749, 0);
            this.tbrSteps.Name = "tbrSteps";
            this.tbrSteps.ShowItemToolTips = false;
            this.tbrSteps.Size = new System.Drawing.Size(24, 143);
            this.tbrSteps.TabIndex = 6;
            this.tbrSteps.Text = "toolStrip1";
            this.ttip.SetToolTip(this.tbrSteps, "Edit Selected Step...");
            // 
            // cmdEditStep
            // 
            this.cmdEditStep.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdEditStep.Image = global::pickle.core.Properties.Resources.new_edit_sml;
            this.cmdEditStep.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdEditStep.Name = "cmdEditStep";
            this.cmdEditStep.Size = new System.Drawing.Size(21, 20);
            this.cmdEditStep.Text = "toolStripButton1";
            this.cmdEditStep.ToolTipText = " ";
            this.cmdEditStep.Click += new System.EventHandler(this.cmdEditStep_Click);
            this.cmdEditStep.MouseHover += new System.EventHandler(this.cmdEditStep_MouseHover);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.sciStep);
            this.panel1.Controls.Add(this.cmdParams);
            this.panel1.Controls.Add(this.lblStep);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(773, 58);
            this.panel1.TabIndex = 1;
            // 
            // sciStep
            // 
            this.sciStep.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sciStep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sciStep.Enabled = false;
            this.sciStep.HScrollBar = false;
            this.sciStep.Location = new System.Drawing.Point(50, 0);
            this.sciStep.Name = "sciStep";
            this.sciStep.ReadOnly = true;
            this.sciStep.Size = new System.Drawing.Size(691, 58);
            this.sciStep.TabIndex = 1;
            this.sciStep.VScrollBar = false;
            this.sciStep.WrapMode = ScintillaNET.WrapMode.Word;
            // 
            // cmdParams
            // 
            this.cmdParams.BackColor = System.Drawing.Color.PaleTurquoise;
            this.cmdParams.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdParams.Location = new System.Drawing.Point(741, 0);
            this.cmdParams.Name = "cmdParams";
            this.cmdParams.Size = new System.Drawing.Size(32, 58);
            this.cmdParams.TabIndex = 3;
            this.cmdParams.Text = "{...}";
            this.ttip.SetToolTip(this.cmdParams, "Copy/open values from script...");
            this.cmdParams.UseVisualStyleBackColor = false;
            this.cmdParams.Click += new System.EventHandler(this.cmdParams_Click);
            // 
            // lblStep
            // 
            this.lblStep.BackColor = System.Drawing.Color.PaleTurquoise;
            this.lblStep.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblStep.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep.Location = new System.Drawing.Point(0, 0);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(50, 58);
            this.lblStep.TabIndex = 2;
            this.lblStep.Text = "99/99";
            this.lblStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ttip.SetToolTip(this.lblStep, "Scenario/Step");
            // 
            // pnlParent
            // 
            this.pnlParent.BackColor = System.Drawing.Color.Maroon;
            this.pnlParent.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.pnlParent.BorderColor = System.Drawing.Color.Red;
            this.pnlParent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlParent.Controls.Add(this.gradientPanel2);
            this.pnlParent.Controls.Add(this.gradientPanel1);
            this.pnlParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlParent.Location = new System.Drawing.Point(0, 0);
            this.pnlParent.Name = "pnlParent";
            this.pnlParent.Padding = new System.Windows.Forms.Padding(3);
            this.pnlParent.Size = new System.Drawing.Size(783, 267);
            this.pnlParent.TabIndex = 3;
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.BackColor = System.Drawing.Color.Crimson;
            this.gradientPanel1.BackgroundColor = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.ForwardDiagonal, System.Drawing.Color.DarkRed, System.Drawing.Color.LightCoral);
            this.gradientPanel1.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.gradientPanel1.BorderSides = System.Windows.Forms.Border3DSide.Bottom;
            this.gradientPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gradientPanel1.Controls.Add(this.cmdViewSteps);
            this.gradientPanel1.Controls.Add(this.lblCaption);
            this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.gradientPanel1.Location = new System.Drawing.Point(3, 3);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.Size = new System.Drawing.Size(775, 21);
            this.gradientPanel1.TabIndex = 0;
            this.gradientPanel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GradientPanel1_MouseDown);
            this.gradientPanel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GradientPanel1_MouseMove);
            this.gradientPanel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GradientPanel1_MouseUp);
            // 
            // cmdViewSteps
            // 
            this.cmdViewSteps.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.cmdViewSteps.BackgroundImage = global::pickle.core.Properties.Resources.eye_png;
            this.cmdViewSteps.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cmdViewSteps.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdViewSteps.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdViewSteps.Location = new System.Drawing.Point(757, 0);
            this.cmdViewSteps.Margin = new System.Windows.Forms.Padding(5);
            this.cmdViewSteps.Name = "cmdViewSteps";
            this.cmdViewSteps.Size = new System.Drawing.Size(16, 19);
            this.cmdViewSteps.TabIndex = 4;
            this.cmdViewSteps.TabStop = false;
            this.cmdViewSteps.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.ttip.SetToolTip(this.cmdViewSteps, "View/Hide Step List");
            this.cmdViewSteps.UseVisualStyleBackColor = false;
            this.cmdViewSteps.Click += new System.EventHandler(this.cmdViewSteps_Click);
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.White;
            this.lblCaption.Location = new System.Drawing.Point(0, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(253, 17);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "Pickle - Executing Scenario 0 of 0";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mnuParameters
            // 
            this.mnuParameters.AccessibleRole = System.Windows.Forms.AccessibleRole.Caret;
            this.mnuParameters.Name = "mnuParameters";
            this.mnuParameters.Size = new System.Drawing.Size(61, 4);
            // 
            // imlMenu
            // 
            this.imlMenu.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlMenu.ImageStream")));
            this.imlMenu.TransparentColor = System.Drawing.Color.Transparent;
            this.imlMenu.Images.SetKeyName(0, "world-link.ico");
            this.imlMenu.Images.SetKeyName(1, "insert-page-number.ico");
            this.imlMenu.Images.SetKeyName(2, "text.png");
            this.imlMenu.Images.SetKeyName(3, "folder.ico");
            this.imlMenu.Images.SetKeyName(4, "");
            // 
            // ttip
            // 
            this.ttip.IsBalloon = true;
            // 
            // frmExecuteFeedback
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(783, 267);
            this.Controls.Add(this.pnlParent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "frmExecuteFeedback";
            this.Opacity = 0.95D;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Executing Test...";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmExecute_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel2)).EndInit();
            this.gradientPanel2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlExpanded.ResumeLayout(false);
            this.pnlExpanded.PerformLayout();
            this.ctxStepEdit.ResumeLayout(false);
            this.tbrSteps.ResumeLayout(false);
            this.tbrSteps.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlParent)).EndInit();
            this.pnlParent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).EndInit();
            this.gradientPanel1.ResumeLayout(false);
            this.gradientPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel2;
        private System.Windows.Forms.Panel panel1;
        private ScintillaNET.Scintilla sciStep;
        private System.Windows.Forms.Label lblStep;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtComment;
        private System.Windows.Forms.Button cmdEditNote;
        private System.Windows.Forms.Label spacer1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdPassed;
        private System.Windows.Forms.Button cmdSkipped;
        private System.Windows.Forms.Button cmdFailed;
        private Syncfusion.Windows.Forms.Tools.GradientPanel pnlParent;
        private System.Windows.Forms.Button cmdParams;
        private System.Windows.Forms.ContextMenuStrip mnuParameters;
        private System.Windows.Forms.ImageList imlMenu;
        private System.Windows.Forms.ToolTip ttip;
        private System.Windows.Forms.ImageList imgNodes;
        private System.Windows.Forms.Panel pnlExpanded;
        private System.Windows.Forms.ToolStrip tbrSteps;
        private System.Windows.Forms.ToolStripButton cmdEditStep;
        private System.Windows.Forms.ListView lvSteps;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ContextMenuStrip ctxStepEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuEditStep;
        private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel1;
        private System.Windows.Forms.Button cmdViewSteps;
        private System.Windows.Forms.Label lblCaption;
    }
}
