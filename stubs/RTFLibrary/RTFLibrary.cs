// Stand-in for the outside RTFLibrary, which cannot be had: an RTF writer with the members that the
// report generators call. It writes real RTF: text with fonts, colours and alignment, tables, page
// breaks, a page header, page numbers and embedded PNG pictures.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace RTFLibrary
{
    public enum WordDocumentFormat { A4 }

    public enum WordTextAlign { Left, Center }

    public class WordDocument
    {
        private readonly StringBuilder _body = new StringBuilder();
        private readonly StringBuilder _header = new StringBuilder();
        private StringBuilder _out;
        private readonly List<string> _fonts = new List<string>();
        private readonly List<Color> _colors = new List<Color>();
        private int _pageNumberStart;
        private string _align = "\\ql";
        private string _fontCode = "\\f0\\fs24";
        private bool _paragraphOpen;

        // A4 in twips, with 2 cm margins
        internal const int PageWidth = 11906, PageHeight = 16838, Margin = 1134;

        public WordDocument(WordDocumentFormat format)
        {
            _out = _body;
            _fonts.Add("Times New Roman");
            _colors.Add(Color.Black);
        }

        internal string FontCode(Font font)
        {
            // the family the code asks for, not the one this machine substitutes for it
            string name = string.IsNullOrEmpty(font.OriginalFontName) ? font.Name : font.OriginalFontName;
            int index = _fonts.IndexOf(name);
            if (index < 0) { _fonts.Add(name); index = _fonts.Count - 1; }
            return "\\f" + index + "\\fs" + (int)Math.Round(font.SizeInPoints * 2) + (font.Bold ? "\\b" : "\\b0")
                + (font.Italic ? "\\i" : "\\i0") + (font.Underline ? "\\ul" : "\\ulnone");
        }

        internal int ColorIndex(Color color)
        {
            for (int i = 0; i < _colors.Count; i++)
                if (_colors[i].ToArgb() == color.ToArgb()) return i + 1;
            _colors.Add(color);
            return _colors.Count;
        }

        internal static string AlignCode(WordTextAlign align)
        {
            return align == WordTextAlign.Center ? "\\qc" : "\\ql";
        }

        internal static string Escape(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text ?? string.Empty)
            {
                if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
                else if (c == '\n') sb.Append("\\line ");
                else if (c == '\r') { }
                else if (c > 127) sb.Append("\\u").Append((int)(short)c).Append('?');
                else sb.Append(c);
            }
            return sb.ToString();
        }

        private void OpenParagraph()
        {
            if (_paragraphOpen) return;
            _out.Append("\\pard\\plain").Append(_align).Append(' ');
            _paragraphOpen = true;
        }

        public void SetFont(Font font) { _fontCode = FontCode(font); }

        public void SetTextAlign(WordTextAlign align)
        {
            _align = AlignCode(align);
            if (_paragraphOpen) _out.Append(_align).Append(' ');
        }

        public void Write(string text)
        {
            OpenParagraph();
            _out.Append('{').Append(_fontCode).Append(' ').Append(Escape(text)).Append('}');
        }

        public void WriteLine(string text)
        {
            Write(text);
            _out.Append("\\par\r\n");
            _paragraphOpen = false;
        }

        /// <summary>Appends RTF as it is.</summary>
        public void WriteRtf(string rtf)
        {
            _out.Append(rtf).Append("\r\n");
            _paragraphOpen = false;
        }

        public void NewPage()
        {
            if (_paragraphOpen) _out.Append("\\par");
            _out.Append("\\page\r\n");
            _paragraphOpen = false;
        }

        /// <summary>What is written until HeaderEnd goes to the header of every page.</summary>
        public void HeaderStart() { _out = _header; _paragraphOpen = false; }

        public void HeaderEnd()
        {
            if (_paragraphOpen) _header.Append("\\par");
            _out = _body;
            _paragraphOpen = false;
        }

        /// <summary>Numbers the pages in the footer, from the given number.</summary>
        public void SetPageNumbering(int start) { _pageNumberStart = start; }

        /// <summary>Embeds the bitmap as PNG, its size scaled and fitted to the text width.</summary>
        public void PutImage(Bitmap bitmap, int scale)
        {
            byte[] png;
            using (MemoryStream ms = new MemoryStream())
            {
                bitmap.Save(ms, ImageFormat.Png);
                png = ms.ToArray();
            }
            double dpiX = bitmap.HorizontalResolution > 0 ? bitmap.HorizontalResolution : 96;
            double dpiY = bitmap.VerticalResolution > 0 ? bitmap.VerticalResolution : 96;
            double goalW = bitmap.Width * 1440.0 / dpiX * Math.Max(scale, 1);
            double goalH = bitmap.Height * 1440.0 / dpiY * Math.Max(scale, 1);
            double fit = Math.Min(1.0, (PageWidth - 2 * Margin) / goalW);
            OpenParagraph();
            _out.Append("{\\pict\\pngblip\\picw").Append(bitmap.Width).Append("\\pich").Append(bitmap.Height)
                .Append("\\picwgoal").Append((int)(goalW * fit)).Append("\\pichgoal").Append((int)(goalH * fit)).Append("\r\n");
            for (int i = 0; i < png.Length; i++)
            {
                _out.Append(png[i].ToString("x2"));
                if (i % 64 == 63) _out.Append("\r\n");
            }
            _out.Append("}");
        }

        public WordTable NewTable(Font font, Color borderColor, int rows, int columns, int padding)
        {
            return new WordTable(this, font, borderColor, rows, columns, padding);
        }

        internal void AppendTable(string rtf)
        {
            if (_paragraphOpen) { _out.Append("\\par\r\n"); _paragraphOpen = false; }
            _out.Append(rtf).Append("\\pard\r\n");
        }

        public void SaveToStream(Stream stream)
        {
            StringBuilder rtf = new StringBuilder();
            rtf.Append("{\\rtf1\\ansi\\ansicpg1252\\deff0\r\n{\\fonttbl");
            for (int i = 0; i < _fonts.Count; i++) rtf.Append("{\\f").Append(i).Append("\\fnil ").Append(_fonts[i]).Append(";}");
            rtf.Append("}\r\n{\\colortbl;");
            foreach (Color c in _colors) rtf.Append("\\red").Append(c.R).Append("\\green").Append(c.G).Append("\\blue").Append(c.B).Append(';');
            rtf.Append("}\r\n\\paperw").Append(PageWidth).Append("\\paperh").Append(PageHeight)
                .Append("\\margl").Append(Margin).Append("\\margr").Append(Margin).Append("\\margt").Append(Margin).Append("\\margb").Append(Margin).Append("\r\n");
            if (_pageNumberStart > 0)
                rtf.Append("\\pgnstarts").Append(_pageNumberStart).Append("\\pgnrestart\r\n");
            if (_header.Length > 0)
                rtf.Append("{\\header ").Append(_header).Append("}\r\n");
            if (_pageNumberStart > 0)
                rtf.Append("{\\footer \\pard\\plain\\qc {\\field{\\*\\fldinst PAGE}{\\fldrslt ").Append(_pageNumberStart).Append("}}\\par}\r\n");
            rtf.Append(_body);
            if (_paragraphOpen) rtf.Append("\\par");
            rtf.Append("}\r\n");
            byte[] bytes = Encoding.ASCII.GetBytes(rtf.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }
    }

    public class WordCell
    {
        private readonly WordDocument _doc;
        private readonly StringBuilder _text = new StringBuilder();
        internal string FontCode;
        internal string Align = "\\ql";
        internal int Background, Foreground;
        internal string Borders = string.Empty;

        internal WordCell(WordDocument doc, Font font) { _doc = doc; FontCode = doc.FontCode(font); }

        public void Write(string text) { _text.Append(WordDocument.Escape(text)); }
        public void SetFont(Font font) { FontCode = _doc.FontCode(font); }
        public void SetTextAlign(WordTextAlign align) { Align = WordDocument.AlignCode(align); }
        public void SetBackgroundColor(Color color) { Background = _doc.ColorIndex(color); }
        public void SetForegroundColor(Color color) { Foreground = _doc.ColorIndex(color); }

        public void SetBorders(Color color, int width, bool left, bool top, bool right, bool bottom)
        {
            Borders = WordTable.BorderCodes("clbrdr", _doc.ColorIndex(color), width, left, top, right, bottom);
        }

        internal string Content()
        {
            return "\\pard\\intbl" + Align + "{" + FontCode + (Foreground > 0 ? "\\cf" + Foreground : "") + " " + _text + "}\\cell";
        }
    }

    public class WordRow
    {
        public readonly List<WordCell> Cells = new List<WordCell>();
        public WordCell this[int column] { get { return Cells[column]; } }
    }

    public class WordTable
    {
        private readonly WordDocument _doc;
        private readonly int _padding;
        private int[] _widths;
        private string _borders = string.Empty;
        public readonly List<WordRow> Rows = new List<WordRow>();

        internal WordTable(WordDocument doc, Font font, Color borderColor, int rows, int columns, int padding)
        {
            _doc = doc;
            _padding = padding;
            for (int r = 0; r < rows; r++)
            {
                WordRow row = new WordRow();
                for (int c = 0; c < columns; c++) row.Cells.Add(new WordCell(doc, font));
                Rows.Add(row);
            }
            doc.ColorIndex(borderColor);
        }

        internal static string BorderCodes(string prefix, int color, int width, bool left, bool top, bool right, bool bottom)
        {
            string one = "\\brdrs\\brdrw" + (width * 15) + "\\brdrcf" + color;
            return (left ? "\\" + prefix + "l" + one : "") + (top ? "\\" + prefix + "t" + one : "")
                + (right ? "\\" + prefix + "r" + one : "") + (bottom ? "\\" + prefix + "b" + one : "");
        }

        /// <summary>Column widths in percent of the table's width.</summary>
        public void SetColumnsWidth(int[] percent) { _widths = percent; }

        public void SetBorders(Color color, int width, bool left, bool top, bool right, bool bottom)
        {
            _borders = BorderCodes("trbrdr", _doc.ColorIndex(color), width, left, top, right, bottom);
        }

        /// <summary>Writes the table into the document, the given width in twips, from the given left edge.</summary>
        public void SaveToDocument(int width, int left)
        {
            StringBuilder rtf = new StringBuilder();
            foreach (WordRow row in Rows)
            {
                rtf.Append("\\trowd\\trgaph").Append(_padding * 15).Append("\\trleft").Append(left).Append(_borders);
                int edge = left;
                for (int c = 0; c < row.Cells.Count; c++)
                {
                    WordCell cell = row.Cells[c];
                    int percent = _widths != null && c < _widths.Length ? _widths[c] : 100 / row.Cells.Count;
                    edge += width * percent / 100;
                    rtf.Append(cell.Borders);
                    if (cell.Background > 0) rtf.Append("\\clcbpat").Append(cell.Background);
                    rtf.Append("\\cellx").Append(edge);
                }
                rtf.Append("\r\n");
                foreach (WordCell cell in row.Cells) rtf.Append(cell.Content());
                rtf.Append("\\row\r\n");
            }
            _doc.AppendTable(rtf.ToString());
        }
    }
}
