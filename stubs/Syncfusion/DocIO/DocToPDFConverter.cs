// Stand-in for Syncfusion DocToPDFConverter (Word document to PDF): only the members the project calls.
// The pages are laid out here and drawn by PDFsharp with the DejaVu Sans fonts.
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using Syncfusion.DocIO.DLS;

namespace Syncfusion.DocToPDFConverter
{
    public class DocToPDFConverter
    {
        private const double Margin = 50;

        static DocToPDFConverter()
        {
            GlobalFontSettings.FontResolver = new DejaVuFontResolver();
        }

        /// <summary>Lays the paragraphs out word by word on A4 pages, wrapping at the margin.</summary>
        public PdfDocument ConvertToPDF(WordDocument document)
        {
            var pdf = new PdfSharp.Pdf.PdfDocument();
            XGraphics gfx = null;
            double x = 0, y = 0, bottom = 0, right = 0;
            void NewPage()
            {
                gfx?.Dispose();
                var page = pdf.AddPage();
                // Every page is A4 with fixed 50-point margins here, whereas Syncfusion's
                // converter takes the page size and margins from the document's own page setup.
                page.Size = PdfSharp.PageSize.A4;
                gfx = XGraphics.FromPdfPage(page);
                y = Margin;
                bottom = page.Height.Point - Margin;
                right = page.Width.Point - Margin;
            }
            NewPage();
            foreach (var paragraph in document.Paragraphs)
            {
                x = Margin;
                double lineHeight = 12 * 1.2;
                foreach (var run in paragraph)
                {
                    var font = new XFont("DejaVu Sans", run.Size, (run.Bold ? XFontStyleEx.Bold : XFontStyleEx.Regular) | (run.Italic ? XFontStyleEx.Italic : XFontStyleEx.Regular));
                    var brush = new XSolidBrush(XColor.FromArgb(run.Color.R, run.Color.G, run.Color.B));
                    lineHeight = System.Math.Max(lineHeight, font.GetHeight());
                    foreach (string piece in System.Text.RegularExpressions.Regex.Split(run.Text.ToString().Replace("\t", "    "), @"(\s+)"))
                    {
                        if (piece == "\n" || (x > Margin && x + gfx.MeasureString(piece, font).Width > right && piece.Trim().Length > 0))
                        {
                            x = Margin;
                            y += lineHeight;
                            if (y + lineHeight > bottom) { NewPage(); }
                            if (piece == "\n") { continue; }
                        }
                        if (x == Margin && piece.Trim().Length == 0) { continue; }
                        gfx.DrawString(piece, font, brush, x, y, XStringFormats.TopLeft);
                        x += gfx.MeasureString(piece, font).Width;
                    }
                }
                y += lineHeight;
                if (y + lineHeight > bottom) { NewPage(); }
            }
            gfx.Dispose();
            // Returns this stub's own PdfDocument wrapper, which offers only Save and Close,
            // whereas Syncfusion's ConvertToPDF returns a Syncfusion.Pdf.PdfDocument.
            return new PdfDocument(pdf);
        }
    }

    public class PdfDocument
    {
        private readonly PdfSharp.Pdf.PdfDocument pdf;
        internal PdfDocument(PdfSharp.Pdf.PdfDocument pdf) { this.pdf = pdf; }

        public void Save(string fileName)
        {
            pdf.Save(fileName);
        }

        public void Close()
        {
            pdf.Close();
        }
    }

    /// <summary>DejaVu Sans and its bold face serve every family; italic is slanted by PDFsharp.</summary>
    internal class DejaVuFontResolver : IFontResolver
    {
        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo(isBold ? "DejaVuSans-Bold" : "DejaVuSans", false, isItalic);
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/" + faceName + ".ttf");
        }
    }
}
