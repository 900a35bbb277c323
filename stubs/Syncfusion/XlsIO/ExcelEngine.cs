// Stand-in for Syncfusion XlsIO (the spreadsheet engine): only the members the project calls.
// The workbooks are read, changed and written by ClosedXML.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using ClosedXML.Excel;

namespace Syncfusion.XlsIO
{
    /// <summary>
    /// Opening a file wraps a ClosedXML workbook. Each worksheet, range, style and font wrapper is
    /// built anew on every access and holds only a reference to the ClosedXML object, so every
    /// setter writes straight into the workbook. Sheet indexes are shifted by one onto ClosedXML's
    /// 1-based numbering.
    /// </summary>
    public enum ExcelVersion { Excel2007, Excel2013 }
    public enum ExcelXmlSaveType { MSExcel }
    public enum ExcelInsertOptions { FormatAsBefore }
    public enum ExcelClearOptions { ClearDataValidations }
    public enum ExcelKnownColors { White }

    public class ExcelEngine
    {
        public Application Excel { get; } = new Application();
    }

    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();
    }

    public class Workbooks
    {
        public IWorkbook Open(string fileName)
        {
            return new Workbook(new XLWorkbook(fileName));
        }
    }

    public interface IWorkbook
    {
        ExcelVersion Version { set; }
        Worksheets Worksheets { get; }
        void SaveAs(string fileName);
        void SaveAsXml(string fileName, ExcelXmlSaveType saveType);
        void Close();
    }

    public interface IWorksheet
    {
        Ranges Range { get; }
        void InsertRow(int rowIndex, int rowCount);
        void InsertRow(int rowIndex, int rowCount, ExcelInsertOptions options);
        void HideColumn(int columnIndex);
        void SaveAs(string fileName, string separator);
    }

    public interface IRange
    {
        string Value { set; }
        string Formula { set; }
        IStyle CellStyle { get; }
        void Merge();
        void BorderAround();
        void Clear(ExcelClearOptions options);
    }

    public interface IStyle
    {
        Color Color { set; }
        bool WrapText { set; }
        IFont Font { get; }
    }

    public interface IFont
    {
        Color RGBColor { set; }
        ExcelKnownColors Color { set; }
        double Size { set; }
        bool Bold { set; }
        bool Italic { set; }
    }

    public class Worksheets
    {
        private readonly XLWorkbook book;
        internal Worksheets(XLWorkbook book) { this.book = book; }

        /// <summary>Counts from 0.</summary>
        public IWorksheet this[int index] => new Worksheet(book.Worksheet(index + 1));
    }

    public class Ranges
    {
        private readonly IXLWorksheet sheet;
        internal Ranges(IXLWorksheet sheet) { this.sheet = sheet; }

        /// <summary>A cell ("B3") or a block ("A10:G10").</summary>
        public IRange this[string address] => new Range(sheet.Range(address));
    }

    internal class Workbook : IWorkbook
    {
        private readonly XLWorkbook book;
        internal Workbook(XLWorkbook book) { this.book = book; }

        // Both versions are written as Open XML.
        public ExcelVersion Version { private get; set; }
        public Worksheets Worksheets => new Worksheets(book);

        // Saved through a stream so that the file name's extension (.xls too) is kept as given.
        public void SaveAs(string fileName)
        {
            using (var stream = File.Create(fileName)) { book.SaveAs(stream); }
        }

        /// <summary>Writes the cell values as an XML Spreadsheet 2003 document, one Worksheet per sheet.</summary>
        public void SaveAsXml(string fileName, ExcelXmlSaveType saveType)
        {
            const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
            using (var xml = XmlWriter.Create(fileName, new XmlWriterSettings { Indent = true }))
            {
                xml.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                xml.WriteStartElement("Workbook", ss);
                xml.WriteAttributeString("xmlns", "ss", null, ss);
                foreach (var sheet in book.Worksheets)
                {
                    xml.WriteStartElement("Worksheet", ss);
                    xml.WriteAttributeString("Name", ss, sheet.Name);
                    xml.WriteStartElement("Table", ss);
                    foreach (var row in sheet.RowsUsed())
                    {
                        xml.WriteStartElement("Row", ss);
                        xml.WriteAttributeString("Index", ss, row.RowNumber().ToString());
                        foreach (var cell in row.CellsUsed(c => !c.Value.IsBlank))
                        {
                            xml.WriteStartElement("Cell", ss);
                            xml.WriteAttributeString("Index", ss, cell.Address.ColumnNumber.ToString());
                            xml.WriteStartElement("Data", ss);
                            xml.WriteAttributeString("Type", ss, cell.Value.IsNumber ? "Number" : "String");
                            xml.WriteString(cell.Value.ToString());
                            xml.WriteEndElement();
                            xml.WriteEndElement();
                        }
                        xml.WriteEndElement();
                    }
                    xml.WriteEndElement();
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }
        }

        public void Close()
        {
            book.Dispose();
        }
    }

    internal class Worksheet : IWorksheet
    {
        private readonly IXLWorksheet sheet;
        internal Worksheet(IXLWorksheet sheet) { this.sheet = sheet; }

        public Ranges Range => new Ranges(sheet);

        public void InsertRow(int rowIndex, int rowCount)
        {
            sheet.Row(rowIndex).InsertRowsAbove(rowCount);
        }

        /// <summary>The new rows take the formatting of the row above them.</summary>
        public void InsertRow(int rowIndex, int rowCount, ExcelInsertOptions options)
        {
            InsertRow(rowIndex, rowCount);
            var above = sheet.Row(rowIndex - 1);
            for (int r = rowIndex; r < rowIndex + rowCount; r++)
            {
                sheet.Row(r).Style = above.Style;
                foreach (var cell in above.CellsUsed(XLCellsUsedOptions.AllFormats))
                {
                    sheet.Cell(r, cell.Address.ColumnNumber).Style = cell.Style;
                }
            }
        }

        /// <summary>Counts from 1.</summary>
        public void HideColumn(int columnIndex)
        {
            sheet.Column(columnIndex).Hide();
        }

        /// <summary>Writes the used rows as text, one line per row, quoting values that need it.</summary>
        public void SaveAs(string fileName, string separator)
        {
            var text = new StringBuilder();
            var used = sheet.RangeUsed();
            if (used != null)
            {
                foreach (var row in used.Rows())
                {
                    text.Append(string.Join(separator, row.Cells().Select(c => Quote(c.GetFormattedString(), separator))));
                    text.Append("\r\n");
                }
            }
            File.WriteAllText(fileName, text.ToString());
        }

        private static string Quote(string value, string separator)
        {
            if (value.Contains(separator) || value.Contains("\"") || value.Contains("\n") || value.Contains("\r"))
            {
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            }
            return value;
        }
    }

    internal class Range : IRange
    {
        private readonly IXLRange range;
        internal Range(IXLRange range) { this.range = range; }

        /// <summary>
        /// A number is stored as a number. A leading apostrophe stores the rest as text.
        /// </summary>
        public string Value
        {
            set
            {
                foreach (var cell in range.Cells())
                {
                    if (value.StartsWith("'"))
                    {
                        cell.Value = value.Substring(1);
                        cell.Style.IncludeQuotePrefix = true;
                    }
                    else if (double.TryParse(value, out double number)) { cell.Value = number; }
                    else { cell.Value = value; }
                }
            }
        }

        public string Formula
        {
            set { foreach (var cell in range.Cells()) { cell.FormulaA1 = value; } }
        }

        public IStyle CellStyle => new Style(range.Style);

        public void Merge()
        {
            range.Merge();
        }

        public void BorderAround()
        {
            range.Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
        }

        public void Clear(ExcelClearOptions options)
        {
            range.Clear(XLClearOptions.DataValidation);
        }
    }

    internal class Style : IStyle
    {
        private readonly IXLStyle style;
        internal Style(IXLStyle style) { this.style = style; }

        public Color Color { set { style.Fill.BackgroundColor = XLColor.FromColor(value); } }
        public bool WrapText { set { style.Alignment.WrapText = value; } }
        public IFont Font => new Font(style.Font);
    }

    internal class Font : IFont
    {
        private readonly IXLFont font;
        internal Font(IXLFont font) { this.font = font; }

        public Color RGBColor { set { font.FontColor = XLColor.FromColor(value); } }
        public ExcelKnownColors Color { set { font.FontColor = XLColor.FromName(value.ToString()); } }
        public double Size { set { font.FontSize = value; } }
        public bool Bold { set { font.Bold = value; } }
        public bool Italic { set { font.Italic = value; } }
    }
}
