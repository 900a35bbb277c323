using System;
using System.Windows.Forms;

namespace pickle.core.execution
{
    /// <summary>
    /// Edits a step's note, its text and its status. A status left at NotExecuted tells the caller
    /// that only the note changed.
    /// </summary>
    public partial class frmEditComments : Form
    {
        public string text = "";
        public string step = "";
        public testStatus status = testStatus.NotExecuted;

        public frmEditComments()
        {
            InitializeComponent();
            cmbStatus.Items.AddRange(Enum.GetNames(typeof(testStatus)));
        }

        /// <summary>
        /// Loads the fields into the editor and places it at left/top, or with its bottom edge at
        /// top when it opens above.
        /// </summary>
        public void InitEditor(int left, int top, bool openAbove)
        {
            txtStep.Text = step;
            txtNote.Text = text;
            cmbStatus.SelectedIndex = (int)status;
            Left = left;
            Top = openAbove ? top - Height : top;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            text = txtNote.Text;
            step = txtStep.Text;
            status = (testStatus)cmbStatus.SelectedIndex;
        }
    }
}
