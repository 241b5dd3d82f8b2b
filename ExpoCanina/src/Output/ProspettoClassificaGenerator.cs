using System.Drawing;
using System.IO;
using EXPOCANINA_DataBaseInterop;
using EXPOCANINA_DataStructures;
using RTFLibrary;

namespace ExpoCanina.Output
{
    /// <summary>
    /// Builds the rankings document as rich text: the Best in Show, then the first three of each
    /// group that has any, with their pictures.
    /// </summary>
    public static class ProspettoClassificaGenerator
    {
        public static string GeneraProspettoWord()
        {
            Classifica classifica = ClassificaHandler.GetClassifica(null, true);

            WordDocument document = new WordDocument(WordDocumentFormat.A4);
            document.HeaderStart();
            document.SetFont(new Font("Times New Roman", 12, FontStyle.Italic));
            document.SetTextAlign(WordTextAlign.Center);
            document.Write(Statics.Settings.Project.Esposizione.IntestazioneHeaderDiploma);
            document.HeaderEnd();
            document.SetPageNumbering(1);

            document.SetFont(new Font("Times New Roman", 16, FontStyle.Regular));
            document.SetTextAlign(WordTextAlign.Center);
            document.WriteLine("Classifiche");
            document.WriteLine(Statics.Settings.Project.Esposizione.Nome);
            document.WriteLine("");

            if (classifica.BestInShow != null)
            {
                document.SetFont(new Font("Times New Roman", 14, FontStyle.Bold));
                document.WriteLine("Best in Show");
                WritePlace(document, "", classifica.BestInShow.Primo, classifica.BestInShow.PicturePrimo);
            }

            foreach (ClassificaItem item in classifica.Elementi)
            {
                // A group with no placed entry is left out.
                if (item.Primo == null && item.Secondo == null && item.Terzo == null)
                    continue;
                document.SetFont(new Font("Times New Roman", 14, FontStyle.Bold));
                document.SetTextAlign(WordTextAlign.Center);
                document.WriteLine("");
                document.WriteLine("Raggruppamento " + item.Raggruppamento.Nome);
                if (item.PictureRaggruppamento != null && item.PictureRaggruppamento.Picture != null)
                    document.PutImage(item.PictureRaggruppamento.Picture, 1);
                WritePlace(document, "Primo: ", item.Primo, item.PicturePrimo);
                WritePlace(document, "Secondo: ", item.Secondo, item.PictureSecondo);
                WritePlace(document, "Terzo: ", item.Terzo, item.PictureTerzo);
            }

            MemoryStream destination = new MemoryStream();
            document.SaveToStream(destination);
            destination.Position = 0L;
            return ProspettoRingGenerator.GetStringFromStream(destination);
        }

        /// <summary>
        /// One placed entry: the dog, its breed and owner, then its picture. An empty place gives
        /// nothing.
        /// </summary>
        private static void WritePlace(WordDocument document, string place, Iscrizione iscrizione, ImageObject picture)
        {
            if (iscrizione == null)
                return;
            document.SetFont(new Font("Times New Roman", 12, FontStyle.Regular));
            document.SetTextAlign(WordTextAlign.Center);
            document.WriteLine(place + iscrizione.Progressivo + " - " + iscrizione.Cane.Nome + " (" + iscrizione.Cane.Razza.Nome + ")");
            document.WriteLine("di " + iscrizione.Cane.Proprietario.Nome + " " + iscrizione.Cane.Proprietario.Cognome);
            if (picture != null && picture.Picture != null)
            {
                document.PutImage(picture.Picture, 1);
                document.WriteLine(picture.Didascalia);
            }
        }
    }
}
