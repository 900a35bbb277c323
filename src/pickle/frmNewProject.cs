using System;
using System.Windows.Forms;

namespace pickle
{
    /// <summary>
    /// Creates a project in a folder from one of the project templates. The caller sets folder to
    /// the folder to offer, and after OK reads back the folder the project was created in.
    /// </summary>
    public partial class frmNewProject : Form
    {
        public string folder = null;

        public frmNewProject()
        {
            InitializeComponent();
        }

        private void frmNewProject_Load(object sender, EventArgs e)
        {
            txtFolder.Text = folder;
            lstTemplate.SelectedIndex = 0;
        }

        private void cmdFolder_Click(object sender, EventArgs e)
        {
            fbdFolder.SelectedPath = txtFolder.Text;
            if (fbdFolder.ShowDialog(this) == DialogResult.OK)
            {
                txtFolder.Text = fbdFolder.SelectedPath;
            }
        }

        /// <summary>
        /// The templates are in the order of the list. A failure leaves the dialog open, with
        /// whatever the template had already written.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            pickleProjectCreator creator = new pickleProjectCreator();
            Func<string, bool>[] templates = { creator.AddOnly, creator.PickleBasic, creator.BehatBasic, creator.MinkBasic, creator.SewiniumBasic };
            string path = txtFolder.Text;
            try
            {
                System.IO.Directory.CreateDirectory(path);
                if (templates[lstTemplate.SelectedIndex](path))
                {
                    folder = path;
                    this.DialogResult = DialogResult.OK;
                    return;
                }
            }
            catch (Exception)
            {
                //reported below
            }
            MessageBox.Show(this, "The project could not be created in \"" + path + "\".", "New Project", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
