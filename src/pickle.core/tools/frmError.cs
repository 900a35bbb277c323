using System;
using System.Windows.Forms;

namespace pickle.core.tools
{
    public partial class frmError : Form
    {
        public frmError()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the message, and in the detail box the error with its stack, the versions of the
        /// parts and the script that was open when it happened.
        /// </summary>
        public void setError(Exception exc)
        {
            lblErrorMessage.Text = exc.Message;
            txtErrorDetail.Text = exc.ToString() + "\r\n\r\n" + ErrHelper.GetAppVersions() + "\r\n\r\n" + ErrHelper.source;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void txtErrorDetail_TextChanged(object sender, EventArgs e)
        {
        }
    }
}
