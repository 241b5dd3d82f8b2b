using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RTFLibrary;
using Xunit;

namespace ExpoCanina.Tests
{
    public class RtfWriterTests
    {
        [Fact]
        public void TextTablePageBreakAndPictureAreReadBack()
        {
            WordDocument doc = new WordDocument(WordDocumentFormat.A4);
            doc.SetFont(new Font("Arial", 14, FontStyle.Bold));
            doc.SetTextAlign(WordTextAlign.Center);
            doc.WriteLine("Città {ring} 1");
            WordTable table = doc.NewTable(new Font("Arial", 8), Color.Black, 2, 2, 0);
            table.Rows[0][0].Write("Progressivo");
            table.Rows[1][1].Write("Fido");
            table.SaveToDocument(10000, 0);
            doc.NewPage();
            Bitmap red = new Bitmap(10, 6);
            using (Graphics g = Graphics.FromImage(red))
                g.Clear(Color.Red);
            doc.PutImage(red, 1);
            MemoryStream ms = new MemoryStream();
            doc.SaveToStream(ms);
            string rtf = System.Text.Encoding.ASCII.GetString(ms.ToArray());

            Assert.Contains("\\page", rtf);
            Assert.Contains("{\\fonttbl{\\f0\\fnil Times New Roman;}{\\f1\\fnil Arial;}}", rtf);
            Assert.Contains("\\qc {\\f1\\fs28\\b\\i0\\ulnone Citt\\u224? \\{ring\\} 1}\\par", rtf);
            Assert.Contains("\\trowd", rtf);
            Bitmap back = RtfReader.Pictures(rtf)[0];
            Assert.Equal(new Size(10, 6), back.Size);
            Assert.Equal(Color.Red.ToArgb(), back.GetPixel(5, 3).ToArgb());

            using (RichTextBox box = new RichTextBox())
            {
                box.Rtf = rtf;
                Assert.Contains("Città {ring} 1", box.Text);
                Assert.Contains("Progressivo", box.Text);
                Assert.Contains("Fido", box.Text);
            }
        }
    }
}
