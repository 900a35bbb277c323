// Stand-in for Syncfusion.Windows.Forms.Tools.ToolStripCheckBox (Syncfusion Essential Studio for WinForms):
// a WinForms ToolStripButton that stays pressed while it is checked.
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public class ToolStripCheckBox : ToolStripButton
    {
        public ToolStripCheckBox()
        {
            CheckOnClick = true;
            DisplayStyle = ToolStripItemDisplayStyle.Text;
        }
    }
}
