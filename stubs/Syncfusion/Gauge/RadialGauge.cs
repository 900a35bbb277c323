// Stand-in for Syncfusion's RadialGauge (Syncfusion.Windows.Forms.Gauge): draws a 270 degree dial from 0 to MaximumValue with its
// needle at Value, its label and its value.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Gauge
{
    public enum NeedleStyle { Pointer }

    public enum TextOrientation { SlideOver }

    public class RadialGauge : Control
    {
        private float value;

        public RadialGauge()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public float ArcThickness { get; set; } = 10F;
        public Color BackgroundGradientStartColor { get; set; } = Color.White;
        public Color BackgroundGradientEndColor { get; set; } = Color.LightGray;
        /// <summary>
        /// CanOverrideStyle, EnableCustomNeedles, NeedleStyle and TextOrientation are only stored
        /// and never read when painting, whereas Syncfusion's gauge applies them to its look.
        /// </summary>
        public bool CanOverrideStyle { get; set; }
        public bool EnableCustomNeedles { get; set; }
        public Color FillColor { get; set; } = Color.DarkGray;
        public Color GaugeArcColor { get; set; } = Color.Gray;
        public string GaugeLabel { get; set; } = "";
        public Color GaugeLableColor { get; set; } = Color.Black;
        public Font GaugeLableFont { get; set; } = Control.DefaultFont;
        public Font GaugeValueFont { get; set; } = Control.DefaultFont;
        public float MaximumValue { get; set; } = 100F;
        public Color NeedleColor { get; set; } = Color.Black;
        public NeedleStyle NeedleStyle { get; set; }
        public bool ShowTicks { get; set; }
        public TextOrientation TextOrientation { get; set; }

        public float Value
        {
            get { return value; }
            set { this.value = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int side = Math.Min(ClientSize.Width, ClientSize.Height) - 4;
            if (side < 20) return;
            Rectangle face = new Rectangle((ClientSize.Width - side) / 2, (ClientSize.Height - side) / 2, side, side);
            PointF centre = new PointF(face.X + side / 2f, face.Y + side / 2f);
            float radius = side / 2f - ArcThickness;

            using (LinearGradientBrush back = new LinearGradientBrush(face, BackgroundGradientStartColor, BackgroundGradientEndColor, 90F))
                g.FillEllipse(back, face);
            RectangleF arc = new RectangleF(centre.X - radius, centre.Y - radius, radius * 2, radius * 2);
            using (Pen arcPen = new Pen(GaugeArcColor, ArcThickness))
                g.DrawArc(arcPen, arc, 135F, 270F);
            if (ShowTicks)
                using (Pen tick = new Pen(GaugeLableColor, 2F))
                    for (int i = 0; i <= 10; i++)
                        g.DrawLine(tick, PointAt(centre, radius - ArcThickness, 135F + 27F * i), PointAt(centre, radius - ArcThickness * 2, 135F + 27F * i));

            float angle = 135F + 270F * value / MaximumValue;
            using (Pen needle = new Pen(NeedleColor, 3F) { EndCap = LineCap.Triangle })
                g.DrawLine(needle, centre, PointAt(centre, radius - ArcThickness * 2, angle));
            using (SolidBrush hub = new SolidBrush(FillColor))
                g.FillEllipse(hub, centre.X - 6, centre.Y - 6, 12, 12);

            StringFormat middle = new StringFormat() { Alignment = StringAlignment.Center };
            using (SolidBrush text = new SolidBrush(GaugeLableColor))
            {
                g.DrawString(GaugeLabel, GaugeLableFont, text, new PointF(centre.X, centre.Y + radius / 3), middle);
                g.DrawString(value.ToString("0"), GaugeValueFont, text, new PointF(centre.X, centre.Y + radius / 3 + GaugeLableFont.Height), middle);
            }
        }

        private static PointF PointAt(PointF centre, float radius, float degrees)
        {
            double rad = degrees * Math.PI / 180;
            return new PointF(centre.X + (float)(radius * Math.Cos(rad)), centre.Y + (float)(radius * Math.Sin(rad)));
        }
    }
}
