namespace pickle
{
    partial class frmSnipped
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSnipped));
            this.pnlButts = new System.Windows.Forms.Panel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.cmdClose = new System.Windows.Forms.Button();
            this.cmdInsert = new System.Windows.Forms.Button();
            this.ilIcons = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFilter = new System.Windows.Forms.Label();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.txtScript = new System.Windows.Forms.TextBox();
            this.lviSnips = new System.Windows.Forms.ListView();
            this.colScript = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colType = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ttMain = new System.Windows.Forms.ToolTip(this.components);
            this.cmdDelete = new System.Windows.Forms.Button();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.chkUser = new System.Windows.Forms.CheckBox();
            this.chkSnip = new System.Windows.Forms.CheckBox();
            this.chkStatement = new System.Windows.Forms.CheckBox();
            this.pnlButts.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButts
            // 
            this.pnlButts.Controls.Add(this.cmdDelete);
            this.pnlButts.Controls.Add(this.cmdAdd);
            this.pnlButts.Controls.Add(this.cmdInsert);
            this.pnlButts.Controls.Add(this.cmdClose);
            this.pnlButts.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButts.Location = new System.Drawing.Point(0, 303);
            this.pnlButts.Name = "pnlButts";
            this.pnlButts.Padding = new System.Windows.Forms.Padding(3);
            this.pnlButts.Size = new System.Drawing.Size(516, 32);
            this.pnlButts.TabIndex = 0;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.lviSnips);
            this.pnlMain.Controls.Add(this.txtScript);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 33);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(516, 270);
            this.pnlMain.TabIndex = 2;
            // 
            // cmdClose
            // 
            this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdClose.Location = new System.Drawing.Point(438, 3);
            this.cmdClose.Margin = new System.Windows.Forms.Padding(5);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(75, 26);
            this.cmdClose.TabIndex = 0;
            this.cmdClose.Text = "Close";
            this.cmdClose.UseVisualStyleBackColor = true;
            // 
            // cmdInsert
            // 
            this.cmdInsert.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdInsert.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdInsert.Location = new System.Drawing.Point(363, 3);
            this.cmdInsert.Margin = new System.Windows.Forms.Padding(5);
            this.cmdInsert.Name = "cmdInsert";
            this.cmdInsert.Size = new System.Drawing.Size(75, 26);
            this.cmdInsert.TabIndex = 2;
            this.cmdInsert.Text = "Insert";
            this.cmdInsert.UseVisualStyleBackColor = true;
            this.cmdInsert.Click += new System.EventHandler(this.cmdInsert_Click);
            // 
            // ilIcons
            // 
            this.ilIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilIcons.ImageStream")));
            this.ilIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.ilIcons.Images.SetKeyName(0, "code-context.png");
            this.ilIcons.Images.SetKeyName(1, "code-function.png");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkUser);
            this.panel1.Controls.Add(this.chkSnip);
            this.panel1.Controls.Add(this.chkStatement);
            this.panel1.Controls.Add(this.txtFilter);
            this.panel1.Controls.Add(this.lblFilter);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(516, 33);
            this.panel1.TabIndex = 3;
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Location = new System.Drawing.Point(3, 9);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(32, 13);
            this.lblFilter.TabIndex = 0;
            this.lblFilter.Text = "Filter:";
            // 
            // txtFilter
            // 
            this.txtFilter.Location = new System.Drawing.Point(37, 6);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(318, 20);
            this.txtFilter.TabIndex = 1;
            this.txtFilter.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
            // 
            // txtScript
            // 
            this.txtScript.BackColor = System.Drawing.Color.AntiqueWhite;
            this.txtScript.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtScript.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtScript.ForeColor = System.Drawing.Color.DarkBlue;
            this.txtScript.Location = new System.Drawing.Point(0, 189);
            this.txtScript.Multiline = true;
            this.txtScript.Name = "txtScript";
            this.txtScript.ReadOnly = true;
            this.txtScript.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtScript.Size = new System.Drawing.Size(516, 81);
            this.txtScript.TabIndex = 0;
            // 
            // lviSnips
            // 
            this.lviSnips.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colScript,
            this.colType});
            this.lviSnips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lviSnips.Location = new System.Drawing.Point(0, 0);
            this.lviSnips.Name = "lviSnips";
            this.lviSnips.Size = new System.Drawing.Size(516, 189);
            this.lviSnips.SmallImageList = this.ilIcons;
            this.lviSnips.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.lviSnips.TabIndex = 1;
            this.lviSnips.UseCompatibleStateImageBehavior = false;
            this.lviSnips.View = System.Windows.Forms.View.Details;
            this.lviSnips.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lviSnips_AfterLabelEdit);
            this.lviSnips.SelectedIndexChanged += new System.EventHandler(this.lviSnips_SelectedIndexChanged);
            // 
            // colScript
            // 
            this.colScript.Text = "Script";
            this.colScript.Width = 382;
            // 
            // colType
            // 
            this.colType.Text = "Type";
            this.colType.Width = 100;
            // 
            // cmdDelete
            // 
            this.cmdDelete.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdDelete.Image = global::pickle.Properties.Resources.edit_delete_2;
            this.cmdDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdDelete.Location = new System.Drawing.Point(79, 3);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(78, 26);
            this.cmdDelete.TabIndex = 4;
            this.cmdDelete.Text = "Delete";
            this.cmdDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdDelete.UseVisualStyleBackColor = true;
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // cmdAdd
            // 
            this.cmdAdd.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdAdd.Image = global::pickle.Properties.Resources.edit_add_2;
            this.cmdAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdAdd.Location = new System.Drawing.Point(3, 3);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(76, 26);
            this.cmdAdd.TabIndex = 3;
            this.cmdAdd.Text = "Add Text";
            this.cmdAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ttMain.SetToolTip(this.cmdAdd, "Add the currently selected editor text as a snippet.");
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // chkUser
            // 
            this.chkUser.Image = global::pickle.Properties.Resources.user;
            this.chkUser.Location = new System.Drawing.Point(457, 3);
            this.chkUser.Name = "chkUser";
            this.chkUser.Size = new System.Drawing.Size(41, 22);
            this.chkUser.TabIndex = 4;
            this.chkUser.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ttMain.SetToolTip(this.chkUser, "Show Only Yours");
            this.chkUser.UseVisualStyleBackColor = true;
            this.chkUser.CheckedChanged += new System.EventHandler(this.chkUser_CheckedChanged);
            // 
            // chkSnip
            // 
            this.chkSnip.Image = global::pickle.Properties.Resources.code_context;
            this.chkSnip.Location = new System.Drawing.Point(410, 3);
            this.chkSnip.Name = "chkSnip";
            this.chkSnip.Size = new System.Drawing.Size(41, 22);
            this.chkSnip.TabIndex = 3;
            this.chkSnip.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ttMain.SetToolTip(this.chkSnip, "Show Snippets");
            this.chkSnip.UseVisualStyleBackColor = true;
            this.chkSnip.CheckedChanged += new System.EventHandler(this.chkSnip_CheckedChanged);
            // 
            // chkStatement
            // 
            this.chkStatement.Image = global::pickle.Properties.Resources.code_function;
            this.chkStatement.Location = new System.Drawing.Point(363, 4);
            this.chkStatement.Name = "chkStatement";
            this.chkStatement.Size = new System.Drawing.Size(41, 22);
            this.chkStatement.TabIndex = 2;
            this.chkStatement.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ttMain.SetToolTip(this.chkStatement, "Show Statements");
            this.chkStatement.UseVisualStyleBackColor = true;
            this.chkStatement.CheckedChanged += new System.EventHandler(this.chkStatement_CheckedChanged);
            // 
            // frmSnipped
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(516, 335);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlButts);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmSnipped";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Snippets";
            this.pnlButts.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlButts;
        private System.Windows.Forms.Button cmdInsert;
        private System.Windows.Forms.Button cmdClose;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Button cmdDelete;
        private System.Windows.Forms.Button cmdAdd;
        private System.Windows.Forms.ListView lviSnips;
        private System.Windows.Forms.ColumnHeader colScript;
        private System.Windows.Forms.ColumnHeader colType;
        private System.Windows.Forms.ImageList ilIcons;
        private System.Windows.Forms.TextBox txtScript;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtFilter;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.ToolTip ttMain;
        private System.Windows.Forms.CheckBox chkStatement;
        private System.Windows.Forms.CheckBox chkUser;
        private System.Windows.Forms.CheckBox chkSnip;
    }
}
