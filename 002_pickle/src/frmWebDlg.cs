using System.ComponentModel;
using System.Windows.Forms;

namespace pickle
{
    public class frmWebDlg : Form
    {
        public frmWebDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases the designer's component container along with the form, and only on an explicit
        /// dispose, never from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Text = "frmWebDlg";
        }
        private IContainer components = null;
    }
}
