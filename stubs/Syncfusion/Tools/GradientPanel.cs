// Stand-in for Syncfusion.Windows.Forms.Tools.GradientPanel (Syncfusion Essential Studio for WinForms):
// a Panel that paints its BrushInfo behind its child controls.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    public class GradientPanel : Panel, ISupportInitialize
    {
        private BrushInfo backgroundColor;

        public BrushInfo BackgroundColor
        {
            get { return backgroundColor; }
            set { backgroundColor = value; Invalidate(); }
        }

        /// <summary>
        /// Border3DStyle, BorderColor, BorderSides and BorderSingle are only stored; this stub
        /// draws no border from them, unlike Syncfusion's GradientPanel.
        /// </summary>
        public Border3DStyle Border3DStyle { get; set; }

        public Color BorderColor { get; set; }

        public Border3DSide BorderSides { get; set; }

        public ButtonBorderStyle BorderSingle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (backgroundColor != null)
            {
                backgroundColor.Fill(e.Graphics, ClientRectangle);
            }
        }

        protected override void OnResize(System.EventArgs eventargs)
        {
            base.OnResize(eventargs);
            Invalidate();
        }
    }
}
