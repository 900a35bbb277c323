/*
 * Asks the user for a line number: the caller sets LineNumber, Load shows it in the spinner, and
 * Go to copies the spinner's value back to LineNumber and closes the dialog with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace pickle
{
	public class frmGotoLine : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.NumericUpDown udLine;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button cmdGoto;
		private System.Windows.Forms.Button cmdCancel;
		public int LineNumber;

		public frmGotoLine()
		{
			InitializeComponent();
		}

		private void frmGotoLine_Load(object sender, System.EventArgs e)
		{
			// LineNumber must lie within 0 to 100000, or setting Value throws.
			udLine.Value = this.LineNumber;
		}

		private void cmdGoto_Click(object sender, System.EventArgs e)
		{
			// Cancel skips this handler, so LineNumber keeps its old value.
			this.LineNumber = System.Convert.ToInt32(this.udLine.Value);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.udLine = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.cmdGoto = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.udLine)).BeginInit();
			this.SuspendLayout();

			this.udLine.Location = new System.Drawing.Point(74, 18);
			this.udLine.Maximum = new decimal(new int[] {
			100000,
			0,
			0,
			0});
			this.udLine.Name = "udLine";
			this.udLine.Size = new System.Drawing.Size(120, 20);
			this.udLine.TabIndex = 0;

			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(59, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Go to Line:";

			this.cmdGoto.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdGoto.Location = new System.Drawing.Point(52, 78);
			this.cmdGoto.Name = "cmdGoto";
			this.cmdGoto.Size = new System.Drawing.Size(75, 23);
			this.cmdGoto.TabIndex = 2;
			this.cmdGoto.Text = "Go to";
			this.cmdGoto.UseVisualStyleBackColor = true;
			this.cmdGoto.Click += new System.EventHandler(this.cmdGoto_Click);

			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(133, 78);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 3;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.UseVisualStyleBackColor = true;

			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(211, 109);
			base.Controls.Add(this.cmdCancel);
			base.Controls.Add(this.cmdGoto);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.udLine);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmGotoLine";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Goto Line...";
			base.Load += new System.EventHandler(this.frmGotoLine_Load);
			((System.ComponentModel.ISupportInitialize)(this.udLine)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
