// Stand-in for Syncfusion.Windows.Forms.Tools.ProgressBarAdv (Syncfusion Essential Studio for WinForms):
// the WinForms ProgressBar (0 to 100) shows Value; the look settings are kept as set.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public enum ProgressBarStyles
    {
        Metro
    }

    public class ProgressBarAdv : ProgressBar, ISupportInitialize
    {
        public Color[] BackMultipleColors { get; set; }

        public bool BackSegments { get; set; }

        public Border3DStyle Border3DStyle { get; set; }

        public Color BorderColor { get; set; }

        public BorderStyle BorderStyle { get; set; }

        public string CustomText { get; set; }

        public bool CustomWaitingRender { get; set; }

        public Color FontColor { get; set; }

        public Image ForegroundImage { get; set; }

        public Color GradientEndColor { get; set; }

        public Color GradientStartColor { get; set; }

        public Color[] MultipleColors { get; set; }

        /// <summary>
        /// The look settings are only stored and the plain WinForms bar is painted, whereas
        /// Syncfusion's ProgressBarAdv draws with ProgressStyle, its colours and CustomText.
        /// </summary>
        public ProgressBarStyles ProgressStyle { get; set; }

        public int SegmentWidth { get; set; }

        public bool TextShadow { get; set; }

        public string ThemeName { get; set; }

        public int WaitingGradientWidth { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
