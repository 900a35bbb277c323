// Stand-in for Syncfusion.Windows.Forms.Tools.SplashControl and SplashPanel (Syncfusion Essential Studio for
// WinForms): the main window declares them; nothing in the project shows a splash.
using System.ComponentModel;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public class SplashControl : Component
    {
    }

    public class SplashPanel : Panel
    {
    }
}
