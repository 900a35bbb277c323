// Stand-in for the lines, styles, markers and margins of the ScintillaNET editor control (not served
// here): only the members the project uses. Each part keeps its values in the Scintilla control and
// asks it to show a change.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace ScintillaNET
{
    public class Line
    {
        private readonly Scintilla owner;
        private readonly int index;

        internal Line(Scintilla owner, int index) { this.owner = owner; this.index = index; }

        private LineData Data { get { return owner.lineData[index]; } }

        // The line's text with its end-of-line characters.
        public string Text { get { return owner.text.Substring(Position, Length); } }
        public int Position { get { return owner.starts[index]; } }
        public int EndPosition { get { return index + 1 < owner.starts.Count ? owner.starts[index + 1] : owner.text.Length; } }
        public int Length { get { return EndPosition - Position; } }

        public string MarginText { get { return Data.MarginText; } set { Data.MarginText = value; owner.gutter.Invalidate(); } }
        public int MarginStyle { get { return Data.MarginStyle; } set { Data.MarginStyle = value; owner.gutter.Invalidate(); } }
        public string AnnotationText { get { return Data.AnnotationText ?? ""; } set { Data.AnnotationText = value; owner.AnnotationsChanged(); } }
        public int AnnotationStyle { get { return Data.AnnotationStyle; } set { Data.AnnotationStyle = value; owner.AnnotationsChanged(); } }

        /// <summary>
        /// Nothing is given back here, while ScintillaNET's MarkerAdd returns a handle for the
        /// marker it adds.
        /// </summary>
        public void MarkerAdd(int marker) { Data.Markers |= 1u << marker; owner.gutter.Invalidate(); }
        /// <summary>
        /// ScintillaNET takes marker -1 to mean every marker on the line, but here -1 clears only
        /// bit 31, because C# uses only the low five bits of a uint shift count.
        /// </summary>
        public void MarkerDelete(int marker) { Data.Markers &= ~(1u << marker); owner.gutter.Invalidate(); }

        // No fold levels are ever set, so there is no fold to open or close.
        public void ToggleFold() { }
        public bool Expanded { set { } }
    }

    internal class LineData
    {
        public string MarginText;
        public int MarginStyle;
        public string AnnotationText;
        public int AnnotationStyle;
        public uint Markers;
    }

    public class LineCollection : IEnumerable<Line>
    {
        private readonly Scintilla owner;

        internal LineCollection(Scintilla owner) { this.owner = owner; }

        public int Count { get { return owner.starts.Count; } }
        public Line this[int index] { get { return new Line(owner, index); } }

        public IEnumerator<Line> GetEnumerator()
        {
            for (int i = 0; i < Count; i++) yield return this[i];
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Style
    {
        public const int Default = 32;
        public const int LineNumber = 33;
        public const int BraceLight = 34;
        public const int BraceBad = 35;

        private readonly Scintilla owner;
        private string font = "Verdana";
        private int size = 8;
        private Color foreColor = Color.Black;
        private Color backColor = Color.White;
        private bool bold, italic;

        internal Style(Scintilla owner) { this.owner = owner; }

        public string Font { get { return font; } set { font = value; owner.StylesChanged(); } }
        public int Size { get { return size; } set { size = value; owner.StylesChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; owner.StylesChanged(); } }
        public Color BackColor { get { return backColor; } set { backColor = value; owner.StylesChanged(); } }
        public bool Bold { get { return bold; } set { bold = value; owner.StylesChanged(); } }
        public bool Italic { get { return italic; } set { italic = value; owner.StylesChanged(); } }

        internal void CopyFrom(Style other)
        {
            font = other.font; size = other.size; foreColor = other.foreColor; backColor = other.backColor;
            bold = other.bold; italic = other.italic;
            owner.StylesChanged();
        }
    }

    public class Marker
    {
        public const int FolderEnd = 25;
        public const int FolderOpenMid = 26;
        public const int FolderMidTail = 27;
        public const int FolderTail = 28;
        public const int FolderSub = 29;
        public const int Folder = 30;
        public const int FolderOpen = 31;
        public const uint MaskFolders = 0xFE000000;

        private readonly Scintilla owner;
        private MarkerSymbol symbol;
        internal Color foreColor = Color.Black, backColor = Color.White;

        internal Marker(Scintilla owner) { this.owner = owner; }

        public MarkerSymbol Symbol { get { return symbol; } set { symbol = value; owner.gutter.Invalidate(); } }
        public void SetForeColor(Color color) { foreColor = color; owner.gutter.Invalidate(); }
        public void SetBackColor(Color color) { backColor = color; owner.gutter.Invalidate(); }
    }

    public class Margin
    {
        private readonly Scintilla owner;
        private int width;
        private Color backColor = SystemColors.Control;

        internal Margin(Scintilla owner, int width, uint mask) { this.owner = owner; this.width = width; Mask = mask; }

        public MarginType Type { get; set; }
        public uint Mask { get; set; }
        public bool Sensitive { get; set; }
        public int Width { get { return width; } set { width = value; owner.MarginsChanged(); } }
        public Color BackColor { get { return backColor; } set { backColor = value; owner.gutter.Invalidate(); } }
    }
}
