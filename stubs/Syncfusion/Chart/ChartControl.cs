// Stand-in for Syncfusion.Windows.Forms.Chart.ChartControl and its series, axis, legend and style types
// (Syncfusion Essential Studio for WinForms): a control that paints its series as 100%-stacked columns,
// one column for each point index, with a legend of the series.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Chart
{
    public enum ChartColorPalette
    {
        Custom
    }

    public enum LogLabelsDisplayMode
    {
        None
    }

    public enum ChartCustomShape
    {
        RoundedRectangle
    }

    public enum ChartSeriesType
    {
        StackingColumn100
    }

    public class ChartAreaX
    {
        public BrushInfo BackInterior { get; set; }

        public Point CursorLocation { get; set; }

        public bool CursorReDraw { get; set; }
    }

    public class LegendX
    {
        public Point Location { get; set; }
    }

    public class LineX
    {
        public Color ForeColor { get; set; }
    }

    public class AxisX
    {
        public LineX GridLineType { get; } = new LineX();

        public LineX LineType { get; } = new LineX();

        public LogLabelsDisplayMode LogLabelsDisplayMode { get; set; }

        public bool Margin { get; set; }

        public Color TickColor { get; set; }

        public Color TitleColor { get; set; }
    }

    public class TitleX
    {
        public string Name { get; set; }
    }

    public class ChartLineInfo
    {
        public PenAlignment Alignment { get; set; }

        public Color Color { get; set; }

        public float[] DashPattern { get; set; }

        public DashStyle DashStyle { get; set; }

        public float Width { get; set; }
    }

    public class ChartCustomShapeInfo
    {
        public ChartLineInfo Border { get; set; }

        public Color Color { get; set; }

        public ChartCustomShape Type { get; set; }
    }

    public class FancyTT
    {
        public bool ResizeInsideSymbol { get; set; }
    }

    public class StyleX
    {
        public string AltTagFormat { get; set; }

        public bool DrawTextShape { get; set; }

        /// <summary>The colour the series is drawn in.</summary>
        public BrushInfo Interior { get; set; }

        public ChartCustomShapeInfo TextShape { get; set; }
    }

    public class PointsX
    {
        internal readonly List<double> values = new List<double>();

        /// <summary>Adds a point; the points of all series at the same index make one column.</summary>
        public void Add(string x, double y)
        {
            values.Add(y);
        }
    }

    public class ChartSeries
    {
        public FancyTT FancyToolTip { get; } = new FancyTT();

        public string Name { get; set; }

        public PointsX Points { get; } = new PointsX();

        public double Resolution { get; set; }

        public string StackingGroup { get; set; }

        public StyleX Style { get; } = new StyleX();

        public string Text { get; set; }

        /// <summary>
        /// Type is never read here: this stub draws every series as 100%-stacked columns, whereas
        /// Syncfusion draws each series according to its type.
        /// </summary>
        public ChartSeriesType Type { get; set; }
    }

    public class SeriesCollection
    {
        private readonly ChartControl chart;
        internal readonly List<ChartSeries> items = new List<ChartSeries>();

        internal SeriesCollection(ChartControl chart)
        {
            this.chart = chart;
        }

        public void Add(ChartSeries series)
        {
            items.Add(series);
            chart.Invalidate();
        }

        public void Clear()
        {
            items.Clear();
            chart.Invalidate();
        }
    }

    public class ChartControl : Control
    {
        private const int LegendWidth = 100;

        public ChartControl()
        {
            Series = new SeriesCollection(this);
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        /// <summary>
        /// BackInterior, ChartInterior, Palette, VisualTheme, the axis and area settings and
        /// Legend.Location are stored but never read by this stub's painting, which always puts the
        /// legend at the right edge, whereas in Syncfusion these settings change how the chart is
        /// drawn.
        /// </summary>
        public BrushInfo BackInterior { get; set; }

        public ChartAreaX ChartArea { get; } = new ChartAreaX();

        public BrushInfo ChartInterior { get; set; }

        public Color[] CustomPalette { get; set; }

        public string DataSourceName { get; set; }

        public bool IsWindowLess { get; set; }

        public LegendX Legend { get; } = new LegendX();

        public object Localize { get; set; }

        public ChartColorPalette Palette { get; set; }

        public AxisX PrimaryXAxis { get; } = new AxisX();

        public AxisX PrimaryYAxis { get; } = new AxisX();

        public SeriesCollection Series { get; }

        public TitleX Title { get; } = new TitleX();

        public string VisualTheme { get; set; }

        private void FillSeries(Graphics g, int index, Rectangle r)
        {
            ChartSeries series = Series.items[index];
            if (series.Style.Interior != null)
            {
                series.Style.Interior.Fill(g, r);
                return;
            }
            Color color = CustomPalette != null && CustomPalette.Length > 0 ? CustomPalette[index % CustomPalette.Length] : SystemColors.ControlDark;
            using (SolidBrush b = new SolidBrush(color))
            {
                g.FillRectangle(b, r);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int labelWidth = TextRenderer.MeasureText("100%", Font).Width + 6;
            Rectangle plot = new Rectangle(labelWidth, Font.Height, Width - labelWidth - LegendWidth - 10, Height - 2 * Font.Height);
            if (plot.Width <= 0 || plot.Height <= 0)
            {
                return;
            }

            // The percentage axis, with a grid line every 25%.
            for (int p = 0; p <= 100; p += 25)
            {
                int y = plot.Bottom - plot.Height * p / 100;
                g.DrawLine(SystemPens.ControlLight, plot.Left, y, plot.Right, y);
                TextRenderer.DrawText(g, p + "%", Font, new Rectangle(0, y - Font.Height / 2, labelWidth - 3, Font.Height), ForeColor, TextFormatFlags.Right);
            }
            g.DrawLine(SystemPens.ControlDark, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(SystemPens.ControlDark, plot.Left, plot.Bottom, plot.Right, plot.Bottom);

            int columns = 0;
            foreach (ChartSeries series in Series.items)
            {
                columns = Math.Max(columns, series.Points.values.Count);
            }
            for (int c = 0; c < columns; c++)
            {
                double total = 0;
                foreach (ChartSeries series in Series.items)
                {
                    if (c < series.Points.values.Count)
                    {
                        total += series.Points.values[c];
                    }
                }
                if (total <= 0)
                {
                    continue;
                }
                int slot = plot.Width / columns;
                int left = plot.Left + slot * c + slot / 5;
                int width = Math.Max(1, slot * 3 / 5);
                double sum = 0;
                for (int s = 0; s < Series.items.Count; s++)
                {
                    List<double> values = Series.items[s].Points.values;
                    if (c >= values.Count || values[c] <= 0)
                    {
                        continue;
                    }
                    int bottom = plot.Bottom - (int)Math.Round(plot.Height * sum / total);
                    sum += values[c];
                    int top = plot.Bottom - (int)Math.Round(plot.Height * sum / total);
                    FillSeries(g, s, new Rectangle(left, top, width, bottom - top));
                }
            }

            // The legend: a swatch and the text of each series.
            int ly = plot.Top;
            for (int s = 0; s < Series.items.Count; s++)
            {
                Rectangle swatch = new Rectangle(Width - LegendWidth, ly + 2, Font.Height - 4, Font.Height - 4);
                FillSeries(g, s, swatch);
                TextRenderer.DrawText(g, Series.items[s].Text, Font, new Point(swatch.Right + 4, ly), ForeColor);
                ly += Font.Height + 4;
            }
        }
    }
}
