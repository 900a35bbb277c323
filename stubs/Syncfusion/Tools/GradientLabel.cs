// Stand-in for Syncfusion.Windows.Forms.Tools.GradientLabel (Syncfusion Essential Studio for WinForms):
// a Label that paints its BrushInfo behind its text and image.
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    public class GradientLabel : Label
    {
        private BrushInfo backgroundColor;

        public BrushInfo BackgroundColor
        {
            get { return backgroundColor; }
            set { backgroundColor = value; Invalidate(); }
        }

        public Size BeforeTouchSize { get; set; }

        /// <summary>The plain border of the label (the Label's own BorderStyle).</summary>
        public BorderStyle BorderAppearance
        {
            get { return base.BorderStyle; }
            set { base.BorderStyle = value; }
        }

        public Border3DSide BorderSides { get; set; }

        public new Border3DStyle BorderStyle { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (backgroundColor != null)
            {
                backgroundColor.Fill(e.Graphics, ClientRectangle);
            }
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }
    }
}
