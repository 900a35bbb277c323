/*
 * Modal prompt for one masked value. The caller sets the prompt text and mask before showing it.
 * Apply is enabled only once the mask is complete, and Apply or Enter stores the text in input.
 */
using System;
using System.Windows.Forms;

namespace pickle.core
{
    public partial class frmGherkinCapture : Form
    {

        /// <summary>
        /// Remains null when the dialog is cancelled.
        /// </summary>
        public string input;

        public frmGherkinCapture()
        {
            InitializeComponent();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
        }

        private void cmdApply_Click(object sender, EventArgs e)
        {
            this.input = this.txtInput.Text;
        }

        public void SetLabel(string message)
        {
            this.lblPrompt.Text = "Please enter the " + message;
        }

        public void SetMask(string mask)
        {
            this.txtInput.Mask = mask;
        }

        private void txtInput_TextChanged(object sender, EventArgs e)
        {
            this.cmdApply.Enabled = this.txtInput.MaskCompleted;
        }

        private void txtInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is accepted only with a complete mask and closes the dialog with OK, like
            // Apply.
            if (e.KeyChar == '\r' && this.txtInput.MaskCompleted)
            {
                this.input = this.txtInput.Text;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

    }
}
