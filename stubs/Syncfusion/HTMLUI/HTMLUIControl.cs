// Stand-in for Syncfusion's HTMLUI control (Syncfusion.Windows.Forms.HTMLUI): shows simple HTML (font colours, links styled by an
// "a {color: ...}" rule, line breaks, pre blocks, entities) on a scrolling panel; links raise LinkClicked, elements with an id can be
// scrolled to.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.HTMLUI
{
    public class HTMLUIControl : Panel, ISupportInitialize
    {
        private class Run
        {
            public string Text;
            public Color Color;
            public string Href;
            public Rectangle Bounds;
        }

        private readonly List<Run> runs = new List<Run>();
        private static readonly StringFormat format = new StringFormat(StringFormat.GenericTypographic) { FormatFlags = StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap };
        private static readonly Graphics measure = Graphics.FromImage(new Bitmap(1, 1));

        public HTMLUIControl()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.Selectable, true);
            TabStop = true;
        }

        /// <summary>
        /// The border settings and DefaultFormat.BackgroundColor are only stored and never used
        /// when painting, whereas Syncfusion's control draws its border and background from them.
        /// </summary>
        public Border3DStyle Border3DStyle { get; set; }
        public Color BorderColor { get; set; }
        public Border3DSide BorderSides { get; set; }
        public bool ShowTitle { get; set; }
        public DefFmt DefaultFormat { get; } = new DefFmt();
        public HtmlDoc Document { get; } = new HtmlDoc();

        public event LinkForwardEventHandler LinkClicked;

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// Replaces the shown document with the given HTML and lays it out, one line per br, pre or end of pre.
        /// </summary>
        public void LoadFromString(string html)
        {
            runs.Clear();
            Document.elements.Clear();
            Match linkRule = Regex.Match(html, @"\ba\s*\{[^}]*\bcolor\s*:\s*([^;}\s]+)", RegexOptions.IgnoreCase);
            Color linkColor = linkRule.Success ? ColorTranslator.FromHtml(linkRule.Groups[1].Value) : Color.Blue;
            Stack<Color> colors = new Stack<Color>();
            colors.Push(DefaultFormat.ForeColor);
            string href = null;
            bool inHead = false, inPre = false;
            int x = 0, y = 0, width = 0, lineHeight = Font.Height;

            foreach (Match m in Regex.Matches(html, @"<(/?)(\w+)([^>]*)>|[^<]+"))
            {
                if (m.Groups[2].Success)
                {
                    bool closing = m.Groups[1].Value == "/";
                    Dictionary<string, string> attrs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    foreach (Match a in Regex.Matches(m.Groups[3].Value, @"(\w+)\s*=\s*(?:'([^']*)'|""([^""]*)""|([^\s>]+))"))
                        attrs[a.Groups[1].Value] = a.Groups[2].Value + a.Groups[3].Value + a.Groups[4].Value;
                    // Tags other than head, br, a, font and pre are ignored and their text is
                    // shown plain, so bold, lists, tables and images lose their effect, unlike
                    // Syncfusion's HTMLUI, which renders them.
                    switch (m.Groups[2].Value.ToLowerInvariant())
                    {
                        case "head": inHead = !closing; break;
                        case "br": x = 0; y += lineHeight; break;
                        case "a": href = closing ? null : (attrs.ContainsKey("href") ? attrs["href"] : ""); break;
                        case "font":
                            if (closing) colors.Pop();
                            else colors.Push(attrs.ContainsKey("color") ? ColorTranslator.FromHtml(attrs["color"]) : colors.Peek());
                            break;
                        case "pre":
                            if (x > 0 || closing) { x = 0; y += lineHeight; }
                            inPre = !closing;
                            break;
                    }
                    if (!closing && attrs.ContainsKey("id"))
                        Document.elements[attrs["id"]] = new HTMLUIElement() { Top = y };
                    continue;
                }
                if (inHead) continue;
                string[] lines = inPre ? m.Value.Replace("\r", "").Split('\n') : new[] { Regex.Replace(m.Value, @"\s+", " ") };
                for (int i = 0; i < lines.Length; i++)
                {
                    if (i > 0) { x = 0; y += lineHeight; }
                    string text = WebUtility.HtmlDecode(x == 0 && !inPre ? lines[i].TrimStart() : lines[i]);
                    if (text == "") continue;
                    Run run = new Run() { Text = text, Color = href != null ? linkColor : colors.Peek(), Href = href };
                    // Runs are never wrapped to the control's width, and a long line just widens
                    // the scroll area, whereas Syncfusion's HTMLUI wraps text as a browser does.
                    int runWidth = (int)Math.Ceiling(measure.MeasureString(text, RunFont(run), PointF.Empty, format).Width);
                    run.Bounds = new Rectangle(x, y, runWidth, lineHeight);
                    runs.Add(run);
                    x += runWidth;
                    width = Math.Max(width, x);
                }
            }
            AutoScrollMinSize = new Size(width, y + lineHeight);
            Invalidate();
        }

        /// <summary>
        /// Scrolls so the element's line is at the top, or as far as the document allows.
        /// </summary>
        public void ScrollToElement(HTMLUIElement element)
        {
            if (element != null)
                AutoScrollPosition = new Point(-AutoScrollPosition.X, element.Top);
        }

        private Font linkFont;

        private Font RunFont(Run run)
        {
            if (run.Href == null) return Font;
            if (linkFont == null || linkFont.FontFamily.Name != Font.FontFamily.Name || linkFont.Size != Font.Size)
                linkFont = new Font(Font, FontStyle.Underline);
            return linkFont;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Run run in runs)
            {
                using (SolidBrush brush = new SolidBrush(run.Color))
                    e.Graphics.DrawString(run.Text, RunFont(run), brush, run.Bounds.X + AutoScrollPosition.X, run.Bounds.Y + AutoScrollPosition.Y, format);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cursor = RunAt(e.Location)?.Href != null ? Cursors.Hand : Cursors.Default;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Run run = RunAt(e.Location);
            if (run?.Href != null)
                LinkClicked?.Invoke(this, new LinkForwardEventArgs(run.Href));
        }

        private Run RunAt(Point location)
        {
            Point p = new Point(location.X - AutoScrollPosition.X, location.Y - AutoScrollPosition.Y);
            return runs.Find(r => r.Bounds.Contains(p));
        }
    }

    public class DefFmt
    {
        public Color BackgroundColor { get; set; } = Color.White;
        public Color ForeColor { get; set; } = Color.Black;
    }

    public class HtmlDoc
    {
        internal readonly Dictionary<string, HTMLUIElement> elements = new Dictionary<string, HTMLUIElement>();

        /// <summary>
        /// The element whose id attribute is the given id, or null.
        /// </summary>
        public HTMLUIElement GetElementByUserId(string id)
        {
            HTMLUIElement element;
            return elements.TryGetValue(id, out element) ? element : null;
        }
    }

    public class HTMLUIElement
    {
        internal int Top;
    }

    public class LinkForwardEventArgs : EventArgs
    {
        public LinkForwardEventArgs(string path)
        {
            Path = path;
        }

        /// <summary>
        /// Set by a handler that opens the link itself; the control never navigates on its own.
        /// </summary>
        public bool Cancel { get; set; }
        public string Path { get; }
    }

    public delegate void LinkForwardEventHandler(object sender, LinkForwardEventArgs e);
}
