namespace pickle.automation {
    partial class frmSeleniumCheck {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSeleniumCheck));
            this.lstBrowsers = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.imlIcons = new System.Windows.Forms.ImageList(this.components);
            this.lblInstr = new System.Windows.Forms.Label();
            this.pnlScan = new System.Windows.Forms.Panel();
            this.htmlCons = new Syncfusion.Windows.Forms.HTMLUI.HTMLUIControl();
            this.rgProg = new Syncfusion.Windows.Forms.Gauge.RadialGauge();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdCopy = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.mnuCopy = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCopyText = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopyHtml = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlScan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.htmlCons)).BeginInit();
            this.panel1.SuspendLayout();
            this.mnuCopy.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstBrowsers
            // 
            this.lstBrowsers.CheckBoxes = true;
            this.lstBrowsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lstBrowsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstBrowsers.FullRowSelect = true;
            this.lstBrowsers.GridLines = true;
            this.lstBrowsers.HideSelection = false;
            this.lstBrowsers.Location = new System.Drawing.Point(0, 31);
            this.lstBrowsers.MultiSelect = false;
            this.lstBrowsers.Name = "lstBrowsers";
            this.lstBrowsers.Size = new System.Drawing.Size(674, 260);
            this.lstBrowsers.SmallImageList = this.imlIcons;
            this.lstBrowsers.TabIndex = 1;
            this.lstBrowsers.UseCompatibleStateImageBehavior = false;
            this.lstBrowsers.View = System.Windows.Forms.View.Details;
            this.lstBrowsers.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.LstBrowsers_ItemChecked);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Browser";
            this.columnHeader1.Width = 289;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Driver Version";
            this.columnHeader2.Width = 142;
            // 
            // imlIcons
            // 
            this.imlIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imlIcons.ImageSize = new System.Drawing.Size(16, 16);
            this.imlIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lblInstr
            // 
            this.lblInstr.BackColor = System.Drawing.Color.Gold;
            this.lblInstr.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInstr.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstr.ForeColor = System.Drawing.Color.DimGray;
            this.lblInstr.Location = new System.Drawing.Point(0, 0);
            this.lblInstr.Name = "lblInstr";
            this.lblInstr.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblInstr.Size = new System.Drawing.Size(674, 31);
            this.lblInstr.TabIndex = 3;
            this.lblInstr.Text = "Step 1 - Select drivers to check";
            // 
            // pnlScan
            // 
            this.pnlScan.BackColor = System.Drawing.Color.DimGray;
            this.pnlScan.Controls.Add(this.htmlCons);
            this.pnlScan.Controls.Add(this.rgProg);
            this.pnlScan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScan.Location = new System.Drawing.Point(0, 31);
            this.pnlScan.Name = "pnlScan";
            this.pnlScan.Size = new System.Drawing.Size(674, 260);
            this.pnlScan.TabIndex = 4;
            this.pnlScan.Visible = false;
            // 
            // htmlCons
            // 
            this.htmlCons.AutoScroll = true;
            this.htmlCons.AutoScrollMinSize = new System.Drawing.Size(425, 243);
            this.htmlCons.BackColor = System.Drawing.Color.Black;
            this.htmlCons.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.htmlCons.BorderColor = System.Drawing.Color.Snow;
            this.htmlCons.BorderSides = System.Windows.Forms.Border3DSide.Right;
            this.htmlCons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.htmlCons.DefaultFormat.BackgroundColor = System.Drawing.SystemColors.Control;
            this.htmlCons.DefaultFormat.ForeColor = System.Drawing.Color.White;
            this.htmlCons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlCons.ForeColor = System.Drawing.Color.White;
            this.htmlCons.Location = new System.Drawing.Point(230, 0);
            this.htmlCons.Name = "htmlCons";
            this.htmlCons.ShowTitle = false;
            this.htmlCons.Size = new System.Drawing.Size(444, 260);
            this.htmlCons.TabIndex = 5;
            this.htmlCons.Text = "htmluiControl1";
            this.htmlCons.LinkClicked += new Syncfusion.Windows.Forms.HTMLUI.LinkForwardEventHandler(this.HtmlCons_LinkClicked);
            this.htmlCons.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HtmlCons_KeyPress);
            this.htmlCons.KeyUp += new System.Windows.Forms.KeyEventHandler(this.HtmlCons_KeyUp);
            this.htmlCons.Layout += new System.Windows.Forms.LayoutEventHandler(this.HtmlCons_Layout);
            // 
            // rgProg
            // 
            this.rgProg.ArcThickness = 10F;
            this.rgProg.BackgroundGradientEndColor = System.Drawing.Color.LightSteelBlue;
            this.rgProg.BackgroundGradientStartColor = System.Drawing.Color.Azure;
            this.rgProg.CanOverrideStyle = true;
            this.rgProg.Dock = System.Windows.Forms.DockStyle.Left;
            this.rgProg.EnableCustomNeedles = false;
            this.rgProg.FillColor = System.Drawing.Color.DarkGray;
            this.rgProg.GaugeArcColor = System.Drawing.Color.OliveDrab;
            this.rgProg.GaugeLabel = "Progress";
            this.rgProg.GaugeLableColor = System.Drawing.Color.Black;
            this.rgProg.GaugeLableFont = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rgProg.GaugeValueFont = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rgProg.Location = new System.Drawing.Point(0, 0);
            this.rgProg.MaximumValue = 100F;
            this.rgProg.MinimumSize = new System.Drawing.Size(125, 125);
            this.rgProg.Name = "rgProg";
            this.rgProg.NeedleColor = System.Drawing.Color.DarkGreen;
            this.rgProg.NeedleStyle = Syncfusion.Windows.Forms.Gauge.NeedleStyle.Pointer;
            this.rgProg.ShowTicks = true;
            this.rgProg.Size = new System.Drawing.Size(230, 230);
            this.rgProg.TabIndex = 3;
            this.rgProg.TextOrientation = Syncfusion.Windows.Forms.Gauge.TextOrientation.SlideOver;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.AliceBlue;
            this.panel1.Controls.Add(this.cmdCopy);
            this.panel1.Controls.Add(this.cmdOK);
            this.panel1.Controls.Add(this.cmdCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 291);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(674, 41);
            this.panel1.TabIndex = 6;
            // 
            // cmdCopy
            // 
            this.cmdCopy.Image = global::pickle.automation.Properties.Resources.copy_sml;
            this.cmdCopy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdCopy.Location = new System.Drawing.Point(3, 4);
            this.cmdCopy.Name = "cmdCopy";
            this.cmdCopy.Size = new System.Drawing.Size(133, 32);
            this.cmdCopy.TabIndex = 2;
            this.cmdCopy.Text = "Copy Console...";
            this.cmdCopy.UseVisualStyleBackColor = true;
            this.cmdCopy.Visible = false;
            this.cmdCopy.Click += new System.EventHandler(this.CmdCopy_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Enabled = false;
            this.cmdOK.Location = new System.Drawing.Point(490, 4);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(86, 32);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Text = "Start";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(580, 4);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(86, 32);
            this.cmdCancel.TabIndex = 0;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCopyText,
            this.mnuCopyHtml});
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.Size = new System.Drawing.Size(133, 48);
            this.mnuCopy.Opening += new System.ComponentModel.CancelEventHandler(this.MnuCopy_Opening);
            // 
            // mnuCopyText
            // 
            this.mnuCopyText.Name = "mnuCopyText";
            this.mnuCopyText.Size = new System.Drawing.Size(132, 22);
            this.mnuCopyText.Text = "Copy Text";
            this.mnuCopyText.Click += new System.EventHandler(this.MnuCopyText_Click);
            // 
            // mnuCopyHtml
            // 
            this.mnuCopyHtml.Name = "mnuCopyHtml";
            this.mnuCopyHtml.Size = new System.Drawing.Size(132, 22);
            this.mnuCopyHtml.Text = "Copy Html";
            this.mnuCopyHtml.Click += new System.EventHandler(this.MnuCopyHtml_Click);
            // 
            // frmSeleniumCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(674, 332);
            this.ControlBox = false;
            this.Controls.Add(this.pnlScan);
            this.Controls.Add(this.lstBrowsers);
            this.Controls.Add(this.lblInstr);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSeleniumCheck";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Check Selenium Drivers";
            this.Load += new System.EventHandler(this.FrmSeleniumCheck_Load);
            this.pnlScan.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.htmlCons)).EndInit();
            this.panel1.ResumeLayout(false);
            this.mnuCopy.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListView lstBrowsers;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ImageList imlIcons;
        private System.Windows.Forms.Label lblInstr;
        private System.Windows.Forms.Panel pnlScan;
        private Syncfusion.Windows.Forms.HTMLUI.HTMLUIControl htmlCons;
        private Syncfusion.Windows.Forms.Gauge.RadialGauge rgProg;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdCopy;
        private System.Windows.Forms.ContextMenuStrip mnuCopy;
        private System.Windows.Forms.ToolStripMenuItem mnuCopyText;
        private System.Windows.Forms.ToolStripMenuItem mnuCopyHtml;
    }
}
