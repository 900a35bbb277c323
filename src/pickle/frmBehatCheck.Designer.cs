namespace pickle
{
    partial class frmBehatCheck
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
            this.components = new System.ComponentModel.Container();
            this.pnlPhp = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.pbStockCross = new System.Windows.Forms.PictureBox();
            this.pbStockTick = new System.Windows.Forms.PictureBox();
            this.pbPHP = new System.Windows.Forms.PictureBox();
            this.lblPHP = new System.Windows.Forms.Label();
            this.lblPHPStatus = new System.Windows.Forms.Label();
            this.llPHPFix = new System.Windows.Forms.LinkLabel();
            this.pnlGit = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.llGit = new System.Windows.Forms.LinkLabel();
            this.lblGitStatus = new System.Windows.Forms.Label();
            this.lblGit = new System.Windows.Forms.Label();
            this.pbGit = new System.Windows.Forms.PictureBox();
            this.pnlComposer = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.llComposer = new System.Windows.Forms.LinkLabel();
            this.lblComposerStatus = new System.Windows.Forms.Label();
            this.lblComposer = new System.Windows.Forms.Label();
            this.pbComposer = new System.Windows.Forms.PictureBox();
            this.pnlBehat = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.llBehat = new System.Windows.Forms.LinkLabel();
            this.lblBehatStatus = new System.Windows.Forms.Label();
            this.lblBehat = new System.Windows.Forms.Label();
            this.pbBehat = new System.Windows.Forms.PictureBox();
            this.cmdClose = new System.Windows.Forms.Button();
            this.tmrCheck = new System.Windows.Forms.Timer(this.components);
            this.pnlNode = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.llNode = new System.Windows.Forms.LinkLabel();
            this.lblNodeStatus = new System.Windows.Forms.Label();
            this.lblNode = new System.Windows.Forms.Label();
            this.pbNode = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPhp)).BeginInit();
            this.pnlPhp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbStockCross)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStockTick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPHP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGit)).BeginInit();
            this.pnlGit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbGit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlComposer)).BeginInit();
            this.pnlComposer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbComposer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBehat)).BeginInit();
            this.pnlBehat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBehat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNode)).BeginInit();
            this.pnlNode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbNode)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlPhp
            // 
            this.pnlPhp.BackColor = System.Drawing.Color.Transparent;
            this.pnlPhp.BackgroundColor = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.ForwardDiagonal, System.Drawing.Color.Gainsboro, System.Drawing.Color.Ivory);
            this.pnlPhp.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.pnlPhp.BorderSides = System.Windows.Forms.Border3DSide.Bottom;
            this.pnlPhp.Controls.Add(this.llPHPFix);
            this.pnlPhp.Controls.Add(this.lblPHPStatus);
            this.pnlPhp.Controls.Add(this.lblPHP);
            this.pnlPhp.Controls.Add(this.pbPHP);
            this.pnlPhp.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPhp.Location = new System.Drawing.Point(0, 0);
            this.pnlPhp.Name = "pnlPhp";
            this.pnlPhp.Padding = new System.Windows.Forms.Padding(5);
            this.pnlPhp.Size = new System.Drawing.Size(602, 73);
            this.pnlPhp.TabIndex = 0;
            // 
            // pbStockCross
            // 
            this.pbStockCross.Image = global::pickle.Properties.Resources.Exclamation_red;
            this.pbStockCross.Location = new System.Drawing.Point(61, 398);
            this.pbStockCross.Name = "pbStockCross";
            this.pbStockCross.Size = new System.Drawing.Size(48, 50);
            this.pbStockCross.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbStockCross.TabIndex = 2;
            this.pbStockCross.TabStop = false;
            this.pbStockCross.Visible = false;
            // 
            // pbStockTick
            // 
            this.pbStockTick.Image = global::pickle.Properties.Resources.OK_green;
            this.pbStockTick.Location = new System.Drawing.Point(5, 398);
            this.pbStockTick.Name = "pbStockTick";
            this.pbStockTick.Size = new System.Drawing.Size(48, 50);
            this.pbStockTick.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbStockTick.TabIndex = 1;
            this.pbStockTick.TabStop = false;
            this.pbStockTick.Visible = false;
            // 
            // pbPHP
            // 
            this.pbPHP.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbPHP.Image = global::pickle.Properties.Resources.Question_black;
            this.pbPHP.Location = new System.Drawing.Point(5, 5);
            this.pbPHP.Name = "pbPHP";
            this.pbPHP.Size = new System.Drawing.Size(50, 59);
            this.pbPHP.TabIndex = 0;
            this.pbPHP.TabStop = false;
            // 
            // lblPHP
            // 
            this.lblPHP.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPHP.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPHP.Location = new System.Drawing.Point(55, 5);
            this.lblPHP.Name = "lblPHP";
            this.lblPHP.Size = new System.Drawing.Size(538, 29);
            this.lblPHP.TabIndex = 1;
            this.lblPHP.Text = "Is PHP Installed?";
            // 
            // lblPHPStatus
            // 
            this.lblPHPStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPHPStatus.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblPHPStatus.Location = new System.Drawing.Point(55, 34);
            this.lblPHPStatus.Name = "lblPHPStatus";
            this.lblPHPStatus.Size = new System.Drawing.Size(538, 22);
            this.lblPHPStatus.TabIndex = 2;
            this.lblPHPStatus.Text = "Checking....";
            // 
            // llPHPFix
            // 
            this.llPHPFix.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.llPHPFix.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llPHPFix.Location = new System.Drawing.Point(55, 46);
            this.llPHPFix.Name = "llPHPFix";
            this.llPHPFix.Size = new System.Drawing.Size(538, 18);
            this.llPHPFix.TabIndex = 3;
            this.llPHPFix.TabStop = true;
            this.llPHPFix.Text = "Fix Issue..";
            this.llPHPFix.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.llPHPFix.Visible = false;
            this.llPHPFix.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llPHPFix_LinkClicked);
            // 
            // pnlGit
            // 
            this.pnlGit.BackColor = System.Drawing.Color.Transparent;
            this.pnlGit.BackgroundColor = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.ForwardDiagonal, System.Drawing.Color.Gainsboro, System.Drawing.Color.Ivory);
            this.pnlGit.Border3DStyle = System.Windows.Forms.Border3DStyle.Bump;
            this.pnlGit.BorderSides = System.Windows.Forms.Border3DSide.Bottom;
            this.pnlGit.Controls.Add(this.llGit);
            this.pnlGit.Controls.Add(this.lblGitStatus);
            this.pnlGit.Controls.Add(this.lblGit);
            this.pnlGit.Controls.Add(this.pbGit);
            this.pnlGit.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGit.Location = new System.Drawing.Point(0, 73);
            this.pnlGit.Name = "pnlGit";
            this.pnlGit.Padding = new System.Windows.Forms.Padding(5);
            this.pnlGit.Size = new System.Drawing.Size(602, 73);
            this.pnlGit.TabIndex = 3;
            // 
            // llGit
            // 
            this.llGit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.llGit.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llGit.Location = new System.Drawing.Point(55, 46);
            this.llGit.Name = "llGit";
            this.llGit.Size = new System.Drawing.Size(538, 18);
            this.llGit.TabIndex = 3;
            this.llGit.TabStop = true;
            this.llGit.Text = "Fix Issue..";
            this.llGit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.llGit.Visible = false;
            this.llGit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llGit_LinkClicked);
            // 
            // lblGitStatus
            // 
            this.lblGitStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGitStatus.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblGitStatus.Location = new System.Drawing.Point(55, 34);
            this.lblGitStatus.Name = "lblGitStatus";
            this.lblGitStatus.Size = new System.Drawing.Size(538, 22);
            this.lblGitStatus.TabIndex = 2;
            this.lblGitStatus.Text = "Checking....";
            // 
            // lblGit
            // 
            this.lblGit.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGit.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGit.Location = new System.Drawing.Point(55, 5);
            this.lblGit.Name = "lblGit";
            this.lblGit.Size = new System.Drawing.Size(538, 29);
            this.lblGit.TabIndex = 1;
            this.lblGit.Text = "Is GIT Installed?";
            // 
            // pbGit
            // 
            this.pbGit.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbGit.Image = global::pickle.Properties.Resources.Question_black;
            this.pbGit.Location = new System.Drawing.Point(5, 5);
            this.pbGit.Name = "pbGit";
            this.pbGit.Size = new System.Drawing.Size(50, 59);
            this.pbGit.TabIndex = 0;
            this.pbGit.TabStop = false;
            // 
            // pnlComposer
            // 
            this.pnlComposer.BackColor = System.Drawing.Color.Transparent;
            this.pnlComposer.BackgroundColor = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.ForwardDiagonal, System.Drawing.Color.Gainsboro, System.Drawing.Color.Ivory);
            this.pnlComposer.Border3DStyle = System.Windows.Forms.Border3DStyle.Bump;
            this.pnlComposer.BorderSides = System.Windows.Forms.Border3DSide.Bottom;
            this.pnlComposer.Controls.Add(this.llComposer);
            this.pnlComposer.Controls.Add(this.lblComposerStatus);
            this.pnlComposer.Controls.Add(this.lblComposer);
            this.pnlComposer.Controls.Add(this.pbComposer);
            this.pnlComposer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlComposer.Location = new System.Drawing.Point(0, 219);
            this.pnlComposer.Name = "pnlComposer";
            this.pnlComposer.Padding = new System.Windows.Forms.Padding(5);
            this.pnlComposer.Size = new System.Drawing.Size(602, 73);
            this.pnlComposer.TabIndex = 4;
            // 
            // llComposer
            // 
            this.llComposer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.llComposer.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llComposer.Location = new System.Drawing.Point(55, 46);
            this.llComposer.Name = "llComposer";
            this.llComposer.Size = new System.Drawing.Size(538, 18);
            this.llComposer.TabIndex = 3;
            this.llComposer.TabStop = true;
            this.llComposer.Text = "Fix Issue..";
            this.llComposer.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.llComposer.Visible = false;
            this.llComposer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llComposer_LinkClicked);
            // 
            // lblComposerStatus
            // 
            this.lblComposerStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblComposerStatus.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblComposerStatus.Location = new System.Drawing.Point(55, 34);
            this.lblComposerStatus.Name = "lblComposerStatus";
            this.lblComposerStatus.Size = new System.Drawing.Size(538, 22);
            this.lblComposerStatus.TabIndex = 2;
            this.lblComposerStatus.Text = "Checking....";
            // 
            // lblComposer
            // 
            this.lblComposer.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblComposer.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComposer.Location = new System.Drawing.Point(55, 5);
            this.lblComposer.Name = "lblComposer";
            this.lblComposer.Size = new System.Drawing.Size(538, 29);
            this.lblComposer.TabIndex = 1;
            this.lblComposer.Text = "Is Composer Installed?";
            // 
            // pbComposer
            // 
            this.pbComposer.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbComposer.Image = global::pickle.Properties.Resources.Question_black;
            this.pbComposer.Location = new System.Drawing.Point(5, 5);
            this.pbComposer.Name = "pbComposer";
            this.pbComposer.Size = new System.Drawing.Size(50, 59);
            this.pbComposer.TabIndex = 0;
            this.pbComposer.TabStop = false;
            // 
            // pnlBehat
            // 
            this.pnlBehat.BackColor = System.Drawing.Color.Transparent;
            this.pnlBehat.BackgroundColor = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.ForwardDiagonal, System.Drawing.Color.Gainsboro, System.Drawing.Color.Ivory);
            this.pnlBehat.Border3DStyle = System.Windows.Forms.Border3DStyle.Bump;
            this.pnlBehat.BorderSides = System.Windows.Forms.Border3DSide.Bottom;
            this.pnlBehat.Controls.Add(this.llBehat);
            this.pnlBehat.Controls.Add(this.lblBehatStatus);
            this.pnlBehat.Controls.Add(this.lblBehat);
            this.pnlBehat.Controls.Add(this.pbBehat);
            this.pnlBehat.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBehat.Location = new System.Drawing.Point(0, 292);
            this.pnlBehat.Name = "pnlBehat";
            this.pnlBehat.Padding = new System.Windows.Forms.Padding(5);
            this.pnlBehat.Size = new System.Drawing.Size(602, 73);
            this.pnlBehat.TabIndex = 5;
            // 
            // llBehat
            // 
            this.llBehat.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.llBehat.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llBehat.Location = new System.Drawing.Point(55, 46);
            this.llBehat.Name = "llBehat";
            this.llBehat.Size = new System.Drawing.Size(538, 18);
            this.llBehat.TabIndex = 3;
            this.llBehat.TabStop = true;
            this.llBehat.Text = "Fix Issue..";
            this.llBehat.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.llBehat.Visible = false;
            this.llBehat.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llBehat_LinkClicked);
            // 
            // lblBehatStatus
            // 
            this.lblBehatStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblBehatStatus.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblBehatStatus.Location = new System.Drawing.Point(55, 34);
            this.lblBehatStatus.Name = "lblBehatStatus";
            this.lblBehatStatus.Size = new System.Drawing.Size(538, 22);
            this.lblBehatStatus.TabIndex = 2;
            this.lblBehatStatus.Text = "Checking....";
            // 
            // lblBehat
            // 
            this.lblBehat.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblBehat.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBehat.Location = new System.Drawing.Point(55, 5);
            this.lblBehat.Name = "lblBehat";
            this.lblBehat.Size = new System.Drawing.Size(538, 29);
            this.lblBehat.TabIndex = 1;
            this.lblBehat.Text = "Is Behat Available?";
            // 
            // pbBehat
            // 
            this.pbBehat.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbBehat.Image = global::pickle.Properties.Resources.Question_black;
            this.pbBehat.Location = new System.Drawing.Point(5, 5);
            this.pbBehat.Name = "pbBehat";
            this.pbBehat.Size = new System.Drawing.Size(50, 59);
            this.pbBehat.TabIndex = 0;
            this.pbBehat.TabStop = false;
            // 
            // cmdClose
            // 
            this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdClose.Enabled = false;
            this.cmdClose.Location = new System.Drawing.Point(479, 382);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(116, 30);
            this.cmdClose.TabIndex = 6;
            this.cmdClose.Text = "Close";
            this.cmdClose.UseVisualStyleBackColor = true;
            // 
            // tmrCheck
            // 
            this.tmrCheck.Tick += new System.EventHandler(this.tmrCheck_Tick);
            // 
            // pnlNode
            // 
            this.pnlNode.BackColor = System.Drawing.Color.Transparent;
            this.pnlNode.BackgroundColor = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.ForwardDiagonal, System.Drawing.Color.Gainsboro, System.Drawing.Color.Ivory);
            this.pnlNode.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.pnlNode.BorderSides = System.Windows.Forms.Border3DSide.Bottom;
            this.pnlNode.Controls.Add(this.llNode);
            this.pnlNode.Controls.Add(this.lblNodeStatus);
            this.pnlNode.Controls.Add(this.lblNode);
            this.pnlNode.Controls.Add(this.pbNode);
            this.pnlNode.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNode.Location = new System.Drawing.Point(0, 146);
            this.pnlNode.Name = "pnlNode";
            this.pnlNode.Padding = new System.Windows.Forms.Padding(5);
            this.pnlNode.Size = new System.Drawing.Size(602, 73);
            this.pnlNode.TabIndex = 7;
            // 
            // llNode
            // 
            this.llNode.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.llNode.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llNode.Location = new System.Drawing.Point(55, 46);
            this.llNode.Name = "llNode";
            this.llNode.Size = new System.Drawing.Size(538, 18);
            this.llNode.TabIndex = 3;
            this.llNode.TabStop = true;
            this.llNode.Text = "Fix Issue..";
            this.llNode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.llNode.Visible = false;
            this.llNode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llNode_LinkClicked);
            // 
            // lblNodeStatus
            // 
            this.lblNodeStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNodeStatus.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblNodeStatus.Location = new System.Drawing.Point(55, 34);
            this.lblNodeStatus.Name = "lblNodeStatus";
            this.lblNodeStatus.Size = new System.Drawing.Size(538, 22);
            this.lblNodeStatus.TabIndex = 2;
            this.lblNodeStatus.Text = "Checking....";
            // 
            // lblNode
            // 
            this.lblNode.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNode.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNode.Location = new System.Drawing.Point(55, 5);
            this.lblNode.Name = "lblNode";
            this.lblNode.Size = new System.Drawing.Size(538, 29);
            this.lblNode.TabIndex = 1;
            this.lblNode.Text = "Is NodeJS Installed?";
            // 
            // pbNode
            // 
            this.pbNode.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbNode.Image = global::pickle.Properties.Resources.Question_black;
            this.pbNode.Location = new System.Drawing.Point(5, 5);
            this.pbNode.Name = "pbNode";
            this.pbNode.Size = new System.Drawing.Size(50, 59);
            this.pbNode.TabIndex = 0;
            this.pbNode.TabStop = false;
            // 
            // frmBehatCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(602, 418);
            this.Controls.Add(this.pnlBehat);
            this.Controls.Add(this.pnlComposer);
            this.Controls.Add(this.pnlNode);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.pnlGit);
            this.Controls.Add(this.pbStockCross);
            this.Controls.Add(this.pbStockTick);
            this.Controls.Add(this.pnlPhp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBehatCheck";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Check system configuration for Behat Comaptibility";
            this.Load += new System.EventHandler(this.frmBehatCheck_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlPhp)).EndInit();
            this.pnlPhp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbStockCross)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStockTick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPHP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGit)).EndInit();
            this.pnlGit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbGit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlComposer)).EndInit();
            this.pnlComposer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbComposer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBehat)).EndInit();
            this.pnlBehat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbBehat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNode)).EndInit();
            this.pnlNode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbNode)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Syncfusion.Windows.Forms.Tools.GradientPanel pnlPhp;
        private System.Windows.Forms.PictureBox pbPHP;
        private System.Windows.Forms.PictureBox pbStockTick;
        private System.Windows.Forms.PictureBox pbStockCross;
        private System.Windows.Forms.Label lblPHPStatus;
        private System.Windows.Forms.Label lblPHP;
        private System.Windows.Forms.LinkLabel llPHPFix;
        private Syncfusion.Windows.Forms.Tools.GradientPanel pnlGit;
        private System.Windows.Forms.LinkLabel llGit;
        private System.Windows.Forms.Label lblGitStatus;
        private System.Windows.Forms.Label lblGit;
        private System.Windows.Forms.PictureBox pbGit;
        private Syncfusion.Windows.Forms.Tools.GradientPanel pnlComposer;
        private System.Windows.Forms.LinkLabel llComposer;
        private System.Windows.Forms.Label lblComposerStatus;
        private System.Windows.Forms.Label lblComposer;
        private System.Windows.Forms.PictureBox pbComposer;
        private Syncfusion.Windows.Forms.Tools.GradientPanel pnlBehat;
        private System.Windows.Forms.LinkLabel llBehat;
        private System.Windows.Forms.Label lblBehatStatus;
        private System.Windows.Forms.Label lblBehat;
        private System.Windows.Forms.PictureBox pbBehat;
        private System.Windows.Forms.Button cmdClose;
        private System.Windows.Forms.Timer tmrCheck;
        private Syncfusion.Windows.Forms.Tools.GradientPanel pnlNode;
        private System.Windows.Forms.LinkLabel llNode;
        private System.Windows.Forms.Label lblNodeStatus;
        private System.Windows.Forms.Label lblNode;
        private System.Windows.Forms.PictureBox pbNode;
    }
}
