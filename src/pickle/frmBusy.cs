using System.Windows.Forms;

namespace pickle
{
    /// <summary>
    /// A small window that reports progress while the main window works without returning to its
    /// message loop.
    /// </summary>
    public partial class frmBusy : Form
    {
        public frmBusy()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The window is repainted at once, as the caller keeps the message loop busy.
        /// </summary>
        public void SetStatus(string title, string message)
        {
            this.Text = title;
            lblMessage.Text = message;
            this.Refresh();
        }
    }
}
