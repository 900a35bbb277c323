namespace pickle.core.execution
{
    partial class frmExecuteBar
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
            this.lblStatus = new Syncfusion.Windows.Forms.Tools.GradientLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdMove = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.ttip = new System.Windows.Forms.ToolTip(this.components);
            this.lblProgress = new Syncfusion.Windows.Forms.Tools.GradientLabel();
            this.progBar = new Syncfusion.Windows.Forms.Tools.ProgressBarAdv();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.BackgroundColor = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.Wheat, System.Drawing.Color.DarkOrange);
            this.lblStatus.BeforeTouchSize = new System.Drawing.Size(590, 24);
            this.lblStatus.BorderAppearance = System.Windows.Forms.BorderStyle.None;
            this.lblStatus.BorderSides = ((System.Windows.Forms.Border3DSide)((((System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top) 
            | System.Windows.Forms.Border3DSide.Right) 
            | System.Windows.Forms.Border3DSide.Bottom)));
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.Black;
            this.lblStatus.Location = new System.Drawing.Point(164, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblStatus.Size = new System.Drawing.Size(590, 24);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Executing Script....";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStatus.Click += new System.EventHandler(this.LblStatus_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkOrange;
            this.panel1.Controls.Add(this.cmdMove);
            this.panel1.Controls.Add(this.cmdCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(754, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(46, 22);
            this.panel1.TabIndex = 2;
            // 
            // cmdMove
            // 
            this.cmdMove.BackColor = System.Drawing.Color.Linen;
            this.cmdMove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdMove.Font = new System.Drawing.Font("Arial Narrow", 5.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdMove.ForeColor = System.Drawing.Color.Black;
            this.cmdMove.Location = new System.Drawing.Point(5, 2);
            this.cmdMove.Name = "cmdMove";
            this.cmdMove.Size = new System.Drawing.Size(19, 17);
            this.cmdMove.TabIndex = 1;
            this.cmdMove.Text = "˅";
            this.ttip.SetToolTip(this.cmdMove, "Dock Bar at to/Bottom of screen.");
            this.cmdMove.UseVisualStyleBackColor = false;
            this.cmdMove.Click += new System.EventHandler(this.CmdMove_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.BackColor = System.Drawing.Color.Linen;
            this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCancel.Font = new System.Drawing.Font("Arial Narrow", 5.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCancel.ForeColor = System.Drawing.Color.Maroon;
            this.cmdCancel.Location = new System.Drawing.Point(25, 2);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(19, 17);
            this.cmdCancel.TabIndex = 0;
            this.cmdCancel.Text = "X";
            this.ttip.SetToolTip(this.cmdCancel, "Cancel Test");
            this.cmdCancel.UseVisualStyleBackColor = false;
            this.cmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
            // 
            // ttip
            // 
            this.ttip.BackColor = System.Drawing.Color.PaleTurquoise;
            this.ttip.IsBalloon = true;
            this.ttip.ShowAlways = true;
            // 
            // lblProgress
            // 
            this.lblProgress.BackgroundColor = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.DarkOrange, System.Drawing.Color.SaddleBrown);
            this.lblProgress.BeforeTouchSize = new System.Drawing.Size(72, 22);
            this.lblProgress.BorderAppearance = System.Windows.Forms.BorderStyle.None;
            this.lblProgress.BorderSides = ((System.Windows.Forms.Border3DSide)((((System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top) 
            | System.Windows.Forms.Border3DSide.Right) 
            | System.Windows.Forms.Border3DSide.Bottom)));
            this.lblProgress.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblProgress.ForeColor = System.Drawing.Color.White;
            this.lblProgress.Location = new System.Drawing.Point(26, 0);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(72, 22);
            this.lblProgress.TabIndex = 3;
            this.lblProgress.Text = "-/-/-";
            this.lblProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ttip.SetToolTip(this.lblProgress, "Execution Progress - Script / Scenario / Step");
            // 
            // progBar
            // 
            this.progBar.BackMultipleColors = new System.Drawing.Color[] {
        System.Drawing.Color.Empty};
            this.progBar.BackSegments = false;
            this.progBar.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.progBar.BorderColor = System.Drawing.Color.DarkOrange;
            this.progBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.progBar.CustomText = null;
            this.progBar.CustomWaitingRender = false;
            this.progBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.progBar.FontColor = System.Drawing.Color.OrangeRed;
            this.progBar.ForeColor = System.Drawing.Color.SaddleBrown;
            this.progBar.ForegroundImage = null;
            this.progBar.GradientEndColor = System.Drawing.Color.NavajoWhite;
            this.progBar.GradientStartColor = System.Drawing.Color.Orange;
            this.progBar.Location = new System.Drawing.Point(98, 0);
            this.progBar.MultipleColors = new System.Drawing.Color[] {
        System.Drawing.Color.Empty};
            this.progBar.Name = "progBar";
            this.progBar.ProgressStyle = Syncfusion.Windows.Forms.Tools.ProgressBarStyles.Metro;
            this.progBar.SegmentWidth = 2;
            this.progBar.Size = new System.Drawing.Size(66, 22);
            this.progBar.TabIndex = 4;
            this.progBar.TextShadow = false;
            this.progBar.ThemeName = "Gradient";
            this.progBar.WaitingGradientWidth = 400;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = global::pickle.core.Properties.Resources.MrPickle_Small_Anim;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(26, 22);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // frmExecuteBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 22);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.progBar);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmExecuteBar";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Execute Pickle Script";
            this.TopMost = true;
            this.MaximizedBoundsChanged += new System.EventHandler(this.FrmExecuteBar_MaximizedBoundsChanged);
            this.Activated += new System.EventHandler(this.FrmExecuteBar_Activated);
            this.Load += new System.EventHandler(this.FrmExecuteBar_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Syncfusion.Windows.Forms.Tools.GradientLabel lblStatus;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button cmdMove;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.ToolTip ttip;
        private Syncfusion.Windows.Forms.Tools.GradientLabel lblProgress;
        private Syncfusion.Windows.Forms.Tools.ProgressBarAdv progBar;
    }
}
