using System;
using System.Windows.Forms;
using pickle.core.tools;

namespace pickle
{
    /// <summary>
    /// Shows the program's version and those of its parts.
    /// </summary>
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
        }

        private void frmAbout_Load(object sender, EventArgs e)
        {
            lblVersion.Text = string.Format("Version {0}", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
            txtVersions.Text = ErrHelper.GetAppVersions();
        }
    }
}
