namespace pickle
{
    partial class frmPrefs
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
            this.grpDriver = new System.Windows.Forms.GroupBox();
            this.txtDriverPath = new System.Windows.Forms.TextBox();
            this.cmdDriverPath = new System.Windows.Forms.Button();
            this.grpView = new System.Windows.Forms.GroupBox();
            this.lblColorScheme = new System.Windows.Forms.Label();
            this.cboColorScheme = new System.Windows.Forms.ComboBox();
            this.lblZoom = new System.Windows.Forms.Label();
            this.udZoom = new System.Windows.Forms.NumericUpDown();
            this.chkWhiteSpace = new System.Windows.Forms.CheckBox();
            this.chkEOL = new System.Windows.Forms.CheckBox();
            this.chkLineNumbers = new System.Windows.Forms.CheckBox();
            this.grpAssoc = new System.Windows.Forms.GroupBox();
            this.chkFeature = new System.Windows.Forms.CheckBox();
            this.chkCumber = new System.Windows.Forms.CheckBox();
            this.chkPHP = new System.Windows.Forms.CheckBox();
            this.chkJSON = new System.Windows.Forms.CheckBox();
            this.chkYML = new System.Windows.Forms.CheckBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.fbdDriverPath = new System.Windows.Forms.FolderBrowserDialog();
            this.grpDriver.SuspendLayout();
            this.grpView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udZoom)).BeginInit();
            this.grpAssoc.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDriver
            // 
            this.grpDriver.Controls.Add(this.txtDriverPath);
            this.grpDriver.Controls.Add(this.cmdDriverPath);
            this.grpDriver.Location = new System.Drawing.Point(12, 12);
            this.grpDriver.Name = "grpDriver";
            this.grpDriver.Size = new System.Drawing.Size(400, 52);
            this.grpDriver.TabIndex = 0;
            this.grpDriver.TabStop = false;
            this.grpDriver.Text = "Browser driver folder";
            // 
            // txtDriverPath
            // 
            this.txtDriverPath.Location = new System.Drawing.Point(8, 20);
            this.txtDriverPath.Name = "txtDriverPath";
            this.txtDriverPath.Size = new System.Drawing.Size(348, 20);
            this.txtDriverPath.TabIndex = 0;
            // 
            // cmdDriverPath
            // 
            this.cmdDriverPath.Location = new System.Drawing.Point(362, 18);
            this.cmdDriverPath.Name = "cmdDriverPath";
            this.cmdDriverPath.Size = new System.Drawing.Size(30, 23);
            this.cmdDriverPath.TabIndex = 1;
            this.cmdDriverPath.Text = "...";
            this.cmdDriverPath.UseVisualStyleBackColor = true;
            this.cmdDriverPath.Click += new System.EventHandler(this.cmdDriverPath_Click);
            // 
            // grpView
            // 
            this.grpView.Controls.Add(this.lblColorScheme);
            this.grpView.Controls.Add(this.cboColorScheme);
            this.grpView.Controls.Add(this.lblZoom);
            this.grpView.Controls.Add(this.udZoom);
            this.grpView.Controls.Add(this.chkWhiteSpace);
            this.grpView.Controls.Add(this.chkEOL);
            this.grpView.Controls.Add(this.chkLineNumbers);
            this.grpView.Location = new System.Drawing.Point(12, 70);
            this.grpView.Name = "grpView";
            this.grpView.Size = new System.Drawing.Size(196, 160);
            this.grpView.TabIndex = 1;
            this.grpView.TabStop = false;
            this.grpView.Text = "Editor view";
            // 
            // lblColorScheme
            // 
            this.lblColorScheme.AutoSize = true;
            this.lblColorScheme.Location = new System.Drawing.Point(8, 23);
            this.lblColorScheme.Name = "lblColorScheme";
            this.lblColorScheme.Size = new System.Drawing.Size(72, 13);
            this.lblColorScheme.TabIndex = 0;
            this.lblColorScheme.Text = "Colour scheme";
            // 
            // cboColorScheme
            // 
            this.cboColorScheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColorScheme.Location = new System.Drawing.Point(92, 20);
            this.cboColorScheme.Name = "cboColorScheme";
            this.cboColorScheme.Size = new System.Drawing.Size(96, 21);
            this.cboColorScheme.TabIndex = 1;
            // 
            // lblZoom
            // 
            this.lblZoom.AutoSize = true;
            this.lblZoom.Location = new System.Drawing.Point(8, 52);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new System.Drawing.Size(34, 13);
            this.lblZoom.TabIndex = 2;
            this.lblZoom.Text = "Zoom";
            // 
            // udZoom
            // 
            this.udZoom.Location = new System.Drawing.Point(92, 50);
            this.udZoom.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.udZoom.Minimum = new decimal(new int[] { 10, 0, 0, -2147483648 });
            this.udZoom.Name = "udZoom";
            this.udZoom.Size = new System.Drawing.Size(96, 20);
            this.udZoom.TabIndex = 3;
            // 
            // chkWhiteSpace
            // 
            this.chkWhiteSpace.AutoSize = true;
            this.chkWhiteSpace.Location = new System.Drawing.Point(10, 82);
            this.chkWhiteSpace.Name = "chkWhiteSpace";
            this.chkWhiteSpace.Size = new System.Drawing.Size(110, 17);
            this.chkWhiteSpace.TabIndex = 4;
            this.chkWhiteSpace.Text = "Show white space";
            this.chkWhiteSpace.UseVisualStyleBackColor = true;
            // 
            // chkEOL
            // 
            this.chkEOL.AutoSize = true;
            this.chkEOL.Location = new System.Drawing.Point(10, 105);
            this.chkEOL.Name = "chkEOL";
            this.chkEOL.Size = new System.Drawing.Size(104, 17);
            this.chkEOL.TabIndex = 5;
            this.chkEOL.Text = "Show line ends";
            this.chkEOL.UseVisualStyleBackColor = true;
            // 
            // chkLineNumbers
            // 
            this.chkLineNumbers.AutoSize = true;
            this.chkLineNumbers.Location = new System.Drawing.Point(10, 128);
            this.chkLineNumbers.Name = "chkLineNumbers";
            this.chkLineNumbers.Size = new System.Drawing.Size(118, 17);
            this.chkLineNumbers.TabIndex = 6;
            this.chkLineNumbers.Text = "Show line numbers";
            this.chkLineNumbers.UseVisualStyleBackColor = true;
            // 
            // grpAssoc
            // 
            this.grpAssoc.Controls.Add(this.chkFeature);
            this.grpAssoc.Controls.Add(this.chkCumber);
            this.grpAssoc.Controls.Add(this.chkPHP);
            this.grpAssoc.Controls.Add(this.chkJSON);
            this.grpAssoc.Controls.Add(this.chkYML);
            this.grpAssoc.Location = new System.Drawing.Point(216, 70);
            this.grpAssoc.Name = "grpAssoc";
            this.grpAssoc.Size = new System.Drawing.Size(196, 160);
            this.grpAssoc.TabIndex = 2;
            this.grpAssoc.TabStop = false;
            this.grpAssoc.Text = "Open with Pickle";
            // 
            // chkFeature
            // 
            this.chkFeature.AutoSize = true;
            this.chkFeature.Location = new System.Drawing.Point(10, 22);
            this.chkFeature.Name = "chkFeature";
            this.chkFeature.Size = new System.Drawing.Size(120, 17);
            this.chkFeature.TabIndex = 0;
            this.chkFeature.Text = "Feature files (.feature)";
            this.chkFeature.UseVisualStyleBackColor = true;
            // 
            // chkCumber
            // 
            this.chkCumber.AutoSize = true;
            this.chkCumber.Location = new System.Drawing.Point(10, 45);
            this.chkCumber.Name = "chkCumber";
            this.chkCumber.Size = new System.Drawing.Size(120, 17);
            this.chkCumber.TabIndex = 1;
            this.chkCumber.Text = "Pickle scripts (.cumber)";
            this.chkCumber.UseVisualStyleBackColor = true;
            // 
            // chkPHP
            // 
            this.chkPHP.AutoSize = true;
            this.chkPHP.Location = new System.Drawing.Point(10, 68);
            this.chkPHP.Name = "chkPHP";
            this.chkPHP.Size = new System.Drawing.Size(120, 17);
            this.chkPHP.TabIndex = 2;
            this.chkPHP.Text = "PHP scripts (.php)";
            this.chkPHP.UseVisualStyleBackColor = true;
            // 
            // chkJSON
            // 
            this.chkJSON.AutoSize = true;
            this.chkJSON.Location = new System.Drawing.Point(10, 91);
            this.chkJSON.Name = "chkJSON";
            this.chkJSON.Size = new System.Drawing.Size(120, 17);
            this.chkJSON.TabIndex = 3;
            this.chkJSON.Text = "JSON files (.json)";
            this.chkJSON.UseVisualStyleBackColor = true;
            // 
            // chkYML
            // 
            this.chkYML.AutoSize = true;
            this.chkYML.Location = new System.Drawing.Point(10, 114);
            this.chkYML.Name = "chkYML";
            this.chkYML.Size = new System.Drawing.Size(120, 17);
            this.chkYML.TabIndex = 4;
            this.chkYML.Text = "YAML files (.yml)";
            this.chkYML.UseVisualStyleBackColor = true;
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(256, 240);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 3;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(337, 240);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // frmPrefs
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(424, 275);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.grpAssoc);
            this.Controls.Add(this.grpView);
            this.Controls.Add(this.grpDriver);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrefs";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preferences";
            this.Load += new System.EventHandler(this.frmPrefs_Load);
            this.grpDriver.ResumeLayout(false);
            this.grpDriver.PerformLayout();
            this.grpView.ResumeLayout(false);
            this.grpView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udZoom)).EndInit();
            this.grpAssoc.ResumeLayout(false);
            this.grpAssoc.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpDriver;
        private System.Windows.Forms.TextBox txtDriverPath;
        private System.Windows.Forms.Button cmdDriverPath;
        private System.Windows.Forms.GroupBox grpView;
        private System.Windows.Forms.Label lblColorScheme;
        private System.Windows.Forms.ComboBox cboColorScheme;
        private System.Windows.Forms.Label lblZoom;
        private System.Windows.Forms.NumericUpDown udZoom;
        private System.Windows.Forms.CheckBox chkWhiteSpace;
        private System.Windows.Forms.CheckBox chkEOL;
        private System.Windows.Forms.CheckBox chkLineNumbers;
        private System.Windows.Forms.GroupBox grpAssoc;
        private System.Windows.Forms.CheckBox chkFeature;
        private System.Windows.Forms.CheckBox chkCumber;
        private System.Windows.Forms.CheckBox chkPHP;
        private System.Windows.Forms.CheckBox chkJSON;
        private System.Windows.Forms.CheckBox chkYML;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.FolderBrowserDialog fbdDriverPath;
    }
}
