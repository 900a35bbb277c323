// Stand-in for Syncfusion.Drawing.BrushInfo and GradientStyle (Syncfusion Essential Studio for WinForms):
// a solid colour or a two-colour gradient that the stand-in controls paint with System.Drawing.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Syncfusion.Drawing
{
    public enum GradientStyle
    {
        Horizontal,
        Vertical,
        ForwardDiagonal,
        BackwardDiagonal
    }

    /// <summary>
    /// Only solid and linear gradient fills are built here, whereas Syncfusion's BrushInfo also
    /// supports pattern fills.
    /// </summary>
    public class BrushInfo
    {
        private readonly bool solid;
        private readonly GradientStyle style;
        private readonly Color back;
        private readonly Color fore;

        public BrushInfo(Color color)
        {
            solid = true;
            back = fore = color;
        }

        public BrushInfo(GradientStyle gradientStyle, Color foreColor, Color backColor)
        {
            style = gradientStyle;
            fore = foreColor;
            back = backColor;
        }

        /// <summary>The first colour: the solid colour, or where the gradient starts.</summary>
        internal Color Color
        {
            get { return fore; }
        }

        internal void Fill(Graphics g, Rectangle r)
        {
            if (r.Width <= 0 || r.Height <= 0)
            {
                return;
            }
            if (solid)
            {
                using (SolidBrush b = new SolidBrush(fore))
                {
                    g.FillRectangle(b, r);
                }
                return;
            }
            LinearGradientMode mode = style == GradientStyle.Horizontal ? LinearGradientMode.Horizontal
                : style == GradientStyle.Vertical ? LinearGradientMode.Vertical
                : style == GradientStyle.ForwardDiagonal ? LinearGradientMode.ForwardDiagonal
                : LinearGradientMode.BackwardDiagonal;
            using (LinearGradientBrush b = new LinearGradientBrush(r, fore, back, mode))
            {
                g.FillRectangle(b, r);
            }
        }
    }
}
