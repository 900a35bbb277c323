using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;

namespace pickle
{
    partial class frmGherkinEditor
    {





        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ScintillaNET.Scintilla scite;
        private System.Windows.Forms.ImageList imlIcons;
        private Syncfusion.Windows.Forms.Tools.TabControlAdv tabsOutput;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabOutput;
        private System.Windows.Forms.TextBox txtConsole;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabBugs;
        private System.Windows.Forms.ListView lvErrors;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ImageList imlConsole; 

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGherkinEditor));
            this.scite = new ScintillaNET.Scintilla();
            this.imlIcons = new System.Windows.Forms.ImageList(this.components);
            this.tabsOutput = new Syncfusion.Windows.Forms.Tools.TabControlAdv();
            this.tabOutput = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.txtConsole = new System.Windows.Forms.TextBox();
            this.tabBugs = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.lvErrors = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.imlConsole = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabsOutput)).BeginInit();
            this.tabsOutput.SuspendLayout();
            this.tabOutput.SuspendLayout();
            this.tabBugs.SuspendLayout();
            this.SuspendLayout();
            // 
            // scite
            // 
            this.scite.AnnotationVisible = ScintillaNET.Annotation.Standard;
            this.scite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scite.Location = new System.Drawing.Point(0, 0);
            this.scite.Name = "scite";
            this.scite.Size = new System.Drawing.Size(544, 261);
            this.scite.TabIndex = 0;
            this.scite.Delete += new System.EventHandler<ScintillaNET.ModificationEventArgs>(this.scite_Delete);
            this.scite.Insert += new System.EventHandler<ScintillaNET.ModificationEventArgs>(this.scite_Insert);
            this.scite.InsertCheck += new System.EventHandler<ScintillaNET.InsertCheckEventArgs>(this.scite_InsertCheck);
            this.scite.MarginClick += new System.EventHandler<ScintillaNET.MarginClickEventArgs>(this.scite_MarginClick);
            this.scite.StyleNeeded += new System.EventHandler<ScintillaNET.StyleNeededEventArgs>(this.scite_StyleNeeded);
            this.scite.UpdateUI += new System.EventHandler<ScintillaNET.UpdateUIEventArgs>(this.scite_UpdateUI);
            this.scite.Click += new System.EventHandler(this.scite_Click);
            this.scite.ZoomChanged += new System.EventHandler<System.EventArgs>(this.scite_ZoomChanged);
            this.scite.TextChanged += new System.EventHandler(this.scite_TextChanged);
            // 
            // imlIcons
            // 
            this.imlIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlIcons.ImageStream")));
            this.imlIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imlIcons.Images.SetKeyName(0, "application-javascript.ico");
            this.imlIcons.Images.SetKeyName(1, "application-x-php.ico");
            this.imlIcons.Images.SetKeyName(2, "text-html.ico");
            this.imlIcons.Images.SetKeyName(3, "application-vnd.ms-access.ico");
            this.imlIcons.Images.SetKeyName(4, "text-xml.ico");
            this.imlIcons.Images.SetKeyName(5, "text-x-changelog.ico");
            // 
            // tabsOutput
            // 
            this.tabsOutput.ActiveTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabsOutput.ActiveTabForeColor = System.Drawing.Color.Empty;
            this.tabsOutput.BeforeTouchSize = new System.Drawing.Size(544, 138);
            this.tabsOutput.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tabsOutput.CloseButtonForeColor = System.Drawing.Color.Empty;
            this.tabsOutput.CloseButtonHoverForeColor = System.Drawing.Color.Black;
            this.tabsOutput.CloseButtonPressedForeColor = System.Drawing.Color.Black;
            this.tabsOutput.Controls.Add(this.tabOutput);
            this.tabsOutput.Controls.Add(this.tabBugs);
            this.tabsOutput.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabsOutput.FocusOnTabClick = false;
            this.tabsOutput.InActiveTabForeColor = System.Drawing.Color.White;
            this.tabsOutput.Location = new System.Drawing.Point(0, 261);
            this.tabsOutput.Multiline = true;
            this.tabsOutput.Name = "tabsOutput";
            this.tabsOutput.SeparatorColor = System.Drawing.SystemColors.ControlDark;
            this.tabsOutput.ShowSeparator = false;
            this.tabsOutput.Size = new System.Drawing.Size(544, 138);
            this.tabsOutput.TabIndex = 1;
            this.tabsOutput.TabStyle = typeof(Syncfusion.Windows.Forms.Tools.TabRendererBlendDark);
            this.tabsOutput.Visible = false;
            // 
            // tabOutput
            // 
            this.tabOutput.BackColor = System.Drawing.SystemColors.Control;
            this.tabOutput.Controls.Add(this.txtConsole);
            this.tabOutput.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabOutput.Image = null;
            this.tabOutput.ImageSize = new System.Drawing.Size(16, 16);
            this.tabOutput.Location = new System.Drawing.Point(0, 25);
            this.tabOutput.Name = "tabOutput";
            this.tabOutput.ShowCloseButton = true;
            this.tabOutput.Size = new System.Drawing.Size(544, 113);
            this.tabOutput.TabFont = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabOutput.TabIndex = 1;
            this.tabOutput.Text = "Output";
            this.tabOutput.ThemesEnabled = false;
            // 
            // txtConsole
            // 
            this.txtConsole.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txtConsole.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtConsole.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtConsole.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConsole.ForeColor = System.Drawing.Color.Tomato;
            this.txtConsole.Location = new System.Drawing.Point(0, 0);
            this.txtConsole.Multiline = true;
            this.txtConsole.Name = "txtConsole";
            this.txtConsole.ReadOnly = true;
            this.txtConsole.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtConsole.Size = new System.Drawing.Size(544, 113);
            this.txtConsole.TabIndex = 0;
            // 
            // tabBugs
            // 
            this.tabBugs.BackColor = System.Drawing.SystemColors.Control;
            this.tabBugs.Controls.Add(this.lvErrors);
            this.tabBugs.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabBugs.Image = null;
            this.tabBugs.ImageSize = new System.Drawing.Size(16, 16);
            this.tabBugs.Location = new System.Drawing.Point(0, 25);
            this.tabBugs.Name = "tabBugs";
            this.tabBugs.ShowCloseButton = true;
            this.tabBugs.Size = new System.Drawing.Size(544, 113);
            this.tabBugs.TabFont = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabBugs.TabIndex = 2;
            this.tabBugs.Text = "Errors";
            this.tabBugs.ThemesEnabled = false;
            // 
            // lvErrors
            // 
            this.lvErrors.BackColor = System.Drawing.Color.MistyRose;
            this.lvErrors.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvErrors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvErrors.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvErrors.FullRowSelect = true;
            this.lvErrors.GridLines = true;
            this.lvErrors.Location = new System.Drawing.Point(0, 0);
            this.lvErrors.MultiSelect = false;
            this.lvErrors.Name = "lvErrors";
            this.lvErrors.Size = new System.Drawing.Size(544, 113);
            this.lvErrors.SmallImageList = this.imlConsole;
            this.lvErrors.TabIndex = 0;
            this.lvErrors.UseCompatibleStateImageBehavior = false;
            this.lvErrors.View = System.Windows.Forms.View.Details;
            this.lvErrors.SelectedIndexChanged += new System.EventHandler(this.lvErrors_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Error";
            this.columnHeader1.Width = 400;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "#";
            // 
            // imlConsole
            // 
            this.imlConsole.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlConsole.ImageStream")));
            this.imlConsole.TransparentColor = System.Drawing.Color.Transparent;
            this.imlConsole.Images.SetKeyName(0, "Exclamation-red.ico");
            this.imlConsole.Images.SetKeyName(1, "Exclamation.ico");
            this.imlConsole.Images.SetKeyName(2, "OK-green.png");
            // 
            // frmGherkinEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 399);
            this.Controls.Add(this.scite);
            this.Controls.Add(this.tabsOutput);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmGherkinEditor";
            this.Text = "frmGherkinEditor";
            this.Activated += new System.EventHandler(this.frmGherkinEditor_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGherkinEditor_FormClosing);
            this.Load += new System.EventHandler(this.frmGherkinEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabsOutput)).EndInit();
            this.tabsOutput.ResumeLayout(false);
            this.tabOutput.ResumeLayout(false);
            this.tabOutput.PerformLayout();
            this.tabBugs.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
