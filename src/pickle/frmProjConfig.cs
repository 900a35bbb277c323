using System.Windows.Forms;

namespace pickle
{
    /// <summary>
    /// Edits a project's settings. They are written back to the project only on OK; saving the
    /// project is left to the caller.
    /// </summary>
    public partial class frmProjConfig : Form
    {
        public frmProjConfig()
        {
            InitializeComponent();
        }

        public DialogResult ShowDialog(IWin32Window owner, pickleProject project)
        {
            this.Text = "Project Configuration - " + project.name;
            lblPath.Text = project.fullPath;
            chkAutoUpdate.Checked = project.autoUpdateFolderStructure;
            DialogResult result = ShowDialog(owner);
            if (result == DialogResult.OK)
            {
                project.autoUpdateFolderStructure = chkAutoUpdate.Checked;
            }
            return result;
        }
    }
}
