// Stand-in for Syncfusion DocIO (the Word document library): only the members the project calls.
// It reads an RTF file into paragraphs of formatted text and writes them as DOCX through DocumentFormat.OpenXml.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Syncfusion.DocIO
{
    public enum FormatType { Rtf, Docx }
}

namespace Syncfusion.DocIO.DLS
{
    public class WordDocument
    {
        internal readonly List<List<TextRun>> Paragraphs = new List<List<TextRun>>();

        /// <summary>Reads an RTF file.</summary>
        public WordDocument(string fileName, FormatType type)
        {
            // The type argument is ignored and the file is always parsed as RTF, whereas
            // Syncfusion's constructor opens the file in the format it is given.
            ReadRtf(File.ReadAllText(fileName));
        }

        /// <summary>Writes the document as DOCX.</summary>
        public void Save(string fileName, FormatType type)
        {
            // Always writes DOCX, whatever type is passed, whereas Syncfusion's Save writes the
            // format it is asked for.
            using (var doc = WordprocessingDocument.Create(fileName, WordprocessingDocumentType.Document))
            {
                var body = new W.Body();
                foreach (var paragraph in Paragraphs)
                {
                    var p = new W.Paragraph();
                    foreach (var run in paragraph)
                    {
                        var r = new W.Run(new W.RunProperties(
                            new W.Bold { Val = run.Bold },
                            new W.Italic { Val = run.Italic },
                            new W.Color { Val = (run.Color.ToArgb() & 0xFFFFFF).ToString("X6") },
                            new W.FontSize { Val = ((int)(run.Size * 2)).ToString() }));
                        var lines = run.Text.ToString().Split('\n');
                        for (int i = 0; i < lines.Length; i++)
                        {
                            if (i > 0) { r.Append(new W.Break()); }
                            r.Append(new W.Text(lines[i]) { Space = SpaceProcessingModeValues.Preserve });
                        }
                        p.Append(r);
                    }
                    body.Append(p);
                }
                doc.AddMainDocumentPart().Document = new W.Document(body);
            }
        }

        public void Close()
        {
            Paragraphs.Clear();
        }

        /// <summary>
        /// Reads the text with its bold, italic, size and colour; tables of fonts and styles, pictures and
        /// other destinations are skipped.
        /// </summary>
        private void ReadRtf(string rtf)
        {
            var colors = new List<Color>();
            int red = 0, green = 0, blue = 0;
            var state = new RtfState { Size = 12, Color = Color.Black };
            var stack = new Stack<RtfState>();
            var paragraph = new List<TextRun>();
            int i = 0;
            while (i < rtf.Length)
            {
                char c = rtf[i++];
                if (c == '{') { stack.Push(state.Clone()); }
                else if (c == '}') { if (stack.Count > 0) { state = stack.Pop(); } }
                else if (c == '\r' || c == '\n') { }
                else if (c != '\\') { AddText(paragraph, state, colors, red, green, blue, c.ToString()); }
                else if (i < rtf.Length && char.IsLetter(rtf[i]))
                {
                    int start = i;
                    while (i < rtf.Length && char.IsLetter(rtf[i])) { i++; }
                    string word = rtf.Substring(start, i - start);
                    start = i;
                    if (i < rtf.Length && rtf[i] == '-') { i++; }
                    while (i < rtf.Length && char.IsDigit(rtf[i])) { i++; }
                    bool hasParam = i > start;
                    int param = hasParam ? int.Parse(rtf.Substring(start, i - start)) : 1;
                    if (i < rtf.Length && rtf[i] == ' ') { i++; }
                    if (state.Skip) { continue; }
                    // Any control word not listed, such as paragraph alignment, indents or a font
                    // choice, is dropped, whereas DocIO keeps paragraph and font formatting when
                    // it loads RTF.
                    switch (word)
                    {
                        case "par": Paragraphs.Add(paragraph); paragraph = new List<TextRun>(); break;
                        case "line": AddText(paragraph, state, colors, red, green, blue, "\n"); break;
                        case "tab": AddText(paragraph, state, colors, red, green, blue, "\t"); break;
                        case "b": state.Bold = param != 0; break;
                        case "i": state.Italic = param != 0; break;
                        case "fs": state.Size = param / 2f; break;
                        case "cf": state.Color = param < colors.Count ? colors[param] : Color.Black; break;
                        case "plain": state.Bold = false; state.Italic = false; state.Size = 12; state.Color = Color.Black; break;
                        case "red": red = param; break;
                        case "green": green = param; break;
                        case "blue": blue = param; break;
                        case "colortbl": state.ColorTable = true; break;
                        case "u":
                            AddText(paragraph, state, colors, red, green, blue, ((char)(param < 0 ? param + 65536 : param)).ToString());
                            if (i < rtf.Length && rtf[i] != '\\' && rtf[i] != '{' && rtf[i] != '}') { i++; }
                            break;
                        case "fonttbl":
                        case "stylesheet":
                        case "info":
                        case "pict":
                        case "header":
                        case "footer":
                            state.Skip = true; break;
                    }
                }
                else if (i < rtf.Length)
                {
                    char symbol = rtf[i++];
                    if (symbol == '*') { state.Skip = true; }
                    else if (symbol == '\'')
                    {
                        byte code = byte.Parse(rtf.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                        i += 2;
                        AddText(paragraph, state, colors, red, green, blue, Encoding.GetEncoding(1252).GetString(new[] { code }));
                    }
                    else if (symbol == '~') { AddText(paragraph, state, colors, red, green, blue, "\u00a0"); }
                    else if (symbol == '\r' || symbol == '\n') { Paragraphs.Add(paragraph); paragraph = new List<TextRun>(); }
                    else { AddText(paragraph, state, colors, red, green, blue, symbol.ToString()); }
                }
            }
            if (paragraph.Count > 0) { Paragraphs.Add(paragraph); }
        }

        /// <summary>Text in the colour table ends a colour at each ";"; anywhere else it is document text.</summary>
        private static void AddText(List<TextRun> paragraph, RtfState state, List<Color> colors, int red, int green, int blue, string text)
        {
            if (state.Skip) { return; }
            if (state.ColorTable)
            {
                if (text == ";") { colors.Add(Color.FromArgb(red, green, blue)); }
                return;
            }
            var last = paragraph.Count > 0 ? paragraph[paragraph.Count - 1] : null;
            if (last == null || last.Bold != state.Bold || last.Italic != state.Italic || last.Size != state.Size || last.Color != state.Color)
            {
                last = new TextRun { Bold = state.Bold, Italic = state.Italic, Size = state.Size, Color = state.Color };
                paragraph.Add(last);
            }
            last.Text.Append(text);
        }

        private class RtfState
        {
            public bool Bold, Italic, Skip, ColorTable;
            public float Size;
            public Color Color;
            public RtfState Clone() => (RtfState)MemberwiseClone();
        }
    }

    internal class TextRun
    {
        public readonly StringBuilder Text = new StringBuilder();
        public bool Bold, Italic;
        public float Size;
        public Color Color;
    }
}
