namespace pickle.core.execution
{
    partial class frmStartExec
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
            this.gradientLabel1 = new Syncfusion.Windows.Forms.Tools.GradientLabel();
            this.gradientLabel2 = new Syncfusion.Windows.Forms.Tools.GradientLabel();
            this.gradientPanel1 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.cbAutoGenNote = new System.Windows.Forms.CheckBox();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTestCycle = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gradientPanel2 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.lstTags = new System.Windows.Forms.CheckedListBox();
            this.lblSelected = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdManual = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.sfdExport = new System.Windows.Forms.SaveFileDialog();
            this.cbPrompts = new System.Windows.Forms.CheckBox();
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.chkCFSP = new System.Windows.Forms.CheckBox();
            this.chkForceScript = new System.Windows.Forms.CheckBox();
            this.chkMaxBrow = new System.Windows.Forms.CheckBox();
            this.chkDebug = new System.Windows.Forms.CheckBox();
            this.gradientLabel3 = new Syncfusion.Windows.Forms.Tools.GradientLabel();
            this.gradientPanel3 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.chkStopOnFail = new System.Windows.Forms.CheckBox();
            this.chkFailQ = new System.Windows.Forms.CheckBox();
            this.pbSelenium = new System.Windows.Forms.PictureBox();
            this.cmdSelectSelenium = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).BeginInit();
            this.gradientPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel2)).BeginInit();
            this.gradientPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel3)).BeginInit();
            this.gradientPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSelenium)).BeginInit();
            this.SuspendLayout();
            // 
            // gradientLabel1
            // 
            this.gradientLabel1.BackgroundColor = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.WhiteSmoke, System.Drawing.Color.SeaGreen);
            this.gradientLabel1.BeforeTouchSize = new System.Drawing.Size(560, 23);
            this.gradientLabel1.BorderAppearance = System.Windows.Forms.BorderStyle.None;
            this.gradientLabel1.BorderSides = ((System.Windows.Forms.Border3DSide)((((System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top) 
            | System.Windows.Forms.Border3DSide.Right) 
            | System.Windows.Forms.Border3DSide.Bottom)));
            this.gradientLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.gradientLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gradientLabel1.ForeColor = System.Drawing.Color.White;
            this.gradientLabel1.Location = new System.Drawing.Point(0, 0);
            this.gradientLabel1.Name = "gradientLabel1";
            this.gradientLabel1.Size = new System.Drawing.Size(560, 23);
            this.gradientLabel1.TabIndex = 5;
            this.gradientLabel1.Text = "1. Test Cycle Details";
            this.gradientLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gradientLabel2
            // 
            this.gradientLabel2.BackgroundColor = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.WhiteSmoke, System.Drawing.Color.DodgerBlue);
            this.gradientLabel2.BeforeTouchSize = new System.Drawing.Size(560, 23);
            this.gradientLabel2.BorderAppearance = System.Windows.Forms.BorderStyle.None;
            this.gradientLabel2.BorderSides = ((System.Windows.Forms.Border3DSide)((((System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top) 
            | System.Windows.Forms.Border3DSide.Right) 
            | System.Windows.Forms.Border3DSide.Bottom)));
            this.gradientLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.gradientLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gradientLabel2.ForeColor = System.Drawing.Color.White;
            this.gradientLabel2.Location = new System.Drawing.Point(0, 200);
            this.gradientLabel2.Name = "gradientLabel2";
            this.gradientLabel2.Size = new System.Drawing.Size(560, 23);
            this.gradientLabel2.TabIndex = 6;
            this.gradientLabel2.Text = "2. Filter Scripts";
            this.gradientLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.BackgroundColor = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.GhostWhite, System.Drawing.Color.DarkSeaGreen);
            this.gradientPanel1.BorderSingle = System.Windows.Forms.ButtonBorderStyle.None;
            this.gradientPanel1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gradientPanel1.Controls.Add(this.cbAutoGenNote);
            this.gradientPanel1.Controls.Add(this.txtNotes);
            this.gradientPanel1.Controls.Add(this.label2);
            this.gradientPanel1.Controls.Add(this.txtTestCycle);
            this.gradientPanel1.Controls.Add(this.label1);
            this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.gradientPanel1.Location = new System.Drawing.Point(0, 23);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.Size = new System.Drawing.Size(560, 177);
            this.gradientPanel1.TabIndex = 7;
            // 
            // cbAutoGenNote
            // 
            this.cbAutoGenNote.AutoSize = true;
            this.cbAutoGenNote.BackColor = System.Drawing.Color.Transparent;
            this.cbAutoGenNote.Checked = true;
            this.cbAutoGenNote.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAutoGenNote.Location = new System.Drawing.Point(459, 155);
            this.cbAutoGenNote.Name = "cbAutoGenNote";
            this.cbAutoGenNote.Size = new System.Drawing.Size(95, 17);
            this.cbAutoGenNote.TabIndex = 9;
            this.cbAutoGenNote.Text = "Auto Generate";
            this.toolTips.SetToolTip(this.cbAutoGenNote, "Auto generate comments and title based on execution details.");
            this.cbAutoGenNote.UseVisualStyleBackColor = false;
            this.cbAutoGenNote.CheckedChanged += new System.EventHandler(this.cbAutoGenNote_CheckedChanged);
            // 
            // txtNotes
            // 
            this.txtNotes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNotes.Location = new System.Drawing.Point(77, 47);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.Size = new System.Drawing.Size(472, 90);
            this.txtNotes.TabIndex = 8;
            this.toolTips.SetToolTip(this.txtNotes, "Provide comments and notes for the excution.");
            this.txtNotes.TextChanged += new System.EventHandler(this.txtNotes_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(14, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Notes";
            // 
            // txtTestCycle
            // 
            this.txtTestCycle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTestCycle.Location = new System.Drawing.Point(77, 10);
            this.txtTestCycle.Name = "txtTestCycle";
            this.txtTestCycle.Size = new System.Drawing.Size(472, 20);
            this.txtTestCycle.TabIndex = 6;
            this.toolTips.SetToolTip(this.txtTestCycle, "Give the execution a name.");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(14, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Test Cycle";
            // 
            // gradientPanel2
            // 
            this.gradientPanel2.BackgroundColor = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.GhostWhite, System.Drawing.Color.LightBlue);
            this.gradientPanel2.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.gradientPanel2.BorderSides = System.Windows.Forms.Border3DSide.Bottom;
            this.gradientPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gradientPanel2.Controls.Add(this.lstTags);
            this.gradientPanel2.Controls.Add(this.lblSelected);
            this.gradientPanel2.Controls.Add(this.label3);
            this.gradientPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.gradientPanel2.Location = new System.Drawing.Point(0, 223);
            this.gradientPanel2.Name = "gradientPanel2";
            this.gradientPanel2.Size = new System.Drawing.Size(560, 155);
            this.gradientPanel2.TabIndex = 8;
            // 
            // lstTags
            // 
            this.lstTags.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstTags.FormattingEnabled = true;
            this.lstTags.Location = new System.Drawing.Point(9, 34);
            this.lstTags.Name = "lstTags";
            this.lstTags.Size = new System.Drawing.Size(539, 107);
            this.lstTags.TabIndex = 3;
            this.lstTags.SelectedIndexChanged += new System.EventHandler(this.lstTags_SelectedIndexChanged);
            this.lstTags.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lstTags_KeyUp);
            this.lstTags.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstTags_MouseUp);
            // 
            // lblSelected
            // 
            this.lblSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelected.BackColor = System.Drawing.Color.Transparent;
            this.lblSelected.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblSelected.Location = new System.Drawing.Point(79, 14);
            this.lblSelected.Name = "lblSelected";
            this.lblSelected.Size = new System.Drawing.Size(474, 17);
            this.lblSelected.TabIndex = 2;
            this.lblSelected.Text = "(x Selected)";
            this.lblSelected.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(5, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Filter (Tags):";
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(477, 528);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 9;
            this.cmdCancel.Text = "&Cancel";
            this.toolTips.SetToolTip(this.cmdCancel, "Cancel the execution.");
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // cmdManual
            // 
            this.cmdManual.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdManual.Location = new System.Drawing.Point(396, 528);
            this.cmdManual.Name = "cmdManual";
            this.cmdManual.Size = new System.Drawing.Size(75, 23);
            this.cmdManual.TabIndex = 10;
            this.cmdManual.Text = "&Execute";
            this.toolTips.SetToolTip(this.cmdManual, "Execute the script manually.");
            this.cmdManual.UseVisualStyleBackColor = true;
            this.cmdManual.Click += new System.EventHandler(this.cmdManual_Click);
            // 
            // button1
            // 
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(10, 528);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(102, 23);
            this.button1.TabIndex = 11;
            this.button1.Text = "&Export Script...";
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.button1, "Export the script as an Excel Sheet.");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // sfdExport
            // 
            this.sfdExport.DefaultExt = "xlsx";
            this.sfdExport.DereferenceLinks = false;
            this.sfdExport.Filter = "Excel 2013 Files|*.xlsx|Excel 2007 Files|*.xls|Comma Seperated Text Files|*.csv|XML Files|*.xml|All files|*.*";
            this.sfdExport.Title = "Export Script";
            // 
            // cbPrompts
            // 
            this.cbPrompts.AutoSize = true;
            this.cbPrompts.Checked = true;
            this.cbPrompts.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPrompts.Location = new System.Drawing.Point(424, 67);
            this.cbPrompts.Name = "cbPrompts";
            this.cbPrompts.Size = new System.Drawing.Size(110, 17);
            this.cbPrompts.TabIndex = 12;
            this.cbPrompts.Text = "Show Instructions";
            this.toolTips.SetToolTip(this.cbPrompts, "Provinde interactive propmpts based on comments that start \"#instruction: \"");
            this.cbPrompts.UseVisualStyleBackColor = true;
            this.cbPrompts.CheckedChanged += new System.EventHandler(this.cbPrompts_CheckedChanged);
            // 
            // toolTips
            // 
            this.toolTips.IsBalloon = true;
            // 
            // chkCFSP
            // 
            this.chkCFSP.AutoSize = true;
            this.chkCFSP.BackColor = System.Drawing.Color.Transparent;
            this.chkCFSP.Location = new System.Drawing.Point(17, 69);
            this.chkCFSP.Name = "chkCFSP";
            this.chkCFSP.Size = new System.Drawing.Size(136, 17);
            this.chkCFSP.TabIndex = 11;
            this.chkCFSP.Text = "Disable CFSP (Chrome)";
            this.toolTips.SetToolTip(this.chkCFSP, "Disable Cross-Domain IFrame Scripting Protection (Only works in Chrome)");
            this.chkCFSP.UseVisualStyleBackColor = false;
            this.chkCFSP.CheckedChanged += new System.EventHandler(this.ChkCFSP_CheckedChanged);
            // 
            // chkForceScript
            // 
            this.chkForceScript.AutoSize = true;
            this.chkForceScript.BackColor = System.Drawing.Color.Transparent;
            this.chkForceScript.Location = new System.Drawing.Point(159, 67);
            this.chkForceScript.Name = "chkForceScript";
            this.chkForceScript.Size = new System.Drawing.Size(133, 17);
            this.chkForceScript.TabIndex = 12;
            this.chkForceScript.Text = "Force JavaScript Load";
            this.toolTips.SetToolTip(this.chkForceScript, "Force load of the default javascript.  Could cause timeouts.");
            this.chkForceScript.UseVisualStyleBackColor = false;
            this.chkForceScript.CheckedChanged += new System.EventHandler(this.ChkForceScript_CheckedChanged);
            // 
            // chkMaxBrow
            // 
            this.chkMaxBrow.AutoSize = true;
            this.chkMaxBrow.BackColor = System.Drawing.Color.Transparent;
            this.chkMaxBrow.Location = new System.Drawing.Point(159, 90);
            this.chkMaxBrow.Name = "chkMaxBrow";
            this.chkMaxBrow.Size = new System.Drawing.Size(110, 17);
            this.chkMaxBrow.TabIndex = 16;
            this.chkMaxBrow.Text = "Maximise Browser";
            this.toolTips.SetToolTip(this.chkMaxBrow, "Request selenium maximises the browser window");
            this.chkMaxBrow.UseVisualStyleBackColor = false;
            this.chkMaxBrow.CheckedChanged += new System.EventHandler(this.ChkMaxBrow_CheckedChanged);
            // 
            // chkDebug
            // 
            this.chkDebug.AutoSize = true;
            this.chkDebug.BackColor = System.Drawing.Color.Transparent;
            this.chkDebug.Location = new System.Drawing.Point(17, 92);
            this.chkDebug.Name = "chkDebug";
            this.chkDebug.Size = new System.Drawing.Size(58, 17);
            this.chkDebug.TabIndex = 15;
            this.chkDebug.Text = "Debug";
            this.toolTips.SetToolTip(this.chkDebug, "Run script in debug mode.  Show protected vars.");
            this.chkDebug.UseVisualStyleBackColor = false;
            this.chkDebug.CheckedChanged += new System.EventHandler(this.ChkDebug_CheckedChanged);
            // 
            // gradientLabel3
            // 
            this.gradientLabel3.BackgroundColor = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.WhiteSmoke, System.Drawing.Color.DarkGoldenrod);
            this.gradientLabel3.BeforeTouchSize = new System.Drawing.Size(560, 23);
            this.gradientLabel3.BorderAppearance = System.Windows.Forms.BorderStyle.None;
            this.gradientLabel3.BorderSides = ((System.Windows.Forms.Border3DSide)((((System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top) 
            | System.Windows.Forms.Border3DSide.Right) 
            | System.Windows.Forms.Border3DSide.Bottom)));
            this.gradientLabel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.gradientLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gradientLabel3.ForeColor = System.Drawing.Color.White;
            this.gradientLabel3.Location = new System.Drawing.Point(0, 378);
            this.gradientLabel3.Name = "gradientLabel3";
            this.gradientLabel3.Size = new System.Drawing.Size(560, 23);
            this.gradientLabel3.TabIndex = 13;
            this.gradientLabel3.Text = "3. Configure";
            this.gradientLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gradientPanel3
            // 
            this.gradientPanel3.BackgroundColor = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.GhostWhite, System.Drawing.Color.LemonChiffon);
            this.gradientPanel3.BorderSingle = System.Windows.Forms.ButtonBorderStyle.None;
            this.gradientPanel3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gradientPanel3.Controls.Add(this.chkMaxBrow);
            this.gradientPanel3.Controls.Add(this.chkDebug);
            this.gradientPanel3.Controls.Add(this.label6);
            this.gradientPanel3.Controls.Add(this.label5);
            this.gradientPanel3.Controls.Add(this.cbPrompts);
            this.gradientPanel3.Controls.Add(this.chkForceScript);
            this.gradientPanel3.Controls.Add(this.chkCFSP);
            this.gradientPanel3.Controls.Add(this.chkStopOnFail);
            this.gradientPanel3.Controls.Add(this.chkFailQ);
            this.gradientPanel3.Controls.Add(this.pbSelenium);
            this.gradientPanel3.Controls.Add(this.cmdSelectSelenium);
            this.gradientPanel3.Controls.Add(this.label4);
            this.gradientPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.gradientPanel3.Location = new System.Drawing.Point(0, 401);
            this.gradientPanel3.Name = "gradientPanel3";
            this.gradientPanel3.Size = new System.Drawing.Size(560, 121);
            this.gradientPanel3.TabIndex = 14;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(421, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "Execution";
            this.label6.Click += new System.EventHandler(this.Label6_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(14, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Automation";
            // 
            // chkStopOnFail
            // 
            this.chkStopOnFail.AutoSize = true;
            this.chkStopOnFail.BackColor = System.Drawing.Color.Transparent;
            this.chkStopOnFail.Location = new System.Drawing.Point(424, 44);
            this.chkStopOnFail.Name = "chkStopOnFail";
            this.chkStopOnFail.Size = new System.Drawing.Size(84, 17);
            this.chkStopOnFail.TabIndex = 10;
            this.chkStopOnFail.Text = "Stop On Fail";
            this.chkStopOnFail.UseVisualStyleBackColor = false;
            this.chkStopOnFail.CheckedChanged += new System.EventHandler(this.ChkStopOnFail_CheckedChanged);
            // 
            // chkFailQ
            // 
            this.chkFailQ.AutoSize = true;
            this.chkFailQ.BackColor = System.Drawing.Color.Transparent;
            this.chkFailQ.Location = new System.Drawing.Point(424, 25);
            this.chkFailQ.Name = "chkFailQ";
            this.chkFailQ.Size = new System.Drawing.Size(77, 17);
            this.chkFailQ.TabIndex = 9;
            this.chkFailQ.Text = "Fail Quietly";
            this.chkFailQ.UseVisualStyleBackColor = false;
            this.chkFailQ.CheckedChanged += new System.EventHandler(this.ChkFailQ_CheckedChanged);
            // 
            // pbSelenium
            // 
            this.pbSelenium.BackColor = System.Drawing.Color.Moccasin;
            this.pbSelenium.Location = new System.Drawing.Point(153, 32);
            this.pbSelenium.Name = "pbSelenium";
            this.pbSelenium.Size = new System.Drawing.Size(23, 22);
            this.pbSelenium.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbSelenium.TabIndex = 8;
            this.pbSelenium.TabStop = false;
            this.pbSelenium.Click += new System.EventHandler(this.PbSelenium_Click);
            // 
            // cmdSelectSelenium
            // 
            this.cmdSelectSelenium.BackColor = System.Drawing.Color.Moccasin;
            this.cmdSelectSelenium.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSelectSelenium.ForeColor = System.Drawing.Color.Black;
            this.cmdSelectSelenium.Image = global::pickle.core.Properties.Resources.dropdown_sml;
            this.cmdSelectSelenium.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdSelectSelenium.Location = new System.Drawing.Point(149, 29);
            this.cmdSelectSelenium.Name = "cmdSelectSelenium";
            this.cmdSelectSelenium.Size = new System.Drawing.Size(256, 28);
            this.cmdSelectSelenium.TabIndex = 7;
            this.cmdSelectSelenium.Text = "???";
            this.cmdSelectSelenium.UseVisualStyleBackColor = false;
            this.cmdSelectSelenium.Click += new System.EventHandler(this.CmdSelectSelenium_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(12, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(137, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Run Browser Commands in:";
            // 
            // frmStartExec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 554);
            this.Controls.Add(this.gradientPanel3);
            this.Controls.Add(this.gradientLabel3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.cmdManual);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.gradientPanel2);
            this.Controls.Add(this.gradientLabel2);
            this.Controls.Add(this.gradientPanel1);
            this.Controls.Add(this.gradientLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmStartExec";
            this.Text = "Execute test cycle";
            this.Load += new System.EventHandler(this.frmStartExec_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).EndInit();
            this.gradientPanel1.ResumeLayout(false);
            this.gradientPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel2)).EndInit();
            this.gradientPanel2.ResumeLayout(false);
            this.gradientPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel3)).EndInit();
            this.gradientPanel3.ResumeLayout(false);
            this.gradientPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSelenium)).EndInit();
            this.ResumeLayout(false);

        }

        private Syncfusion.Windows.Forms.Tools.GradientLabel gradientLabel1;
        private Syncfusion.Windows.Forms.Tools.GradientLabel gradientLabel2;
        private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel1;
        private System.Windows.Forms.CheckBox cbAutoGenNote;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtTestCycle;
        private System.Windows.Forms.Label label1;
        private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdManual;
        private System.Windows.Forms.Label lblSelected;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.SaveFileDialog sfdExport;
        private System.Windows.Forms.ToolTip toolTips;
        private System.Windows.Forms.CheckBox cbPrompts;
        private System.Windows.Forms.CheckedListBox lstTags;
        private Syncfusion.Windows.Forms.Tools.GradientLabel gradientLabel3;
        private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel3;
        private System.Windows.Forms.Button cmdSelectSelenium;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pbSelenium;
        private System.Windows.Forms.CheckBox chkStopOnFail;
        private System.Windows.Forms.CheckBox chkFailQ;
        private System.Windows.Forms.CheckBox chkCFSP;
        private System.Windows.Forms.CheckBox chkForceScript;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkMaxBrow;
        private System.Windows.Forms.CheckBox chkDebug;
    }
}
