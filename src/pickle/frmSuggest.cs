using System;
using System.Windows.Forms;
using pickle.core.tools;

namespace pickle
{
    /// <summary>
    /// Sends a bug report or a suggestion to the project's issue list. The window stays open when
    /// sending fails, so nothing typed is lost.
    /// </summary>
    public partial class frmSuggest : Form
    {
        public frmSuggest()
        {
            InitializeComponent();
        }

        private async void cmdSend_Click(object sender, EventArgs e)
        {
            cmdSend.Enabled = false;
            bool sent = await utils.PostGithubIssue(txtTitle.Text, txtDetail.Text, optBug.Checked ? "bug" : "enhancement");
            cmdSend.Enabled = true;
            if (!sent)
            {
                MessageBox.Show(this, "The report could not be sent.", "Report", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            MessageBox.Show(this, "Thank you. The report has been sent.", "Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.DialogResult = DialogResult.OK;
        }
    }
}
