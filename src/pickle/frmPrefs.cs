using System;
using System.Windows.Forms;
using pickle.core.tools;
using pickle.scite;

namespace pickle
{
    /// <summary>
    /// Edits the driver folder, the view settings new editors open with, and the file types the
    /// program is registered for. Nothing is stored until OK.
    /// </summary>
    public partial class frmPrefs : Form
    {
        public frmPrefs()
        {
            InitializeComponent();
        }

        private void frmPrefs_Load(object sender, EventArgs e)
        {
            txtDriverPath.Text = config.DriverPath;
            cboColorScheme.Items.AddRange(new object[] { sciteGherkinStyles.Traditional, sciteGherkinStyles.Blue, sciteGherkinStyles.Dark });
            cboColorScheme.SelectedItem = config.colorScheme;
            udZoom.Value = config.zoom;
            chkWhiteSpace.Checked = config.showWhiteSpace;
            chkEOL.Checked = config.showEOL;
            chkLineNumbers.Checked = config.showLineNumbers;

            // A registration can't be removed from here, so a type already registered stays ticked.
            chkFeature.Checked = FileAssociations.IsFeastureFilesAssociated();
            chkCumber.Checked = FileAssociations.IsCumberFilesAssociated();
            chkPHP.Checked = FileAssociations.IsPHPFilesAssociated();
            chkJSON.Checked = FileAssociations.IsJSONFilesAssociated();
            chkYML.Checked = FileAssociations.IsYMLFilesAssociated();
            foreach (CheckBox chk in new CheckBox[] { chkFeature, chkCumber, chkPHP, chkJSON, chkYML })
            {
                chk.Enabled = !chk.Checked;
            }
        }

        private void cmdDriverPath_Click(object sender, EventArgs e)
        {
            fbdDriverPath.SelectedPath = txtDriverPath.Text;
            if (fbdDriverPath.ShowDialog(this) == DialogResult.OK)
            {
                txtDriverPath.Text = fbdDriverPath.SelectedPath;
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            config.DriverPath = txtDriverPath.Text;
            if (cboColorScheme.SelectedItem != null)
            {
                config.colorScheme = (sciteGherkinStyles)cboColorScheme.SelectedItem;
            }
            config.zoom = (int)udZoom.Value;
            config.showWhiteSpace = chkWhiteSpace.Checked;
            config.showEOL = chkEOL.Checked;
            config.showLineNumbers = chkLineNumbers.Checked;

            Associate(chkFeature, FileAssociations.AssociationsFeastureFiles);
            Associate(chkCumber, FileAssociations.AssociationsCumberFiles);
            Associate(chkPHP, FileAssociations.AssociationsPHPFiles);
            Associate(chkJSON, FileAssociations.AssociationsJSONFiles);
            Associate(chkYML, FileAssociations.AssociationsYMLFiles);
        }

        private void Associate(CheckBox chk, Action associate)
        {
            if (!chk.Enabled || !chk.Checked)
                return;
            try
            {
                associate();
            }
            catch (DllNotFoundException)
            {
                // The shell's refresh after a registration is missing where no Windows shell
                // runs; the registration itself is already written by then.
            }
        }
    }
}
