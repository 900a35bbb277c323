// Stand-in for the ScintillaNET editor control (a native Windows control, not served here): a
// RichTextBox with a gutter panel beside it, offering only the members the project uses. The text,
// line starts, per-character styles and per-line data are kept here; the box shows them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

[assembly: InternalsVisibleTo("AutocompleteMenu")]

namespace ScintillaNET
{
    public class Scintilla : Control
    {
        internal readonly RichTextBox box = new RichTextBox();
        internal readonly Panel gutter = new GutterPanel();
        internal string text = "";
        internal List<int> starts = new List<int> { 0 };
        internal List<LineData> lineData = new List<LineData> { new LineData() };

        private byte[] styles = new byte[0];
        private int[] shown = new int[0];
        private int styleCursor, endStyled;
        private int anchor, caret;
        private bool updating, stylePosted, flushPosted, undoing, stylesChanged;
        private Edit typing;
        private readonly List<Edit> undo = new List<Edit>(), redo = new List<Edit>();
        private readonly Font[] fonts = new Font[256];
        private readonly Dictionary<int, Label> notes = new Dictionary<int, Label>();
        private int zoom;
        private Lexer lexer;

        public Style[] Styles { get; } = new Style[256];
        public Marker[] Markers { get; } = new Marker[32];
        public Margin[] Margins { get; }
        public LineCollection Lines { get; }

        public event EventHandler<ModificationEventArgs> Insert;
        public event EventHandler<ModificationEventArgs> Delete;
        public event EventHandler<InsertCheckEventArgs> InsertCheck;
        public event EventHandler<MarginClickEventArgs> MarginClick;
        public event EventHandler<StyleNeededEventArgs> StyleNeeded;
        public event EventHandler<UpdateUIEventArgs> UpdateUI;
        public event EventHandler<EventArgs> ZoomChanged;

        private class Edit
        {
            public int Position;
            public string Removed, Inserted;
        }

        private class GutterPanel : Panel
        {
            public GutterPanel() { DoubleBuffered = true; }
        }

        public Scintilla()
        {
            for (int i = 0; i < Styles.Length; i++) Styles[i] = new Style(this);
            for (int i = 0; i < Markers.Length; i++) Markers[i] = new Marker(this);
            Margins = new[] { new Margin(this, 0, 0), new Margin(this, 16, ~Marker.MaskFolders), new Margin(this, 0, 0), new Margin(this, 0, 0), new Margin(this, 0, 0) };
            Lines = new LineCollection(this);

            box.Dock = DockStyle.Fill;
            box.WordWrap = false;
            box.AcceptsTab = true;
            box.HideSelection = false;
            box.DetectUrls = false;
            gutter.Dock = DockStyle.Left;
            gutter.Width = MarginsWidth();
            Controls.Add(box);
            Controls.Add(gutter);

            box.TextChanged += BoxTextChanged;
            box.SelectionChanged += (s, e) => { if (!updating && box.TextLength == text.Length) RaiseUpdateUI(UpdateChange.Selection); };
            box.VScroll += (s, e) => { if (!updating) Scrolled(UpdateChange.VScroll); };
            box.HScroll += (s, e) => { if (!updating) Scrolled(UpdateChange.HScroll); };
            box.Resize += (s, e) => Scrolled(0);
            box.KeyDown += BoxKeyDown;
            box.KeyPress += (s, e) => OnKeyPress(e);
            box.MouseDown += (s, e) => OnMouseDown(e);
            box.Click += (s, e) => OnClick(e);
            box.LostFocus += (s, e) => OnLostFocus(e);
            gutter.Paint += GutterPaint;
            gutter.MouseClick += GutterClick;
            StylesChanged();
        }

        #region Text and selection

        public override string Text
        {
            get { return text; }
            set { box.Text = value ?? ""; }
        }

        public bool ReadOnly { get { return box.ReadOnly; } set { box.ReadOnly = value; } }
        public BorderStyle BorderStyle { get { return box.BorderStyle; } set { box.BorderStyle = value; } }
        /// <summary>
        /// ScintillaNET also wraps at characters for WrapMode.Char, but here any mode other than
        /// Word turns wrapping off, and reading the property gives back only Word or None.
        /// </summary>
        public WrapMode WrapMode { get { return box.WordWrap ? WrapMode.Word : WrapMode.None; } set { box.WordWrap = value == WrapMode.Word; } }

        public bool HScrollBar
        {
            get { return (box.ScrollBars & RichTextBoxScrollBars.Horizontal) != 0; }
            set { box.ScrollBars = value ? box.ScrollBars | RichTextBoxScrollBars.Horizontal : box.ScrollBars & ~RichTextBoxScrollBars.Horizontal; }
        }

        public bool VScrollBar
        {
            get { return (box.ScrollBars & RichTextBoxScrollBars.Vertical) != 0; }
            set { box.ScrollBars = value ? box.ScrollBars | RichTextBoxScrollBars.Vertical : box.ScrollBars & ~RichTextBoxScrollBars.Vertical; }
        }

        // The box knows only a start and a length; the anchor and caret set here are kept while the
        // box still shows that range, otherwise the caret is taken as the end of the box's selection.
        // Mono's SelectionLength counts a line break inside the selection once too often, so the
        // selected text gives the length.
        private void SyncSelection()
        {
            int start = box.SelectionStart, end = start + box.SelectedText.Length;
            if (start != Math.Min(anchor, caret) || end != Math.Max(anchor, caret))
            {
                anchor = start;
                caret = end;
            }
        }

        private void ShowSelection()
        {
            updating = true;
            box.Select(Math.Min(anchor, caret), Math.Abs(caret - anchor));
            updating = false;
            RaiseUpdateUI(UpdateChange.Selection);
        }

        public int SelectionStart
        {
            get { SyncSelection(); return Math.Min(anchor, caret); }
            set
            {
                SyncSelection();
                value = Clamp(value);
                anchor = value;
                caret = Math.Max(caret, value);
                ShowSelection();
            }
        }

        public int SelectionEnd
        {
            get { SyncSelection(); return Math.Max(anchor, caret); }
            set
            {
                SyncSelection();
                value = Clamp(value);
                caret = value;
                anchor = Math.Min(anchor, value);
                ShowSelection();
            }
        }

        public string SelectedText { get { return text.Substring(SelectionStart, SelectionEnd - SelectionStart); } }
        public int CurrentPosition { get { SyncSelection(); return caret; } }
        public int CurrentLine { get { return LineFromPosition(CurrentPosition); } }

        public void ScrollCaret() { box.ScrollToCaret(); }

        public void SelectAll()
        {
            anchor = 0;
            caret = text.Length;
            ShowSelection();
        }

        private int Clamp(int pos) { return Math.Max(0, Math.Min(pos, text.Length)); }

        public int LineFromPosition(int pos)
        {
            int i = starts.BinarySearch(Clamp(pos));
            return i >= 0 ? i : ~i - 1;
        }

        public int GetCharAt(int pos) { return pos >= 0 && pos < text.Length ? text[pos] : 0; }

        public string GetTextRange(int pos, int length)
        {
            pos = Clamp(pos);
            return text.Substring(pos, Clamp(pos + length) - pos);
        }

        private static bool IsWordChar(char c) { return char.IsLetterOrDigit(c) && c < 128 || c == '_' || c >= 128; }

        public string GetWordFromPosition(int pos)
        {
            int start = Clamp(pos), end = start;
            while (start > 0 && IsWordChar(text[start - 1])) start--;
            while (end < text.Length && IsWordChar(text[end])) end++;
            return text.Substring(start, end - start);
        }

        public int TextWidth(int style, string text) { return TextRenderer.MeasureText(text, FontOf(style)).Width; }

        #endregion

        #region Editing and undo

        // Every change of the box's text, typed or made from code, is compared with the kept text:
        // the differing middle is one edit, which moves the per-line and per-character data, is
        // recorded for undo and raised as Delete and Insert.
        private void BoxTextChanged(object sender, EventArgs e)
        {
            if (updating) return;
            string now = box.Text;
            int p = 0, max = Math.Min(now.Length, text.Length);
            while (p < max && now[p] == text[p]) p++;
            int s = 0;
            while (s < max - p && now[now.Length - 1 - s] == text[text.Length - 1 - s]) s++;
            string removed = text.Substring(p, text.Length - p - s), inserted = now.Substring(p, now.Length - p - s);
            if (removed.Length + inserted.Length > 0) Changed(p, removed, inserted, now);
            OnTextChanged(e);
        }

        private static int CountLines(string s)
        {
            int n = 0;
            for (int i = 0; i < s.Length; i++)
                if (s[i] == '\n' || s[i] == '\r' && (i + 1 == s.Length || s[i + 1] != '\n')) n++;
            return n;
        }

        private void Changed(int pos, string removed, string inserted, string now)
        {
            int line = LineFromPosition(pos);
            int linesRemoved = CountLines(removed), linesAdded = CountLines(inserted);
            text = now;
            ComputeStarts();
            lineData.RemoveRange(line + 1, Math.Min(linesRemoved, lineData.Count - line - 1));
            while (lineData.Count < starts.Count) lineData.Insert(line + 1, new LineData());
            while (lineData.Count > starts.Count) lineData.RemoveAt(lineData.Count - 1);

            styles = Splice(styles, pos, removed.Length, inserted.Length, (byte)0);
            shown = Splice(shown, pos, removed.Length, inserted.Length, -1);
            endStyled = Math.Min(endStyled, pos);

            if (!undoing)
            {
                redo.Clear();
                // Typing one character after another is one undo step, as long as no line is ended.
                if (typing != null && removed == "" && inserted.Length == 1 && inserted != "\n" && pos == typing.Position + typing.Inserted.Length && undo.LastOrDefault() == typing)
                    typing.Inserted += inserted;
                else
                {
                    // Each deleted character is its own undo step here, even in a run of Backspace
                    // or Delete presses, whereas Scintilla merges such a run into one step as it
                    // does with typing.
                    undo.Add(new Edit { Position = pos, Removed = removed, Inserted = inserted });
                    typing = removed == "" && inserted.Length == 1 ? undo.Last() : null;
                }
            }

            if (removed.Length > 0) Delete?.Invoke(this, new ModificationEventArgs(pos, -linesRemoved));
            if (inserted.Length > 0) Insert?.Invoke(this, new ModificationEventArgs(pos, linesAdded));
            AnnotationsChanged();
            RequestStyling();
        }

        private static T[] Splice<T>(T[] a, int pos, int removed, int inserted, T fill)
        {
            var b = new T[a.Length - removed + inserted];
            Array.Copy(a, 0, b, 0, pos);
            for (int i = pos; i < pos + inserted; i++) b[i] = fill;
            Array.Copy(a, pos + removed, b, pos + inserted, a.Length - pos - removed);
            return b;
        }

        private void ComputeStarts()
        {
            starts = new List<int> { 0 };
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                if (text[i] == '\n' || text[i] == '\r') starts.Add(i + 1);
            }
        }

        // Replaces length characters at pos in the box; the change comes back through BoxTextChanged.
        private void Replace(int pos, int length, string with)
        {
            updating = true;
            box.Select(pos, length);
            updating = false;
            box.SelectedText = with;
        }

        /// <summary>
        /// InsertCheck is raised only for text put in through ReplaceSelection and InsertText,
        /// which includes Enter, Cut and Paste. Other typed characters and text set through Text
        /// reach BoxTextChanged without it, while Scintilla raises InsertCheck for those insertions
        /// too.
        /// </summary>
        private string Check(int pos, string s)
        {
            var e = new InsertCheckEventArgs(pos, s);
            InsertCheck?.Invoke(this, e);
            return e.Text;
        }

        public void ReplaceSelection(string text)
        {
            int start = SelectionStart, end = SelectionEnd;
            text = Check(start, text ?? "");
            typing = null;
            Replace(start, end - start, text);
            typing = null;
            anchor = caret = start + text.Length;
            ShowSelection();
        }

        public void InsertText(int pos, string text)
        {
            SyncSelection();
            pos = Clamp(pos);
            text = Check(pos, text ?? "");
            int a = anchor, c = caret;
            typing = null;
            Replace(pos, 0, text);
            anchor = a > pos ? a + text.Length : a;
            caret = c > pos ? c + text.Length : c;
            ShowSelection();
        }

        public void DeleteRange(int pos, int length)
        {
            SyncSelection();
            pos = Clamp(pos);
            length = Clamp(pos + length) - pos;
            int a = anchor, c = caret;
            typing = null;
            Replace(pos, length, "");
            anchor = a > pos ? Math.Max(pos, a - length) : a;
            caret = c > pos ? Math.Max(pos, c - length) : c;
            ShowSelection();
        }

        public bool CanUndo { get { return undo.Count > 0; } }
        public bool CanRedo { get { return redo.Count > 0; } }
        public bool CanPaste { get { return !ReadOnly && Clipboard.ContainsText(); } }

        public void EmptyUndoBuffer()
        {
            undo.Clear();
            redo.Clear();
            typing = null;
        }

        public void Undo()
        {
            if (undo.Count == 0) return;
            var ed = undo[undo.Count - 1];
            undo.RemoveAt(undo.Count - 1);
            redo.Add(ed);
            Apply(ed.Position, ed.Inserted.Length, ed.Removed);
        }

        public void Redo()
        {
            if (redo.Count == 0) return;
            var ed = redo[redo.Count - 1];
            redo.RemoveAt(redo.Count - 1);
            undo.Add(ed);
            Apply(ed.Position, ed.Removed.Length, ed.Inserted);
        }

        private void Apply(int pos, int length, string with)
        {
            undoing = true;
            typing = null;
            Replace(pos, length, with);
            undoing = false;
            anchor = caret = pos + with.Length;
            ShowSelection();
            box.ScrollToCaret();
        }

        public void Copy()
        {
            if (SelectedText != "") Clipboard.SetText(SelectedText);
        }

        public void Cut()
        {
            Copy();
            ReplaceSelection("");
        }

        public void Paste()
        {
            if (Clipboard.ContainsText()) ReplaceSelection(Clipboard.GetText());
        }

        // Enter, the editing shortcuts and Tab are done here, after the control's KeyDown
        // subscribers (the completion menu) have had the chance to take the key.
        private void BoxKeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
            if (e.Handled)
            {
                e.SuppressKeyPress = true;
                return;
            }
            Action act = null;
            if (e.KeyData == Keys.Enter && !ReadOnly) act = () => ReplaceSelection("\r\n");
            if (e.KeyData == (Keys.Control | Keys.Z)) act = Undo;
            if (e.KeyData == (Keys.Control | Keys.Y)) act = Redo;
            if (e.KeyData == (Keys.Control | Keys.C)) act = Copy;
            if (e.KeyData == (Keys.Control | Keys.X) && !ReadOnly) act = Cut;
            if (e.KeyData == (Keys.Control | Keys.V) && !ReadOnly) act = Paste;
            if (act == null) return;
            act();
            e.SuppressKeyPress = true;
        }

        #endregion

        #region Styling

        public Lexer Lexer
        {
            get { return lexer; }
            set { lexer = value; endStyled = 0; Restyle(); }
        }

        // Keyword lists are for Scintilla's own lexers, which are not offered here.
        public void SetKeywords(int set, string keywords) { }

        public void StyleResetDefault()
        {
            Styles[Style.Default].CopyFrom(new Style(this));
        }

        public void StyleClearAll()
        {
            for (int i = 0; i < Styles.Length; i++)
                if (i != Style.Default) Styles[i].CopyFrom(Styles[Style.Default]);
        }

        public void StartStyling(int pos)
        {
            styleCursor = Clamp(pos);
        }

        public void SetStyling(int length, int style)
        {
            int end = Clamp(styleCursor + length);
            for (int i = styleCursor; i < end; i++) styles[i] = (byte)style;
            styleCursor = endStyled = end;
            PostFlush();
        }

        public int GetEndStyled() { return endStyled; }

        // Text of other lexers keeps style 0; with the container lexer the owner styles it.
        private void Restyle()
        {
            for (int i = 0; i < styles.Length; i++) { styles[i] = 0; shown[i] = -1; }
            RequestStyling();
        }

        private void RequestStyling()
        {
            if (stylePosted || !IsHandleCreated) return;
            stylePosted = true;
            BeginInvoke((Action)RaiseStyleNeeded);
        }

        private void RaiseStyleNeeded()
        {
            stylePosted = false;
            // Styling is asked for up to the end of the last visible line.
            if (lexer == Lexer.Container)
            {
                int last = LineFromPosition(box.GetCharIndexFromPosition(new Point(0, box.ClientSize.Height - 1))) + 1;
                int end = last < starts.Count ? starts[last] : text.Length;
                if (endStyled < end) StyleNeeded?.Invoke(this, new StyleNeededEventArgs(end));
            }
            Flush();
        }

        private void PostFlush()
        {
            if (flushPosted || !IsHandleCreated) return;
            flushPosted = true;
            BeginInvoke((Action)Flush);
        }

        internal Font FontOf(int style)
        {
            if (fonts[style] == null)
            {
                Style s = Styles[style];
                // The box shows one size in a line, so every style takes the Default style's size.
                fonts[style] = new Font(s.Font, Math.Max(2, Styles[Style.Default].Size + zoom), (s.Bold ? FontStyle.Bold : 0) | (s.Italic ? FontStyle.Italic : 0));
            }
            return fonts[style];
        }

        // Mono's RichTextBox colours a range only through its selection, which scrolls the view to
        // the range; the document inside it colours a range with FormatText and leaves the view.
        private const BindingFlags Inner = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        private static readonly Type DocumentType = typeof(TextBoxBase).Assembly.GetType("System.Windows.Forms.Document");
        private static readonly MethodInfo LineTag = DocumentType.GetMethod("CharIndexToLineTag", Inner);
        private static readonly MethodInfo FormatText = DocumentType.GetMethods(Inner).First(m => m.Name == "FormatText" && m.GetParameters().Length == 8);
        private static readonly object FontAndColor = Enum.Parse(FormatText.GetParameters()[7].ParameterType, "Font, Color");

        private void Format(object document, int start, int end, int style)
        {
            object[] from = { start, null, null, 0 }, to = { end, null, null, 0 };
            LineTag.Invoke(document, from);
            LineTag.Invoke(document, to);
            // Only the font and the fore colour change, because the back colour is passed as
            // Color.Empty. A style's BackColor therefore shows only through the Default style,
            // which sets the box's back colour, and through annotation labels, unlike Scintilla,
            // which paints every style's background.
            FormatText.Invoke(document, new[] { from[1], (int)from[3] + 1, to[1], (int)to[3] + 1, FontOf(style), Styles[style].ForeColor, Color.Empty, FontAndColor });
        }

        // Shows the characters whose style differs from the one shown, a run at a time.
        private void Flush()
        {
            flushPosted = false;
            if (!IsHandleCreated) return;
            if (stylesChanged)
            {
                stylesChanged = false;
                for (int i = 0; i < shown.Length; i++) shown[i] = -1;
                updating = true;
                box.BackColor = Styles[Style.Default].BackColor;
                box.ForeColor = Styles[Style.Default].ForeColor;
                box.Font = FontOf(Style.Default);
                updating = false;
                gutter.Invalidate();
                AnnotationsChanged();
            }
            object document = typeof(TextBoxBase).GetField("document", Inner).GetValue(box);
            DocumentType.GetMethod("SuspendRecalc", Inner).Invoke(document, null);
            for (int i = 0; i < styles.Length; i++)
            {
                if (shown[i] == styles[i]) continue;
                int j = i;
                while (j < styles.Length && shown[j] != styles[j] && styles[j] == styles[i]) shown[j++] = styles[i];
                Format(document, i, j, styles[i]);
                i = j - 1;
            }
            DocumentType.GetMethod("ResumeRecalc", Inner).Invoke(document, new object[] { true });
            box.Invalidate();
        }

        // A colour scheme sets hundreds of style values; the box is brought up to them once, in Flush.
        internal void StylesChanged()
        {
            Array.Clear(fonts, 0, fonts.Length);
            stylesChanged = true;
            PostFlush();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            StylesChanged();
            RequestStyling();
        }

        #endregion

        #region View

        public int Zoom
        {
            get { return zoom; }
            set
            {
                if (value == zoom) return;
                zoom = value;
                StylesChanged();
                ZoomChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        // Shown only by the real control; kept so that the settings read back.
        public bool ViewEol { get; set; }
        public WhitespaceMode ViewWhitespace { get; set; }
        public int WhitespaceSize { get; set; }
        public void SetWhitespaceForeColor(bool use, Color color) { }

        public Annotation AnnotationVisible { get; set; }

        public void AnnotationClearAll()
        {
            foreach (var d in lineData) d.AnnotationText = null;
            AnnotationsChanged();
        }

        private void RaiseUpdateUI(UpdateChange change) { UpdateUI?.Invoke(this, new UpdateUIEventArgs(change)); }

        private void Scrolled(UpdateChange change)
        {
            gutter.Invalidate();
            AnnotationsChanged();
            RequestStyling();
            if (change != 0) RaiseUpdateUI(change);
        }

        internal void MarginsChanged()
        {
            gutter.Width = MarginsWidth();
            gutter.Invalidate();
        }

        private int MarginsWidth() { return Margins.Sum(m => m.Width); }

        private int LineTop(int line) { return box.GetPositionFromCharIndex(starts[line]).Y; }

        private void GutterPaint(object sender, PaintEventArgs e)
        {
            int first = LineFromPosition(box.GetCharIndexFromPosition(new Point(0, 0)));
            int height = FontOf(Style.Default).Height;
            int x = 0;
            foreach (var m in Margins)
            {
                using (var b = new SolidBrush(m.BackColor)) e.Graphics.FillRectangle(b, x, 0, m.Width, gutter.Height);
                for (int line = first; line < starts.Count && m.Width > 0; line++)
                {
                    int y = LineTop(line);
                    if (y > gutter.Height) break;
                    LineData d = lineData[line];
                    // Only RightText and Symbol margins are drawn. Unlike ScintillaNET, a Number
                    // margin shows no line numbers here and a Text margin shows no text.
                    if (m.Type == MarginType.RightText && !string.IsNullOrEmpty(d.MarginText))
                        TextRenderer.DrawText(e.Graphics, d.MarginText, FontOf(d.MarginStyle), new Rectangle(x, y, m.Width - 2, height),
                            Styles[d.MarginStyle].ForeColor, TextFormatFlags.Right | TextFormatFlags.NoPadding);
                    if (m.Type == MarginType.Symbol)
                        for (int n = 0; n < 32; n++)
                            if ((d.Markers & m.Mask & (1u << n)) != 0)
                                using (var b = new SolidBrush(Markers[n].backColor))
                                using (var p = new Pen(Markers[n].foreColor))
                                {
                                    // Every marker whose bit is in the margin's mask is drawn as
                                    // the same small filled rectangle, in the marker's back colour
                                    // with a border in its fore colour. The marker's Symbol is not
                                    // used, while ScintillaNET draws the chosen shape.
                                    e.Graphics.FillRectangle(b, x + 1, y, Math.Min(m.Width - 2, 6), height - 1);
                                    e.Graphics.DrawRectangle(p, x + 1, y, Math.Min(m.Width - 2, 6), height - 1);
                                }
                }
                x += m.Width;
            }
        }

        private void GutterClick(object sender, MouseEventArgs e)
        {
            int x = 0;
            foreach (var m in Margins)
            {
                if (e.X >= x && e.X < x + m.Width && m.Sensitive)
                {
                    int line = LineFromPosition(box.GetCharIndexFromPosition(new Point(0, e.Y)));
                    MarginClick?.Invoke(this, new MarginClickEventArgs(starts[line]));
                }
                x += m.Width;
            }
        }

        // An annotation is shown as a label at the end of its line, in its annotation style.
        internal void AnnotationsChanged()
        {
            if (!IsHandleCreated) return;
            var keep = new HashSet<int>();
            if (AnnotationVisible != Annotation.Hidden)
            {
                int first = LineFromPosition(box.GetCharIndexFromPosition(new Point(0, 0)));
                for (int line = first; line < starts.Count; line++)
                {
                    int y = LineTop(line);
                    if (y > box.ClientSize.Height) break;
                    LineData d = lineData[line];
                    if (string.IsNullOrEmpty(d.AnnotationText)) continue;
                    Label l;
                    if (!notes.TryGetValue(line, out l))
                    {
                        l = new Label { AutoSize = true };
                        notes[line] = l;
                        box.Controls.Add(l);
                    }
                    int endOfLine = line + 1 < starts.Count ? starts[line + 1] - 1 : text.Length;
                    int x = box.GetPositionFromCharIndex(Math.Max(starts[line], endOfLine)).X;
                    Style s = Styles[d.AnnotationStyle];
                    l.Text = d.AnnotationText;
                    l.Font = FontOf(d.AnnotationStyle);
                    l.ForeColor = s.ForeColor;
                    l.BackColor = s.BackColor;
                    l.BorderStyle = AnnotationVisible == Annotation.Boxed ? BorderStyle.FixedSingle : BorderStyle.None;
                    // Unlike Scintilla, which draws an annotation on lines of its own below its
                    // text line, here the label sits on the line itself, 20 pixels past its last
                    // character, and covers whatever lies there.
                    l.Location = new Point(Math.Max(x, 0) + 20, y);
                    keep.Add(line);
                }
            }
            foreach (int line in notes.Keys.Where(k => !keep.Contains(k)).ToList())
            {
                notes[line].Dispose();
                notes.Remove(line);
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            box.Focus();
        }

        #endregion
    }
}
