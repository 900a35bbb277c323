using System.Windows.Forms;

namespace pickle.core.execution
{
    /// <summary>
    /// Shows the tester the #instruction: lines written above a step before the step runs.
    /// </summary>
    public partial class frmExecuteInstructions : Form
    {
        public frmExecuteInstructions()
        {
            InitializeComponent();
        }

        public void Init(string step, string instructions)
        {
            lblStep.Text = step;
            txtInstructions.Text = instructions;
        }
    }
}
