namespace pickle {
    public partial class frmResults {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.TabControl Report;
        private System.Windows.Forms.TabPage tabSummary;
        private Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.MultiColumnTreeView tvResults;
        private Syncfusion.Windows.Forms.Chart.ChartControl chartSummary;
        private System.Windows.Forms.ImageList imgNodes;
        private System.Windows.Forms.TabPage tabReport;
        private System.Windows.Forms.RichTextBox rtfText;
        private System.Windows.Forms.Panel pnlDefect;
        private System.Windows.Forms.TextBox txtDefectDesc;
        private System.Windows.Forms.Panel pnlDefectButts;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdSpellCheck;
        private System.Windows.Forms.Button cmdApply;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox cboScripts;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdvStyleInfo multiColumnTreeViewVisualStyleStandardColor1 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdvStyleInfo();
            Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdvSubItemStyleInfo multiColumnTreeViewVisualStyleStandardSubItemColor1 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdvSubItemStyleInfo();
            Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdvStyleInfo multiColumnTreeViewVisualStyleStandardColumnColor1 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdvStyleInfo();
            Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.MultiColumnTreeViewVisualStyle multiColumnTreeViewVisualStyle1 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.MultiColumnTreeViewVisualStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmResults));
            Syncfusion.Windows.Forms.Chart.ChartSeries chartSeries1 = new Syncfusion.Windows.Forms.Chart.ChartSeries();
            Syncfusion.Windows.Forms.Chart.ChartCustomShapeInfo chartCustomShapeInfo1 = new Syncfusion.Windows.Forms.Chart.ChartCustomShapeInfo();
            Syncfusion.Windows.Forms.Chart.ChartLineInfo chartLineInfo3 = new Syncfusion.Windows.Forms.Chart.ChartLineInfo();
            Syncfusion.Windows.Forms.Chart.ChartSeries chartSeries2 = new Syncfusion.Windows.Forms.Chart.ChartSeries();
            Syncfusion.Windows.Forms.Chart.ChartCustomShapeInfo chartCustomShapeInfo2 = new Syncfusion.Windows.Forms.Chart.ChartCustomShapeInfo();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.Report = new System.Windows.Forms.TabControl();
            this.tabSummary = new System.Windows.Forms.TabPage();
            this.tvResults = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.MultiColumnTreeView();
            this.imgNodes = new System.Windows.Forms.ImageList(this.components);
            this.chartSummary = new Syncfusion.Windows.Forms.Chart.ChartControl();
            this.tabReport = new System.Windows.Forms.TabPage();
            this.rtfText = new System.Windows.Forms.RichTextBox();
            this.pnlDefect = new System.Windows.Forms.Panel();
            this.txtDefectDesc = new System.Windows.Forms.TextBox();
            this.pnlDefectButts = new System.Windows.Forms.Panel();
            this.cmdApply = new System.Windows.Forms.Button();
            this.cmdSpellCheck = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.cboScripts = new System.Windows.Forms.ToolStripComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.Report.SuspendLayout();
            this.tabSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvResults)).BeginInit();
            this.tabReport.SuspendLayout();
            this.pnlDefect.SuspendLayout();
            this.pnlDefectButts.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Location = new System.Drawing.Point(129, 135);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(8, 8);
            this.treeView1.TabIndex = 2;
            // 
            // Report
            // 
            this.Report.Controls.Add(this.tabSummary);
            this.Report.Controls.Add(this.tabReport);
            this.Report.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Report.Location = new System.Drawing.Point(0, 0);
            this.Report.Name = "Report";
            this.Report.SelectedIndex = 0;
            this.Report.Size = new System.Drawing.Size(621, 499);
            this.Report.TabIndex = 4;
            this.Report.SelectedIndexChanged += new System.EventHandler(this.tabs_SelectedIndexChanged);
            // 
            // tabSummary
            // 
            this.tabSummary.Controls.Add(this.tvResults);
            this.tabSummary.Controls.Add(this.chartSummary);
            this.tabSummary.Location = new System.Drawing.Point(4, 22);
            this.tabSummary.Name = "tabSummary";
            this.tabSummary.Padding = new System.Windows.Forms.Padding(3);
            this.tabSummary.Size = new System.Drawing.Size(613, 473);
            this.tabSummary.TabIndex = 0;
            this.tabSummary.Text = "Execution Summary";
            this.tabSummary.UseVisualStyleBackColor = true;
            // 
            // tvResults
            // 
            this.tvResults.AutoAdjustMultiLineHeight = true;
            multiColumnTreeViewVisualStyleStandardColor1.CheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            multiColumnTreeViewVisualStyleStandardColor1.DisabledCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            multiColumnTreeViewVisualStyleStandardColor1.DisabledOptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            multiColumnTreeViewVisualStyleStandardColor1.HoverCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            multiColumnTreeViewVisualStyleStandardColor1.HoverOptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(236)))), ((int)(((byte)(249)))));
            multiColumnTreeViewVisualStyleStandardColor1.IntermediateCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            multiColumnTreeViewVisualStyleStandardColor1.IntermediateDisabledCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            multiColumnTreeViewVisualStyleStandardColor1.IntermediateHoverCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            multiColumnTreeViewVisualStyleStandardColor1.OptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            multiColumnTreeViewVisualStyleStandardColor1.SelectedOptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.tvResults.BaseStylePairs.AddRange(new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair[] {
            new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair("Standard", multiColumnTreeViewVisualStyleStandardColor1),
            new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair("Standard - SubItem", multiColumnTreeViewVisualStyleStandardSubItemColor1),
            new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair("Standard - Column", multiColumnTreeViewVisualStyleStandardColumnColor1)});
            this.tvResults.BeforeTouchSize = new System.Drawing.Size(607, 241);
            this.tvResults.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvResults.ColumnsHeaderBackground = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.tvResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvResults.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvResults.HelpTextControl.Location = new System.Drawing.Point(0, 0);
            this.tvResults.HelpTextControl.Name = "m_helpText";
            this.tvResults.HelpTextControl.Size = new System.Drawing.Size(49, 15);
            this.tvResults.HelpTextControl.TabIndex = 0;
            this.tvResults.HelpTextControl.Text = "help text";
            this.tvResults.Location = new System.Drawing.Point(3, 229);
            this.tvResults.Name = "tvResults";
            this.tvResults.Size = new System.Drawing.Size(607, 241);
            this.tvResults.StateImageList = this.imgNodes;
            this.tvResults.TabIndex = 5;
            this.tvResults.Text = "multiColumnTreeView1";
            multiColumnTreeViewVisualStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            multiColumnTreeViewVisualStyle1.TreeNodeAdvStyle.CheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            multiColumnTreeViewVisualStyle1.TreeNodeAdvStyle.DisabledCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            multiColumnTreeViewVisualStyle1.TreeNodeAdvStyle.DisabledOptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            multiColumnTreeViewVisualStyle1.TreeNodeAdvStyle.HoverCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            multiColumnTreeViewVisualStyle1.TreeNodeAdvStyle.HoverOptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(236)))), ((int)(((byte)(249)))));
            multiColumnTreeViewVisualStyle1.TreeNodeAdvStyle.IntermediateCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            multiColumnTreeViewVisualStyle1.TreeNodeAdvStyle.IntermediateDisabledCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            multiColumnTreeViewVisualStyle1.TreeNodeAdvStyle.IntermediateHoverCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            multiColumnTreeViewVisualStyle1.TreeNodeAdvStyle.OptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            multiColumnTreeViewVisualStyle1.TreeNodeAdvStyle.SelectedOptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.tvResults.ThemeStyle = multiColumnTreeViewVisualStyle1;
            this.tvResults.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
            this.tvResults.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvResults.ToolTipControl.Location = new System.Drawing.Point(0, 0);
            this.tvResults.ToolTipControl.Name = "m_toolTip";
            this.tvResults.ToolTipControl.Size = new System.Drawing.Size(41, 15);
            this.tvResults.ToolTipControl.TabIndex = 1;
            this.tvResults.ToolTipControl.Text = "toolTip";
            // 
            // imgNodes
            // 
            this.imgNodes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgNodes.ImageStream")));
            this.imgNodes.TransparentColor = System.Drawing.Color.Transparent;
            this.imgNodes.Images.SetKeyName(0, "testPass.png");
            this.imgNodes.Images.SetKeyName(1, "testError.png");
            this.imgNodes.Images.SetKeyName(2, "testSkip.png");
            this.imgNodes.Images.SetKeyName(3, "testNR.png");
            this.imgNodes.Images.SetKeyName(4, "testWarn.png");
            this.imgNodes.Images.SetKeyName(5, "stepPass.png");
            this.imgNodes.Images.SetKeyName(6, "stepError.png");
            this.imgNodes.Images.SetKeyName(7, "stepSkip.png");
            this.imgNodes.Images.SetKeyName(8, "stepNR.png");
            this.imgNodes.Images.SetKeyName(9, "stepWarn.png");
            this.imgNodes.Images.SetKeyName(10, "testtube_sml.png");
            // 
            // chartSummary
            // 
            this.chartSummary.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.chartSummary.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.chartSummary.ChartArea.CursorLocation = new System.Drawing.Point(0, 0);
            this.chartSummary.ChartArea.CursorReDraw = false;
            this.chartSummary.ChartInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.chartSummary.CustomPalette = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(144)))), ((int)(((byte)(34))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(190)))), ((int)(((byte)(82))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(222)))), ((int)(((byte)(37))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(66)))), ((int)(((byte)(153))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(90)))), ((int)(((byte)(36))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(72)))), ((int)(((byte)(38)))))};
            this.chartSummary.DataSourceName = "[none]";
            this.chartSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.chartSummary.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chartSummary.IsWindowLess = false;
            this.chartSummary.Legend.Location = new System.Drawing.Point(496, 31);
            this.chartSummary.Localize = null;
            this.chartSummary.Location = new System.Drawing.Point(3, 3);
            this.chartSummary.Name = "chartSummary";
            this.chartSummary.Palette = Syncfusion.Windows.Forms.Chart.ChartColorPalette.Custom;
            this.chartSummary.PrimaryXAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chartSummary.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chartSummary.PrimaryXAxis.LogLabelsDisplayMode = Syncfusion.Windows.Forms.Chart.LogLabelsDisplayMode.None;
            this.chartSummary.PrimaryXAxis.Margin = true;
            this.chartSummary.PrimaryXAxis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chartSummary.PrimaryXAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chartSummary.PrimaryYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chartSummary.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chartSummary.PrimaryYAxis.LogLabelsDisplayMode = Syncfusion.Windows.Forms.Chart.LogLabelsDisplayMode.None;
            this.chartSummary.PrimaryYAxis.Margin = true;
            this.chartSummary.PrimaryYAxis.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(183)))));
            this.chartSummary.PrimaryYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            chartSeries1.FancyToolTip.ResizeInsideSymbol = true;
            chartSeries1.Name = "Default0";
            chartSeries1.Resolution = 0D;
            chartSeries1.StackingGroup = "Default Group";
            chartSeries1.Style.AltTagFormat = "";
            chartSeries1.Style.DrawTextShape = false;
            chartLineInfo3.Alignment = System.Drawing.Drawing2D.PenAlignment.Center;
            chartLineInfo3.Color = System.Drawing.SystemColors.ControlText;
            chartLineInfo3.DashPattern = null;
            chartLineInfo3.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            chartLineInfo3.Width = 1F;
            chartCustomShapeInfo1.Border = chartLineInfo3;
            chartCustomShapeInfo1.Color = System.Drawing.SystemColors.HighlightText;
            chartCustomShapeInfo1.Type = Syncfusion.Windows.Forms.Chart.ChartCustomShape.RoundedRectangle;
            chartSeries1.Style.TextShape = chartCustomShapeInfo1;
            chartSeries1.Text = "Default0";
            chartSeries1.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.StackingColumn100;
            chartSeries2.FancyToolTip.ResizeInsideSymbol = true;
            chartSeries2.Name = "Default1";
            chartSeries2.Resolution = 0D;
            chartSeries2.StackingGroup = "Default Group";
            chartSeries2.Style.AltTagFormat = "";
            chartSeries2.Style.DrawTextShape = false;
            chartCustomShapeInfo2.Border = chartLineInfo3;
            chartCustomShapeInfo2.Color = System.Drawing.SystemColors.HighlightText;
            chartCustomShapeInfo2.Type = Syncfusion.Windows.Forms.Chart.ChartCustomShape.RoundedRectangle;
            chartSeries2.Style.TextShape = chartCustomShapeInfo2;
            chartSeries2.Text = "Default1";
            chartSeries2.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.StackingColumn100;
            this.chartSummary.Series.Add(chartSeries1);
            this.chartSummary.Series.Add(chartSeries2);
            this.chartSummary.Size = new System.Drawing.Size(607, 226);
            this.chartSummary.TabIndex = 4;
            this.chartSummary.Title.Name = "Default";
            this.chartSummary.VisualTheme = "";
            // 
            // tabReport
            // 
            this.tabReport.Controls.Add(this.rtfText);
            this.tabReport.Controls.Add(this.pnlDefect);
            this.tabReport.Controls.Add(this.toolStrip1);
            this.tabReport.Location = new System.Drawing.Point(4, 22);
            this.tabReport.Name = "tabReport";
            this.tabReport.Padding = new System.Windows.Forms.Padding(3);
            this.tabReport.Size = new System.Drawing.Size(613, 473);
            this.tabReport.TabIndex = 1;
            this.tabReport.Text = "Report";
            this.tabReport.UseVisualStyleBackColor = true;
            // 
            // rtfText
            // 
            this.rtfText.BackColor = System.Drawing.Color.White;
            this.rtfText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtfText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtfText.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtfText.Location = new System.Drawing.Point(3, 28);
            this.rtfText.Name = "rtfText";
            this.rtfText.ReadOnly = true;
            this.rtfText.Size = new System.Drawing.Size(372, 442);
            this.rtfText.TabIndex = 1;
            this.rtfText.Text = "";
            // 
            // pnlDefect
            // 
            this.pnlDefect.BackColor = System.Drawing.Color.AliceBlue;
            this.pnlDefect.Controls.Add(this.txtDefectDesc);
            this.pnlDefect.Controls.Add(this.pnlDefectButts);
            this.pnlDefect.Controls.Add(this.label1);
            this.pnlDefect.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlDefect.Location = new System.Drawing.Point(375, 28);
            this.pnlDefect.Name = "pnlDefect";
            this.pnlDefect.Padding = new System.Windows.Forms.Padding(5);
            this.pnlDefect.Size = new System.Drawing.Size(235, 442);
            this.pnlDefect.TabIndex = 2;
            // 
            // txtDefectDesc
            // 
            this.txtDefectDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDefectDesc.Location = new System.Drawing.Point(5, 23);
            this.txtDefectDesc.Multiline = true;
            this.txtDefectDesc.Name = "txtDefectDesc";
            this.txtDefectDesc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDefectDesc.Size = new System.Drawing.Size(225, 380);
            this.txtDefectDesc.TabIndex = 1;
            // 
            // pnlDefectButts
            // 
            this.pnlDefectButts.Controls.Add(this.cmdApply);
            this.pnlDefectButts.Controls.Add(this.cmdSpellCheck);
            this.pnlDefectButts.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDefectButts.Location = new System.Drawing.Point(5, 403);
            this.pnlDefectButts.Name = "pnlDefectButts";
            this.pnlDefectButts.Size = new System.Drawing.Size(225, 34);
            this.pnlDefectButts.TabIndex = 3;
            // 
            // cmdApply
            // 
            this.cmdApply.Location = new System.Drawing.Point(3, 6);
            this.cmdApply.Name = "cmdApply";
            this.cmdApply.Size = new System.Drawing.Size(101, 23);
            this.cmdApply.TabIndex = 1;
            this.cmdApply.Text = "<- Apply to Report";
            this.toolTip1.SetToolTip(this.cmdApply, "Update report with updated defect description");
            this.cmdApply.UseVisualStyleBackColor = true;
            this.cmdApply.Click += new System.EventHandler(this.cmdApply_Click);
            // 
            // cmdSpellCheck
            // 
            this.cmdSpellCheck.BackgroundImage = global::pickle.Properties.Resources.spell_red;
            this.cmdSpellCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cmdSpellCheck.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdSpellCheck.Location = new System.Drawing.Point(200, 5);
            this.cmdSpellCheck.Name = "cmdSpellCheck";
            this.cmdSpellCheck.Size = new System.Drawing.Size(22, 27);
            this.cmdSpellCheck.TabIndex = 0;
            this.toolTip1.SetToolTip(this.cmdSpellCheck, "Check spellings...");
            this.cmdSpellCheck.UseVisualStyleBackColor = true;
            this.cmdSpellCheck.Click += new System.EventHandler(this.cmdSpellCheck_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 10);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.label1.Size = new System.Drawing.Size(88, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Defect Summary:";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.cboScripts});
            this.toolStrip1.Location = new System.Drawing.Point(3, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(607, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(61, 22);
            this.toolStripLabel1.Text = "Test Script";
            // 
            // cboScripts
            // 
            this.cboScripts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboScripts.Name = "cboScripts";
            this.cboScripts.Size = new System.Drawing.Size(300, 25);
            this.cboScripts.SelectedIndexChanged += new System.EventHandler(this.cboScripts_SelectedIndexChanged);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // frmResults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(621, 499);
            this.Controls.Add(this.Report);
            this.Controls.Add(this.treeView1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmResults";
            this.Text = "Report";
            this.Activated += new System.EventHandler(this.frmResults_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmResults_FormClosing);
            this.Load += new System.EventHandler(this.frmResults_Load);
            this.Report.ResumeLayout(false);
            this.tabSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tvResults)).EndInit();
            this.tabReport.ResumeLayout(false);
            this.tabReport.PerformLayout();
            this.pnlDefect.ResumeLayout(false);
            this.pnlDefect.PerformLayout();
            this.pnlDefectButts.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
