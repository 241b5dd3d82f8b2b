/*
 * Builds an RTF document of diplomas, one image per entry, and returns it as a string, which
 * SaveFile can then write to disk. GeneraProspettoDiplomi loads the background and medal bitmaps
 * into static fields, writes a header and title, then calls GeneraIscrizione for each entry.
 * GeneraIscrizione draws on a copy of the background and inserts that image into the document. The
 * static bitmaps are shared state, so GeneraIscrizione only works between their loading and their
 * disposal inside GeneraProspettoDiplomi. The final text comes from SaveDocumentToString, which
 * reads the saved document back through a memory stream.
 */
using System;
using System.Collections.Generic;
using EXPOCANINA_DataBaseInterop;
using EXPOCANINA_DataStructures;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RTFLibrary;
using GraphicWizard;
using SatelliteResources;
using ExpoCanina.Trial;

namespace ExpoCanina.Output
{
    public static class ProspettoDiplomiGenerator
    {
        /// <summary>
        /// Reads through to the shared Statics settings on every access, so changes made there are
        /// seen at once.
        /// </summary>
        private static EXPOCANINA_DataStructures.Settings Settings { get { return Statics.Settings; } }
        /// <summary>
        /// Background diploma image, loaded at the start of each run and disposed at its end;
        /// GeneraIscrizione draws on clones of it, never on this bitmap itself.
        /// </summary>
        private static Bitmap _ResourceBmp;
        /// <summary>
        /// Medal images have the same lifetime as _ResourceBmp; they are only copied onto diplomas,
        /// never drawn on.
        /// </summary>
        private static Bitmap _Primo;
        private static Bitmap _Secondo;
        private static Bitmap _Terzo;
        public static string GeneraProspettoDiplomi(List<Iscrizione> iscrizioni)
        {
            // A null list is treated as empty, which gives a document with only the header, the
            // title and a trailing page break.
            if (iscrizioni == null)
                iscrizioni = new List<Iscrizione>();
            _ResourceBmp = ResourcesGetter.GetDiploma();
            _Primo = ResourcesGetter.GetPrimo();
            _Secondo = ResourcesGetter.GetSecondo();
            _Terzo = ResourcesGetter.GetTerzo();
            EXPOCANINA_DataBaseInterop.GruppiHandler.ResetCache();
            EXPOCANINA_DataBaseInterop.CoppieHandler.ResetCache();
            EXPOCANINA_DataBaseInterop.IscrizioniHandler.ResetCache();

            WordDocument document = CreateNewDocument(WordDocumentFormat.A4);
            Font FontHeader = new Font("Times New Roman", 12F, FontStyle.Italic);
            document.HeaderStart();
            document.SetFont(FontHeader);
            document.SetTextAlign(WordTextAlign.Center);
            document.Write(Settings.Project.Esposizione.IntestazioneHeaderDiploma);
            document.HeaderEnd();
            document.SetPageNumbering(1);

            Font intestazioneFont = new Font("Times New Roman", 16F, FontStyle.Regular);

            document.SetFont(intestazioneFont);
            document.SetTextAlign(WordTextAlign.Center);
            // These blank lines push the title down the first page before the entries start.
            document.WriteLine("");
            document.WriteLine("");
            document.WriteLine("");
            document.WriteLine("");
            document.WriteLine("");
            document.WriteLine("");
            document.WriteLine("Diplomi");
            document.WriteLine("");
            document.SetTextAlign(WordTextAlign.Left);
            bool first = true;
            bool addNewRtf = false;

            // This loop only tests whether the list has at least one entry: if it does, it sets
            // addNewRtf to true and first to false, then stops.
            foreach (Iscrizione iscrizione in iscrizioni)
            {
                addNewRtf = true;
                first = false;
                break;
            }
            // The raw RTF fragments before and after the entries are written only when there is at
            // least one entry, so they always come as a pair.
            if (addNewRtf)
            {
                string NewRtf = @"{\rtlch\fcs1 \af31507 \ltrch\fcs0 \insrsid15170327 \par \sect }\sectd \ltrsect\lndscpsxn\pgwsxn16838\pghsxn11906\margrsxn1418\margtsxn1134\linex0\headery709\footery709\colsx708\endnhere\sectlinegrid360\sectdefaultcl\sectrsid15170327\sftnbj \pard\plain \ltrpar\ql \li0\ri0\sa200\sl276\slmult1
\widctlpar\wrapdefault\aspalpha\aspnum\faauto\adjustright\rin0\lin0\itap0 \rtlch\fcs1 \af31507\afs22\alang1025 \ltrch\fcs0 \f31506\fs22\lang1040\langfe1033\cgrid\langnp1040\langfenp1033 {\rtlch\fcs1 \af31507 \ltrch\fcs0 \insrsid15170327";
                document.WriteRtf(NewRtf);
            }
            // Each entry is framed by blank lines; GeneraIscrizione adds its diploma image between
            // them.
            foreach (Iscrizione iscrizione in iscrizioni)
            {
                first = false;
                document.WriteLine("");
                GeneraIscrizione(iscrizione, document);
                document.WriteLine("");

            }
            if (addNewRtf)
            {
                string CloseRtf = @"\par \sect }\sectd \ltrsect\linex0\headery708\footery708\colsx708\endnhere\sectlinegrid360\sectdefaultcl\sectrsid15170327\sftnbj \pard\plain \ltrpar\ql \li0\ri0\sa200\sl276\slmult1\widctlpar\wrapdefault\aspalpha\aspnum\faauto\adjustright\rin0\lin0\itap0 
\rtlch\fcs1 \af31507\afs22\alang1025 \ltrch\fcs0 \f31506\fs22\lang1040\langfe1033\cgrid\langnp1040\langfenp1033 {\rtlch\fcs1 \af31507 \ltrch\fcs0 \insrsid15170327 
\par }";
                document.WriteRtf(CloseRtf);
            }
            
            // first is still true only when the list was empty, so the extra page break is added
            // only in that case.
            if (first)
            {
                document.NewPage();
            }
            // These are disposed only after every entry is drawn, because GeneraIscrizione reads
            // them; the next call loads them again.
            _ResourceBmp.Dispose();
            _Primo.Dispose();
            _Secondo.Dispose();
            _Terzo.Dispose();

            return SaveDocumentToString(document);
        }
        /// <summary>
        /// Draws one diploma: it centres the optional heading and project picture, writes the dog
        /// name, breed and owner at fixed coordinates, adds the placement text and medals, then
        /// puts the bitmap into the document; it needs the static bitmaps loaded by
        /// GeneraProspettoDiplomi.
        /// </summary>
        private static void GeneraIscrizione(Iscrizione iscrizione, WordDocument wordDocument)
        {
            Font DefaultFont = new Font("Times New Roman", 72F, FontStyle.Bold | FontStyle.Italic);
            Font BigFont = new Font("Times New Roman", 64F, FontStyle.Regular);
            Font MediumFont = new Font("Times New Roman", 72F, FontStyle.Bold | FontStyle.Underline);
            // Drawing on a clone keeps the shared background blank for the next entry.
            Bitmap bmp = (Bitmap)_ResourceBmp.Clone();
            Graphics gra = Graphics.FromImage(bmp);
            double SheetWidth = 3900;

            double Left = 500;
            // Text is centred at Left + Center - width / 2, that is 2450 minus half the width: a
            // heading 1000 pixels wide starts at x = 1950.
            double Center = SheetWidth / 2;
            if (Settings.Project.Esposizione.IntestazioneDiploma != "")
            {
                SizeF intestazioneLength = gra.MeasureString(Settings.Project.Esposizione.IntestazioneDiploma, DefaultFont);

                double intestazioneLeftWrite = Left + Center - (intestazioneLength.Width / 2);

                gra.DrawString(Settings.Project.Esposizione.IntestazioneDiploma, DefaultFont, Brushes.Black, new PointF((float)intestazioneLeftWrite, 355F));
            }
            if (Settings.Project.Picture != null)
            {
                // The project picture is centred on the same 2450 axis and drawn at its own size.
                gra.DrawImageUnscaled(Settings.Project.Picture, new Point((int)Left + (int)Center - Settings.Project.Picture.Width / 2, 530));
            }
            
            string Cane_Nome = iscrizione.Cane.Nome;
            // In trial mode the dog name is replaced by the trial message, while the breed and
            // owner are still printed.
            if (ExpoCanina.Commons.StaticCommons.Trial.IsTrial)
            {
                Cane_Nome = TrialLimiter.TrialMessage;
            }
            gra.DrawString(Cane_Nome, BigFont, Brushes.Black, new PointF(1776F, 1504F));
            gra.DrawString(iscrizione.Cane.Razza.Nome, BigFont, Brushes.Black, new PointF(1776F, 1730F));
            gra.DrawString(iscrizione.Cane.Proprietario.Nome + " " + iscrizione.Cane.Proprietario.Cognome, BigFont, Brushes.Black, new PointF(1776F, 1959F));

            Bitmap primo = null;
            Bitmap secondo = null;
            Bitmap terzo = null;
            string successo = "";
            // Placement IDs are checked one by one. An ID not listed here leaves successo empty
            // and sets no medal. BIS fills all three medal slots with the first-place image. 1R,
            // 2R and 3R fill two slots, and 1, 2 and 3 fill one.
            if (iscrizione.Posizione.ID == "NG")
            {
                successo = "Diploma di partecipazione";
            }
            if (iscrizione.Posizione.ID == "BIS")
            {
                successo = "BEST IN SHOW";
                terzo = _Primo;
                primo = _Primo;
                secondo = _Primo;
            }
            if (iscrizione.Posizione.ID == "1")
            {
                successo = "Primo classificato";
                terzo = _Primo;
            }
            if (iscrizione.Posizione.ID == "2")
            {
                successo = "Secondo classificato";
                terzo = _Secondo;
            }
            if (iscrizione.Posizione.ID == "3")
            {
                successo = "Terzo classificato";
                terzo = _Terzo;
            }
            if (iscrizione.Posizione.ID == "4")
            {
                successo = "Quarto classificato";
            }
            if (iscrizione.Posizione.ID == "1R")
            {
                successo = "Primo classificato al raggruppamento";
                terzo = _Primo;
                secondo = _Primo;
            }
            if (iscrizione.Posizione.ID == "2R")
            {
                successo = "Secondo classificato al raggruppamento";
                terzo = _Primo;
                secondo = _Secondo;
            }
            if (iscrizione.Posizione.ID == "3R")
            {
                successo = "Terzo classificato al raggruppamento";
                terzo = _Primo;
                secondo = _Terzo;
            }

            if (successo != "")
            {
                SizeF successoLength = gra.MeasureString(successo, MediumFont);

                double successoLeftWrite = Left + Center - (successoLength.Width / 2);

                gra.DrawString(successo, MediumFont, Brushes.Black, new PointF((float)successoLeftWrite, 1200F));
            }


            // Medals share the band from 3550 to 4900, whose width is divided by one more than the
            // number of medals. For 1R, two medals give Interval = 1350 / 3 = 450, so they land at
            // x = 3550 and x = 4000.
            double LeftImage = 3550;
            double RightImage = 4900;
            double TopImage = 1000;

            double DividingNumber = 1;
            if (secondo != null ) 
                DividingNumber++;
            if (primo != null ) 
                DividingNumber++;
            if (terzo != null )
                DividingNumber++;
            double Interval = (RightImage - LeftImage) / DividingNumber;
            // Medals are drawn in the order primo, secondo, terzo, each at a third of its size,
            // and each one moves the next slot right.
            if (primo != null)
            {
                gra.DrawImage(primo, (int)LeftImage, (int)TopImage, primo.Width / 3, primo.Height / 3);
                LeftImage += Interval;
            }
            if (secondo != null)
            {
                gra.DrawImage(secondo, (int)LeftImage, (int)TopImage, secondo.Width / 3, secondo.Height / 3);
                LeftImage += Interval;
            }
            if (terzo != null)
            {
                gra.DrawImage(terzo, (int)LeftImage, (int)TopImage, terzo.Width / 3, terzo.Height / 3);
                LeftImage += Interval;
            }

            // The Graphics is released before the bitmap goes into the document, and the clone is
            // disposed after PutImage returns.
            gra.Dispose();
            wordDocument.PutImage(bmp, 1);
            bmp.Dispose();
            BigFont.Dispose();
        }

        /// <summary>
        /// Reads from the stream's current position to the end; disposing the reader also disposes
        /// the stream.
        /// </summary>
        public static string GetStringFromStream(Stream stream)
        {
            using (StreamReader sr = new StreamReader(stream))
            {
                return sr.ReadToEnd();
            }
        }

        private static string MergeRTF(string rtf1, string rtf2)
        {
            RichTextBox rtf = new RichTextBox();
            RichTextBox rtf1Temp = new RichTextBox();
            rtf.Rtf = rtf1;
            rtf.SelectAll();
            rtf.Copy();
            rtf1Temp.Paste();

            rtf.Rtf = rtf2;
            rtf.SelectAll();
            rtf.Copy();
            rtf1Temp.Paste();

            string testo = rtf1Temp.Rtf;
            rtf.Dispose();
            rtf1Temp.Dispose();
            rtf = null;
            rtf1Temp = null;
            return testo;
        }

        private static WordDocument CreateNewDocument(WordDocumentFormat documentFormat)
        {
            WordDocument doc = new WordDocument(documentFormat);
            return doc;
        }

        /// <summary>
        /// The stream is rewound after saving; otherwise reading would start at the end and return
        /// an empty string.
        /// </summary>
        private static string SaveDocumentToString(WordDocument rtfDocument)
        {
            MemoryStream myStream = new MemoryStream();
            rtfDocument.SaveToStream(myStream);
            myStream.Position = 0;
            string testo = GetStringFromStream(myStream);
            myStream.Dispose();
            return testo;
        }

        /// <summary>
        /// Writes text plus a newline to fileName, replacing any existing content. It returns false
        /// only on IOException, and other exceptions reach the caller.
        /// </summary>
        public static Boolean SaveFile(string fileName, string text)
        {
            // First we will see if we can open the file for writing...

            try
            {
                // This text is added only once to the file.
                StreamWriter outFile = new StreamWriter(fileName);
                outFile.WriteLine(text);
                outFile.Close();
                outFile.Dispose();
            }
            catch (IOException)
            {
                return false;
            }

            // File is already written by here.

            return true; // true equals to: success.
        }
    }
}
