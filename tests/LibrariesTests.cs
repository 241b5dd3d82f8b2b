using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Web;
using EXPOCANINA_DataStructures;
using ExcelExporter;
using ImageProcessingLibraryNew;
using ImageProcessingLibraryNew.SaveOperations;
using ImageProcessingLibraryNew.SizeOperations;
using Xunit;

namespace ExpoCanina.Tests
{
    public class LibrariesTests
    {
        private static Bitmap Picture(int width, int height)
        {
            Bitmap bmp = new Bitmap(width, height);
            bmp.SetResolution(96, 96);
            using (Graphics g = Graphics.FromImage(bmp))
                g.Clear(Color.SteelBlue);
            return bmp;
        }

        [Fact]
        public void ExcelExportRendersEachTableUnderItsHeading()
        {
            DataSet ds = new DataSet();
            DataTable cani = ds.Tables.Add("Cani");
            cani.Columns.Add("Nome");
            cani.Rows.Add("Fido");
            cani.Rows.Add("Argo");
            ds.Tables.Add("Giudici").Columns.Add("Cognome");
            StringWriter writer = new StringWriter();
            HttpResponse response = new HttpResponse(writer);
            new RenderExcel().ConvertDataSet(response, ds);
            response.Flush();
            string html = writer.ToString();
            Assert.Equal("application/vnd.ms-excel", response.ContentType);
            Assert.True(html.IndexOf("Cani - 2 rows") < html.IndexOf("Argo"));
            Assert.True(html.IndexOf("Argo") < html.IndexOf("Giudici - 0 rows"));

            writer = new StringWriter();
            response = new HttpResponse(writer);
            new RenderExcel().ConvertHtml(response, "<b>Expo</b>");
            response.Flush();
            Assert.Equal("<b>Expo</b>", writer.ToString());
        }

        [Fact]
        public void ImagesAreResizedSquaredAndSaved()
        {
            Assert.Null(ImageUtilitities.ResizeMax(Picture(4, 100), new ResizeMaxParams { MaxDim = 50 }));
            Assert.Null(ImageUtilitities.ResizeMax(Picture(100, 100), new ResizeMaxParams { MaxDim = 4 }));
            Bitmap resized = ImageUtilitities.ResizeMax(Picture(1000, 333), new ResizeMaxParams { MaxDim = 300 });
            Assert.Equal(new Size(300, 100), resized.Size);
            Bitmap square = ImageUtilitities.AdjustSquareSize(resized, new AdjustSquareSizeParams { SquareSize = new Size(120, 120), BackGroundColor = Color.White });
            Assert.Equal(new Size(120, 120), square.Size);

            string jpg = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".jpg");
            Assert.True(ImageUtilitities.Save(square, new ImageSaverParams { filePath = jpg, jpegQuality = 80 }));
            byte[] head = File.ReadAllBytes(jpg);
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, new[] { head[0], head[1] });
            Assert.False(ImageUtilitities.Save(square, new ImageSaverParams { filePath = "/nonexistent-folder/x.png" }));
            Assert.False(ImageUtilitities.Save(square, new ImageSaverParams { filePath = Path.Combine(Path.GetTempPath(), "x.tiff") }));
            Assert.Equal(new[] { "photo", "photo", "photo" }, new[] { @"C:\foto\Photo.JPG", @"C:\foto\Photo", @"C:\foto.2026\Photo" }.Select(GenericUtilitties.getfilenamenoext));
        }

        [Fact]
        public void MailIsSentToEachRecipientAndEmptyFieldsSendNothing()
        {
            MailSender.MailSender sender = new MailSender.MailSender();
            sender.SetFrom("segreteria@expocanina.example");
            List<string> to = new List<string> { "a@expocanina.example", "b@expocanina.example" };
            sender.SetTo(to);
            sender.SetMessage("Iscrizione confermata");
            Assert.False(sender.Send());
            sender.SetSubject("Conferma");
            // the same list given again keeps its recipients
            sender.SetTo(to);

            // Debian's aiosmtpd on this machine, writing what it receives into a maildir
            string maildir = Path.Combine(Path.GetTempPath(), "maildir-" + Guid.NewGuid().ToString("N"));
            Process server = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:25 -c aiosmtpd.handlers.Mailbox " + maildir) { UseShellExecute = false });
            try
            {
                for (int i = 0; i < 50 && !Listening(); i++)
                    Thread.Sleep(100);
                Statics.Settings.EmailAccountSMtpServer = "127.0.0.1";
                Assert.True(sender.Send());
                Thread.Sleep(500);
                Assert.Equal(2, Directory.GetFiles(Path.Combine(maildir, "new")).Length);
            }
            finally
            {
                server.Kill();
            }
        }

        private static bool Listening()
        {
            try
            {
                using (TcpClient client = new TcpClient("127.0.0.1", 25))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
