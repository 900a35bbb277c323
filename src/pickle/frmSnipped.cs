/*
 * Dialog that lists snippets and statements from config, filtered by text and three checkboxes,
 * and works in two modes. In insert mode the chosen item's script is copied into insertText; in
 * edit mode only user snippets are listed and can be added, renamed or deleted. Init must run
 * after construction: it sets the mode and button visibility, builds the list and then applies
 * filterText. UpdateList rebuilds every item from config.snippets, config.intelisense and
 * CustomGherkinStatements.statements, keeping each script in the item's Tag, which selection shows
 * in txtScript.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using pickle.core;

namespace pickle
{
    public partial class frmSnipped : Form
    {
        private bool isEdit = false;
        public bool UserOnly = false;
        /// <summary>
        /// UpdateList sets the checkboxes' Checked values, which fires their CheckedChanged
        /// handlers, and each handler calls UpdateList again; this flag makes those nested calls
        /// return at once.
        /// </summary>
        private bool listUpdating = false;

        public frmSnipped()
        {
            InitializeComponent();
        }

        public void Init(bool Edit)
        {
            isEdit = Edit;
            cmdInsert.Visible = !isEdit;
            cmdAdd.Visible = isEdit;
            // newSnippet must be set before Init, or Add stays disabled.
            cmdAdd.Enabled = newSnippet != "";
            cmdDelete.Visible = isEdit;
            cmdClose.Text = isEdit ? "Close" : "Cancel";
            UpdateList();
            // Assigning a value that differs from the box's current text fires
            // txtFilter_TextChanged, which rebuilds the list a second time; an unchanged value
            // fires nothing.
            txtFilter.Text = filterText;
        }
        private void UpdateList()
        {
            if (listUpdating)
            {
                return;
            }
            else
            {
                listUpdating = true;
                lviSnips.Items.Clear();
                lviSnips.LabelEdit = isEdit;
                // Forcing these checkboxes runs their handlers, so edit mode also leaves UserOnly
                // true, showStatements false and showSnips true. Edit items get a third subitem
                // holding the snippet name, which rename and delete use with the script to find
                // the snippet in config.
                if (isEdit)
                {
                    chkUser.Checked = true;
                    chkUser.Enabled = false;
                    chkStatement.Checked = false;
                    chkStatement.Enabled = false;
                    chkSnip.Checked = true;
                    chkSnip.Enabled = false;
                    foreach (SnippetItem s in config.snippets)
                    {
                        if (s.isuser)
                        {
                            // Case-insensitive substring match on name or script; an empty filter
                            // matches everything.
                            if (s.name.ToLower().Contains(filterText.ToLower()) || s.script.ToLower().Contains(filterText.ToLower()))
                            {
                                ListViewItem itm = new ListViewItem();
                                itm.ImageIndex = 0;
                                itm.Text = s.name;
                                itm.SubItems.Add("Snippet(User)");
                                itm.Tag = s.script;
                                itm.SubItems.Add(s.name);
                                lviSnips.Items.Add(itm);
                            }
                        }
                    }
                }
                else
                {
                    // Insert mode reads the checkboxes from the fields; items built here carry no
                    // third subitem.
                    chkUser.Checked = UserOnly;
                    chkStatement.Checked = showStatements;
                    chkSnip.Checked = showSnips;
                    foreach (SnippetItem s in config.snippets)
                    {
                        if (showSnips)
                        {
                            if (UserOnly == false || (UserOnly == true && s.isuser == true))
                            {
                                if (s.name.ToLower().Contains(filterText.ToLower()) || s.script.ToLower().Contains(filterText.ToLower()))
                                {
                                    ListViewItem itm = new ListViewItem();
                                    itm.ImageIndex = 0;
                                    itm.Text = s.name;
                                    itm.SubItems.Add("Snippet" + (s.isuser ? "(User)" : ""));
                                    itm.Tag = s.script;
                                    lviSnips.Items.Add(itm);
                                }
                            }
                        }
                    }
                    foreach (intelisenseItem ii in config.intelisense)
                    {
                        if (showStatements)
                        {
                            if (UserOnly == false || (UserOnly == true && ii.isuser == true))
                            {
                                if (ii.name.ToLower().Contains(filterText.ToLower()) || ii.script.ToLower().Contains(filterText.ToLower()))
                                {
                                    ListViewItem itm = new ListViewItem();
                                    itm.ImageIndex = 1;
                                    itm.Text = ii.name;
                                    itm.SubItems.Add("Command" + (ii.isuser ? "(User)" : ""));
                                    itm.Tag = ii.script;
                                    lviSnips.Items.Add(itm);
                                }
                            }
                        }
                    }
                    foreach (CustomGherkinStatement cc in CustomGherkinStatements.statements)
                    {
                        // Pickle statements have no user flag, so they appear only when UserOnly
                        // is off.
                        if (showStatements && UserOnly == false)
                        {
                            if (cc.description.ToLower().Contains(filterText.ToLower()) || cc.example.ToLower().Contains(filterText.ToLower()))
                            {
                                ListViewItem itm = new ListViewItem();
                                itm.ImageIndex = 1;
                                itm.Text = cc.description;
                                itm.SubItems.Add("Command (Pickle)");
                                itm.Tag = cc.example;
                                lviSnips.Items.Add(itm);
                            }
                        }
                    }
                }
                // The rebuild drops any selection, so the preview and selection-dependent buttons
                // are reset to match.
                txtScript.Text = "";
                cmdInsert.Enabled = false;
                cmdDelete.Enabled = false;
                listUpdating = false;
            }
        }

        public string insertText = "";
        public string filterText = "";
        public bool showStatements = true;
        public bool showSnips = true;
        public string newSnippet = "";

        private void lviSnips_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lviSnips.SelectedItems.Count > 0)
            {
                // Tag holds the script text, not the display name.
                txtScript.Text = (string)lviSnips.SelectedItems[0].Tag;
                cmdInsert.Enabled = true;
                cmdDelete.Enabled = true;
            }
            else
            {
                txtScript.Text = "";
                cmdInsert.Enabled = false;
                cmdDelete.Enabled = false;
            }

        }

        private void cmdInsert_Click(object sender, EventArgs e)
        {
            // cmdInsert carries DialogResult.OK, so this click also closes the dialog with
            // insertText holding the previewed script.
            insertText = txtScript.Text;
        }

        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            filterText = txtFilter.Text;
            // Every keystroke rebuilds the whole list.
            UpdateList();
        }

        private void chkStatement_CheckedChanged(object sender, EventArgs e)
        {
            showStatements = chkStatement.Checked;
            UpdateList();
        }

        private void chkSnip_CheckedChanged(object sender, EventArgs e)
        {
            showSnips = chkSnip.Checked;
            UpdateList();
        }

        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            UserOnly = chkUser.Checked;
            UpdateList();
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            // The snippet is stored under a placeholder name, and a matching item is appended
            // without a rebuild so it can go straight into label editing; subitem 2 holds the same
            // placeholder so the rename can find it.
            config.AddSnippet("# New Snippet", newSnippet);
            ListViewItem itm = new ListViewItem();
            itm.ImageIndex = 0;
            itm.Text = "# New Snippet";
            itm.SubItems.Add("Snippet(User)");
            itm.SubItems.Add("# New Snippet");
            itm.Tag = newSnippet;
            lviSnips.Items.Add(itm);
            itm.Selected = true;
            itm.BeginEdit();
        }

        private void lviSnips_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // Label is null when the edit ends without a change, and an empty name is refused;
            // both keep the old text.
            if (e.Label == "" || e.Label == null)
            {
                e.CancelEdit = true;
            }
            else
            {
                // Passes the old name from subitem 2, the script from Tag and the new name;
                // subitem 2 is then updated so later renames or a delete look up the snippet by
                // its current name.
                config.UpdateSnippetName(lviSnips.Items[e.Item].SubItems[2].Text, (string)lviSnips.Items[e.Item].Tag, e.Label);
                lviSnips.Items[e.Item].SubItems[2].Text = e.Label;
            }
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            // Relies on subitem 2, which only edit-mode items have; the Delete button is visible
            // only in edit mode and enabled only while an item is selected.
            config.DeleteSnippet(lviSnips.SelectedItems[0].SubItems[2].Text, (string)lviSnips.SelectedItems[0].Tag);
            UpdateList();
        }
    }
}
