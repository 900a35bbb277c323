/*
 * A dialog that downloads the file named by update.URL into the temp folder, shows progress, and
 * on success lets the user launch it. The Load handler starts an asynchronous WebClient download,
 * and its progress and completion events update the controls. downlaodCompleted, set on
 * completion, decides whether Cancel must stop the download first. The form reads the static
 * update class, so update.isUpgrage must have filled URL, Description and InfoURL before the form
 * is shown.
 */
using pickle.core.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace pickle.core.tools
{
    public class frmUpdate : Form
    {
        private bool downlaodCompleted;
        private IContainer components;
        private Label lblInfo;
        private ProgressBar pbMain;
        private Button cmdDone;
        private LinkLabel llNotes;
        private Button cmdInstall;
        private PictureBox pbSuccess;
        private Label lblSuccess;
        private WebClient wc = new WebClient();
        private string filename = "";

        public frmUpdate()
        {
            InitializeComponent();
        }

        private void lblInfo_Click(object sender, EventArgs e)
        {
        }

        private void frmUpdate_Load(object sender, EventArgs e)
        {
            // The local file takes the last path segment of the download URL as its name; for
            // example, a URL ending in /pickle-x64.exe gives pickle-x64.exe in the temp folder.
            // Any earlier copy is deleted first.
            this.filename = Path.Combine(Path.GetTempPath(), Path.GetFileName(update.URL));
            this.lblInfo.Text = "Downloading \"" + update.Description + "\"...";
            try
            {
                if (File.Exists(this.filename))
                    File.Delete(this.filename);
                this.wc.DownloadFileAsync(new Uri(update.URL), this.filename);
                this.wc.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.Wc_DownloadProgressChanged);
                this.wc.DownloadFileCompleted += new AsyncCompletedEventHandler(this.Wc_DownloadFileCompleted);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Returns without a message when the download is cancelled and Error is null. Any
            // error shows the failure message and closes the dialog with Cancel.
            if (e.Cancelled || e.Error != null)
            {
                if (e.Error == null)
                    return;
                MessageBox.Show(this, "The download failed.  Please try again later.", "Update", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            else
            {
                this.downlaodCompleted = true;
                this.lblInfo.Visible = false;
                this.pbMain.Visible = false;
                this.pbSuccess.Visible = true;
                this.lblSuccess.Visible = true;
                this.cmdInstall.Enabled = true;
            }
        }

        private void Wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // When the server reports fewer than 1000 bytes to receive, including -1 for an
            // unknown length, the percentage is ignored. Instead the bar steps by one per event
            // and wraps back to 1 at its maximum.
            if (e.TotalBytesToReceive < 1000L)
            {
                if (this.pbMain.Value < this.pbMain.Maximum)
                {
                    ++this.pbMain.Value;
                    return;
                }
                this.pbMain.Value = 1;
                return;
            }
            this.pbMain.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Before completion, CancelAsync stops the download. Either way the dialog returns Cancel.
        /// </summary>
        private void cmdDone_Click(object sender, EventArgs e)
        {
            if (!this.downlaodCompleted)
                this.wc.CancelAsync();
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void llNotes_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(update.InfoURL);
        }

        /// <summary>
        /// Starts the downloaded file through the shell and returns OK to the caller.
        /// </summary>
        private void cmdInstall_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(this.filename);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The WebClient is a plain field, not part of components, so it is disposed separately
        /// here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            if (disposing)
                this.wc.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.pbMain = new ProgressBar();
            this.cmdDone = new Button();
            this.llNotes = new LinkLabel();
            this.cmdInstall = new Button();
            this.pbSuccess = new PictureBox();
            this.lblSuccess = new Label();
            ((ISupportInitialize)(this.pbSuccess)).BeginInit();
            this.SuspendLayout();
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new Point(12, 9);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(114, 13);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "Downlaoding \"xxxx\"....";
            this.lblInfo.Click += new EventHandler(this.lblInfo_Click);
            this.pbMain.Location = new Point(15, 36);
            this.pbMain.Name = "pbMain";
            this.pbMain.Size = new Size(591, 16);
            this.pbMain.TabIndex = 1;
            this.cmdDone.Location = new Point(525, 76);
            this.cmdDone.Name = "cmdDone";
            this.cmdDone.Size = new Size(75, 23);
            this.cmdDone.TabIndex = 2;
            this.cmdDone.Text = "Cancel";
            this.cmdDone.UseVisualStyleBackColor = true;
            this.cmdDone.Click += new EventHandler(this.cmdDone_Click);
            this.llNotes.AutoSize = true;
            this.llNotes.Location = new Point(15, 85);
            this.llNotes.Name = "llNotes";
            this.llNotes.Size = new Size(105, 13);
            this.llNotes.TabIndex = 3;
            this.llNotes.TabStop = true;
            this.llNotes.Text = "View release notes...";
            this.llNotes.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llNotes_LinkClicked);
            this.cmdInstall.Enabled = false;
            this.cmdInstall.Location = new Point(393, 76);
            this.cmdInstall.Name = "cmdInstall";
            this.cmdInstall.Size = new Size(126, 23);
            this.cmdInstall.TabIndex = 4;
            this.cmdInstall.Text = "Close Pickle and Install";
            this.cmdInstall.UseVisualStyleBackColor = true;
            this.cmdInstall.Click += new EventHandler(this.cmdInstall_Click);
            this.pbSuccess.Image = Resources.tick;
            this.pbSuccess.Location = new Point(18, 12);
            this.pbSuccess.Name = "pbSuccess";
            this.pbSuccess.Size = new Size(46, 50);
            this.pbSuccess.TabIndex = 5;
            this.pbSuccess.TabStop = false;
            this.pbSuccess.Visible = false;
            this.lblSuccess.Font = new Font("Microsoft Sans Serif", 14f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lblSuccess.Location = new Point(70, 9);
            this.lblSuccess.Name = "lblSuccess";
            this.lblSuccess.Size = new Size(529, 60);
            this.lblSuccess.TabIndex = 6;
            this.lblSuccess.Text = "Download completed.  Pickle will need to be closed for the upgrade be applied.";
            this.lblSuccess.Visible = false;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(616, 111);
            this.Controls.Add(this.lblSuccess);
            this.Controls.Add(this.pbSuccess);
            this.Controls.Add(this.cmdInstall);
            this.Controls.Add(this.llNotes);
            this.Controls.Add(this.cmdDone);
            this.Controls.Add(this.pbMain);
            this.Controls.Add(this.lblInfo);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpdate";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Updating....";
            this.Load += new EventHandler(this.frmUpdate_Load);
            ((ISupportInitialize)(this.pbSuccess)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
