/*
 * Builds a ring-organisation report as an RTF string. GeneraProspettoRing loads the breed list
 * into a static field, writes a page header and a title page, then for each ring writes its
 * groupings and, under each grouping, the breeds whose grouping ID matches it. The finished
 * WordDocument is written to a MemoryStream and read back as text through SaveDocumentToString and
 * GetStringFromStream. SaveFile writes a string to disk and returns false on an I/O failure, and
 * MergeRTF joins two RTF strings through two RichTextBox controls.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using EXPOCANINA_DataBaseInterop;
using EXPOCANINA_DataStructures;
using RTFLibrary;

namespace ExpoCanina.Output
{
    public static class ProspettoRingGenerator
    {
        /// <summary>
        /// Filled at the start of each GeneraProspettoRing call and read in its breed loop; because
        /// it is static, every call shares it.
        /// </summary>
        private static List<Razza> _razze;
        
        public static string GeneraProspettoRing()
        {
            _razze = PairQueryHandler.GetRazzeValues("Razze", "ID_Razza", "Nome");

            // create document
            //
            WordDocument document = CreateNewDocument(WordDocumentFormat.A4);

            // define fonts
            //
            var header_font = new System.Drawing.Font("Times New Roman", 12, System.Drawing.FontStyle.Italic);

            // add header text
            //
            document.HeaderStart();

            // This font and alignment apply to the header text written between HeaderStart and
            // HeaderEnd.
            document.SetFont(header_font);
            document.SetTextAlign(WordTextAlign.Center);
            document.Write(Statics.Settings.Project.Esposizione.IntestazioneHeaderDiploma);

            document.HeaderEnd();

            // page numbering
            //
            document.SetPageNumbering(1);
            
            // add body content
            //
            System.Drawing.Font title = new System.Drawing.Font("Times New Roman", 16, System.Drawing.FontStyle.Regular);
            System.Drawing.Font subtitle = new System.Drawing.Font("Times New Roman", 14, System.Drawing.FontStyle.Regular);
            System.Drawing.Font raggruppamento = new System.Drawing.Font("Times New Roman", 10, System.Drawing.FontStyle.Regular);
            System.Drawing.Font razza = new System.Drawing.Font("Times New Roman", 6, System.Drawing.FontStyle.Regular);

            document.SetFont(title);
            document.SetTextAlign(WordTextAlign.Center);
            // The blank lines push the title down the first page before the page break.
            document.WriteLine("");
            document.WriteLine("");
            document.WriteLine("");
            document.WriteLine("");
            document.WriteLine("");
            document.WriteLine("");
            document.WriteLine("Organizzazione ring");
            document.WriteLine("");
            document.SetTextAlign(WordTextAlign.Left);            
            document.NewPage();

            // A null result returns an empty string, so the document built so far is thrown away.
            // An empty list instead yields only the header and the title page.
            List<Ring> ringValues = RingHandler.GetRingValues();
            if (ringValues == null)
                return "";

            foreach ( Ring ring in ringValues )
            {
                document.SetFont(subtitle);
                document.SetTextAlign(WordTextAlign.Center);
                
                document.WriteLine("Ring " + ring.Nome);
                document.WriteLine("");
                document.WriteLine("");
                document.WriteLine("");

                // Grouping IDs that do not resolve to a Raggruppamento are skipped without output.
                foreach (string ID_Raggruppamento in ring.ID_Raggruppamenti)
                {
                    Raggruppamento rg = RaggruppamentiHandler.GetRaggruppamento(ID_Raggruppamento);
                    if (rg == null)
                        continue;

                    //metti il raggruppamento
                    document.SetFont(raggruppamento);
                    document.SetTextAlign(WordTextAlign.Left);

                    document.WriteLine("");
                    document.WriteLine("Raggruppamento " + rg.Nome);
                    document.WriteLine("");


                    //metti le razze
                    foreach (Razza r in _razze)
                    {
                        // This is an exact, case-sensitive string comparison.
                        if ( r.Raggruppamento.ID == ID_Raggruppamento )
                        {
                            document.SetFont(razza);
                            document.SetTextAlign(WordTextAlign.Left);

                            document.WriteLine("- " + r.Nome);
                        }
                    }
                }
                
                // Each ring ends with a page break, so the next ring starts on a new page.
                document.NewPage();
            }

            string outputRtf = SaveDocumentToString(document);
            return outputRtf;
        }


        /// <summary>
        /// Reads from the stream's current position to its end. Disposing the reader also closes
        /// the stream.
        /// </summary>
        public static string GetStringFromStream(Stream stream)
        {
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Each RTF string goes through the system clipboard, which replaces its contents. The
        /// second paste lands at the caret after the first, so rtf2 follows rtf1.
        /// </summary>
        private static string MergeRTF(string rtf1, string rtf2)
        {
            RichTextBox rtb1, rtb2;

            rtb1 = new RichTextBox();
            rtb2 = new RichTextBox();

            rtb1.Rtf = rtf1;
            rtb1.SelectAll();
            rtb1.Copy();

            rtb2.Paste();

            rtb1.Rtf = rtf2;
            rtb1.SelectAll();
            rtb1.Copy();

            rtb2.Paste();

            string mergedRtf = rtb2.Rtf;

            rtb1.Dispose();
            rtb2.Dispose();
            rtb1 = null;
            rtb2 = null;

            return mergedRtf;
        }

        private static WordDocument CreateNewDocument(WordDocumentFormat documentFormat)
        {
            WordDocument rtfDocument = new WordDocument(documentFormat);
            return rtfDocument;
        }

        private static string SaveDocumentToString(WordDocument rtfDocument)
        {
            MemoryStream memoryStream = new MemoryStream();
            rtfDocument.SaveToStream(memoryStream);
            // The stream must be rewound after saving. Otherwise ReadToEnd starts at the end and
            // returns an empty string.
            memoryStream.Position = 0;

            string savedString = GetStringFromStream(memoryStream);
            memoryStream.Dispose();

            return savedString;
        }
        
        /// <summary>
        /// StreamWriter replaces any existing file, and WriteLine adds a trailing newline. Only
        /// IOException is caught, so other exceptions propagate to the caller.
        /// </summary>
        public static bool SaveFile(string fileName, string text)
        {
            try
            {
                TextWriter tw = new StreamWriter(fileName);
                tw.WriteLine(text);
                tw.Close();
                tw.Dispose();
            }
            catch (IOException)
            {
                return false;
            }

            return true;                
        }
    }


}
