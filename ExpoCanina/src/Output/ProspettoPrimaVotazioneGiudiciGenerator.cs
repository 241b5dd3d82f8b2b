/*
 * Builds the first-round judging report as RTF text from entries nested by judge, group, breed,
 * sex and category, and returns it as a string. GeneraProspettoVotazioni writes a cover page and a
 * summary section with one table per category for each judge. It then writes a second cover page
 * and a detail section, where GeneraIscrizione draws each entry onto a form image. The static
 * _ResourceBmp is loaded at the start of each report, cloned for every entry and disposed before
 * the document is serialized, so GeneraIscrizione only works inside a report run.
 * SaveDocumentToString and GetStringFromStream turn the finished WordDocument into text, and
 * SaveFile writes text to disk.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using EXPOCANINA_DataStructures;
using EXPOCANINA_DataBaseInterop;
using RTFLibrary;

namespace ExpoCanina.Output
{
    public static class ProspettoPrimaVotazioneGiudiciGenerator
    {
        /// <summary>
        /// Form template shared between GeneraProspettoVotazioni and GeneraIscrizione. It is
        /// replaced at the start of every report and disposed at its end, so between runs it holds
        /// a disposed image.
        /// </summary>
        static Bitmap _ResourceBmp;

        /// <summary>
        /// Walks the nested dictionaries of ipgrrc in key order, first for the summary tables and
        /// then for the form images. Both sections therefore list judges and entries in the same
        /// order. The finished document is returned as RTF text.
        /// </summary>
        public static string GeneraProspettoVotazioni(IscrizioniPerGiudiceRaggruppamentoRazzaCategoria ipgrrc)
        {
            _ResourceBmp = SatelliteResources.ResourcesGetter.GetLocaleLarge();
            GruppiHandler.ResetCache();
            CoppieHandler.ResetCache();
            WordDocument doc = CreateNewDocument(WordDocumentFormat.A4);
            Font headerFont = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Italic);
            // Text written between HeaderStart and HeaderEnd goes into the document header rather
            // than the body, so the exhibition heading from the project settings is kept apart
            // from the page content.
            doc.HeaderStart();
            doc.SetFont(headerFont);
            doc.SetTextAlign(WordTextAlign.Center);
            doc.Write(Statics.Settings.Project.Esposizione.IntestazioneHeaderDiploma);
            doc.HeaderEnd();
            doc.SetPageNumbering(1);
            Font titleFont = new System.Drawing.Font("Times New Roman", 16f, System.Drawing.FontStyle.Regular);
            Font judgeFont = new System.Drawing.Font("Times New Roman", 16f, System.Drawing.FontStyle.Regular);
            Font groupFont = new System.Drawing.Font("Times New Roman", 14f, System.Drawing.FontStyle.Regular);
            Font lineFont = new System.Drawing.Font("Times New Roman", 14f, System.Drawing.FontStyle.Regular);
            Font tableFont = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular);
            doc.SetFont(titleFont);
            doc.SetTextAlign(WordTextAlign.Center);
            // The blank lines push the title down the cover page, and NewPage starts the first
            // judge on a fresh page.
            doc.WriteLine("");
            doc.WriteLine("");
            doc.WriteLine("");
            doc.WriteLine("");
            doc.WriteLine("");
            doc.WriteLine("");
            doc.WriteLine("Sinottico per giudice");
            doc.WriteLine("");
            doc.SetTextAlign(WordTextAlign.Left);
            doc.NewPage();
            // Summary pass: each judge gets a centred name, then every group, breed, sex and
            // category with its own table, and a page break after the last table.
            foreach (Giudice g in ipgrrc.GiudiceRaggruppamentoRazza.Keys)
            {
                RaggruppamentoRazza rr = ipgrrc.GiudiceRaggruppamentoRazza[g];
                doc.SetFont(judgeFont);
                doc.SetTextAlign(WordTextAlign.Center);
                doc.WriteLine("Giudice " + g.Nome + " " + g.Cognome);
                doc.WriteLine("");
                doc.WriteLine("");
                doc.WriteLine("");
                foreach (string rrd in rr.RaggruppamentiRazzaCategoria.Keys)
                {
                    // Keys are resolved to display objects through lookups on
                    // ProspettoPrimaVotazioneGiudici. The levels do not follow the member names:
                    // sessoCategoria is keyed by breed (GetRazza), categorieIscrizioni by sex
                    // (GetSesso), and IscrizioniPerCategoria by category.
                    Raggruppamento raggr = ProspettoPrimaVotazioneGiudici.GetRaggruppamento(rrd);
                    RazzaSesso rs = rr.RaggruppamentiRazzaCategoria[rrd];
                    doc.SetFont(groupFont);
                    doc.SetTextAlign(WordTextAlign.Left);
                    doc.WriteLine("Raggruppamento " + raggr.Nome);
                    doc.WriteLine("");
                    foreach (string sc in rs.sessoCategoria.Keys)
                    {
                        SessoCategoria sesccat = rs.sessoCategoria[sc];
                        Razza rz = ProspettoPrimaVotazioneGiudici.GetRazza(sc);
                        doc.SetFont(lineFont);
                        doc.SetTextAlign(WordTextAlign.Left);
                        // The leading spaces indent breed and sex lines under their group, since
                        // alignment is only left or centre.
                        doc.WriteLine("        Razza " + rz.Nome);
                        doc.WriteLine("");
                        foreach (string cs in sesccat.categorieIscrizioni.Keys)
                        {
                            CategoriaIscrizione cati = sesccat.categorieIscrizioni[cs];
                            Sex sx = ProspettoPrimaVotazioneGiudici.GetSesso(cs);
                            doc.SetFont(lineFont);
                            doc.SetTextAlign(WordTextAlign.Left);
                            doc.WriteLine("                Sesso " + sx.Nome);
                            doc.WriteLine("");
                            foreach (string cat in cati.IscrizioniPerCategoria.Keys)
                            {
                                List<Iscrizione> isc = cati.IscrizioniPerCategoria[cat];
                                Categoria cate = ProspettoPrimaVotazioneGiudici.GetCategoria(cat);
                                doc.SetFont(lineFont);
                                doc.SetTextAlign(WordTextAlign.Left);
                                doc.WriteLine(cate.Nome);
                                doc.WriteLine("");
                                // One header row plus one row per entry, in four columns. With
                                // three entries the table has four rows. An empty list still
                                // produces a header-only table.
                                WordTable table = doc.NewTable(tableFont, System.Drawing.Color.Black, isc.Count + 1, 4, 0);
                                int rowIndex = 0;
                                // Row 0 is styled as the header: its first three cells are centred
                                // and the fourth is left-aligned.
                                foreach (WordRow wr in table.Rows)
                                {
                                    int cellIndex = 0;
                                    foreach (WordCell cell in wr.Cells)
                                    {
                                        cell.SetBorders(System.Drawing.Color.Black, 1, true, true, true, true);
                                        if (rowIndex == 0)
                                        {
                                            cell.SetBackgroundColor(System.Drawing.Color.PaleTurquoise);
                                            cell.SetForegroundColor(System.Drawing.Color.Black);
                                            cell.SetFont(tableFont);
                                            if (cellIndex == 1 || cellIndex == 2 || cellIndex == 0)
                                            {
                                                cell.SetTextAlign(WordTextAlign.Center);
                                            }
                                            else
                                            {
                                                cell.SetTextAlign(WordTextAlign.Left);
                                            }
                                        }
                                        else
                                        {
                                            cell.SetBackgroundColor(System.Drawing.Color.White);
                                            cell.SetForegroundColor(System.Drawing.Color.Black);
                                            cell.SetFont(tableFont);
                                            cell.SetTextAlign(WordTextAlign.Left);
                                        }
                                        cellIndex++;
                                    }
                                    rowIndex++;
                                }
                                // Data starts at row 1 because row 0 is the header, so entry k of
                                // the list (counting from 0) lands in row k + 1.
                                rowIndex = 1;
                                foreach (Iscrizione i in isc)
                                {
                                    table.Rows[rowIndex][0].Write(i.Progressivo);
                                    table.Rows[rowIndex][1].Write(i.Cane.Nome);
                                    table.Rows[rowIndex][2].Write(i.Cane.Sex.Nome);
                                    table.Rows[rowIndex][3].Write(i.Cane.Proprietario.Nome + " " + i.Cane.Proprietario.Cognome);
                                    rowIndex++;
                                }
                                // The four column widths add up to 100. They must stay one per
                                // column, in the same order as the cells written above.
                                table.SetColumnsWidth(new int[] { 15, 30, 20, 35 });
                                table.SetBorders(System.Drawing.Color.Black, 1, true, true, true, true);
                                // The header text is written after the data. The order does not
                                // matter because cells are addressed by row and column index.
                                table.Rows[0][0].Write("Progressivo");
                                table.Rows[0][1].Write("Cane");
                                table.Rows[0][2].Write("Sesso");
                                table.Rows[0][3].Write("Proprietario");
                                // Nothing written into the table reaches the document until
                                // SaveToDocument, so every cell must be filled before this call.
                                table.SaveToDocument(10000, 0);
                                doc.WriteLine("");
                            }
                        }
                    }
                }
                doc.NewPage();
            }
            doc.SetFont(titleFont);
            doc.SetTextAlign(WordTextAlign.Center);
            doc.WriteLine("");
            doc.WriteLine("");
            doc.WriteLine("");
            doc.WriteLine("");
            doc.WriteLine("");
            doc.WriteLine("");
            doc.WriteLine("Dettaglio per giudice");
            doc.WriteLine("");
            doc.SetTextAlign(WordTextAlign.Left);
            doc.NewPage();
            // Detail pass over the same judges, in the same order as the summary.
            foreach (Giudice g in ipgrrc.GiudiceRaggruppamentoRazza.Keys)
            {
                RaggruppamentoRazza rr = ipgrrc.GiudiceRaggruppamentoRazza[g];
                doc.SetFont(judgeFont);
                doc.SetTextAlign(WordTextAlign.Center);
                doc.WriteLine("");
                doc.WriteLine("");
                doc.WriteLine("");
                doc.WriteLine("");
                doc.WriteLine("");
                doc.WriteLine("");
                doc.WriteLine("");
                doc.WriteLine("");
                doc.WriteLine("");
                doc.WriteLine("");
                doc.WriteLine("Giudice " + g.Nome + " " + g.Cognome);
                doc.WriteLine("");
                doc.WriteLine("");
                doc.WriteLine("");
                // first stays true only if the judge has no entry at all. hasIscritti becomes true
                // as soon as any category list has an entry.
                bool first = true;
                bool hasIscritti = false;
                foreach (string rrd in rr.RaggruppamentiRazzaCategoria.Keys)
                {
                    Raggruppamento raggr = ProspettoPrimaVotazioneGiudici.GetRaggruppamento(rrd);
                    RazzaSesso rs = rr.RaggruppamentiRazzaCategoria[rrd];
                    foreach (string sc in rs.sessoCategoria.Keys)
                    {
                        SessoCategoria sesccat = rs.sessoCategoria[sc];
                        Razza rz = ProspettoPrimaVotazioneGiudici.GetRazza(sc);
                        foreach (string cs in sesccat.categorieIscrizioni.Keys)
                        {
                            CategoriaIscrizione cati = sesccat.categorieIscrizioni[cs];
                            Sex sx = ProspettoPrimaVotazioneGiudici.GetSesso(cs);
                            foreach (string cat in cati.IscrizioniPerCategoria.Keys)
                            {
                                List<Iscrizione> isc = cati.IscrizioniPerCategoria[cat];
                                Categoria cate = ProspettoPrimaVotazioneGiudici.GetCategoria(cat);
                                // The break leaves only the innermost loop, so the scan still
                                // visits every category. hasIscritti can only go from false to
                                // true.
                                foreach (Iscrizione i in isc)
                                {
                                    hasIscritti = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                if (hasIscritti)
                {
                    // Raw RTF that closes the current section with \sect and opens a new one
                    // marked \lndscpsxn, with page width and height given by \pgwsxn and \pghsxn.
                    // It ends with an open brace that the footer's closing brace matches. That is
                    // why header and footer are written under the same hasIscritti condition.
                    string header = "{\\rtlch\\fcs1 \\af31507 \\ltrch\\fcs0 \\insrsid15170327 \\par \\sect }\\sectd \\ltrsect\\lndscpsxn\\pgwsxn16838\\pghsxn11906\\margrsxn1418\\margtsxn1134" +
                        "\\linex0\\headery709\\footery709\\colsx708\\endnhere\\sectlinegrid360\\sectdefaultcl\\sectrsid15170327\\sftnbj " +
                        "\\pard\\plain \\ltrpar\\ql \\li0\\ri0\\sa200\\sl276\\slmult1\r\n\\widctlpar\\wrapdefault\\aspalpha\\aspnum\\faauto\\adjustright\\rin0\\lin0\\itap0 " +
                        "\\rtlch\\fcs1 \\af31507\\afs22\\alang1025 \\ltrch\\fcs0 \\f31506\\fs22\\lang1040\\langfe1033\\cgrid\\langnp1040\\langfenp1033 {" +
                        "\\rtlch\\fcs1 \\af31507 \\ltrch\\fcs0 \\insrsid15170327";
                    doc.WriteRtf(header);
                }
                // Same traversal as the scan above. Every entry gets a blank line, its form image
                // and another blank line inside the section opened by the header.
                foreach (string rrd in rr.RaggruppamentiRazzaCategoria.Keys)
                {
                    Raggruppamento raggr = ProspettoPrimaVotazioneGiudici.GetRaggruppamento(rrd);
                    RazzaSesso rs = rr.RaggruppamentiRazzaCategoria[rrd];
                    foreach (string sc in rs.sessoCategoria.Keys)
                    {
                        SessoCategoria sesccat = rs.sessoCategoria[sc];
                        Razza rz = ProspettoPrimaVotazioneGiudici.GetRazza(sc);
                        foreach (string cs in sesccat.categorieIscrizioni.Keys)
                        {
                            CategoriaIscrizione cati = sesccat.categorieIscrizioni[cs];
                            Sex sx = ProspettoPrimaVotazioneGiudici.GetSesso(cs);
                            foreach (string cat in cati.IscrizioniPerCategoria.Keys)
                            {
                                List<Iscrizione> isc = cati.IscrizioniPerCategoria[cat];
                                Categoria cate = ProspettoPrimaVotazioneGiudici.GetCategoria(cat);
                                foreach (Iscrizione i in isc)
                                {
                                    first = false;

                                    doc.WriteLine("");

                                    GeneraIscrizione(i, doc);
                                    doc.WriteLine("");
                                    

                                }
                            }
                        }
                    }
                }
                if (hasIscritti)
                {
                    // Closes the brace and the section left open by the header, then starts a
                    // section without \lndscpsxn, so text after a judge's forms returns to the
                    // default orientation.
                    string footer = "\\par \\sect }\\sectd \\ltrsect\\linex0\\headery708\\footery708\\colsx708" +
                        "\\endnhere\\sectlinegrid360\\sectdefaultcl\\sectrsid15170327\\sftnbj \\pard\\plain \\ltrpar\\ql \\li0\\ri0\\sa200\\sl276\\slmult1" +
                        "\\widctlpar\\wrapdefault\\aspalpha\\aspnum\\faauto\\adjustright\\rin0\\lin0\\itap0 \r\n" +
                        "\\rtlch\\fcs1 \\af31507\\afs22\\alang1025 \\ltrch\\fcs0 \\f31506\\fs22\\lang1040\\langfe1033\\cgrid\\langnp1040\\langfenp1033 {" +
                        "\\rtlch\\fcs1 \\af31507 \\ltrch\\fcs0 \\insrsid15170327 \r\n\\par }";
                    doc.WriteRtf(footer);
                }
                // Only judges with no entries get an explicit page break here. For the others, the
                // \sect in the footer ends the section.
                if (first)
                    doc.NewPage();
            }

            // Must come after the last GeneraIscrizione call, because each call clones this
            // bitmap.
            _ResourceBmp.Dispose();

            return SaveDocumentToString(doc);
        }

        /// <summary>
        /// Draws one entry onto a clone of the form template and inserts it into the document.
        /// Positions are fixed pixel coordinates on the template, and the text uses a 64-point
        /// font. Cloning leaves _ResourceBmp untouched for the next entry.
        /// </summary>
        private static void GeneraIscrizione(Iscrizione iscrizione, WordDocument wordDocument)
        {
            Font formFont = new System.Drawing.Font("Times New Roman", 64f, System.Drawing.FontStyle.Regular);
            Bitmap bmp = (Bitmap)_ResourceBmp.Clone();
            Graphics g = Graphics.FromImage(bmp);
            // The project picture is optional. When set, it is drawn unscaled with its top-left
            // corner at (210, 170).
            if (Statics.Settings.Project.Picture != null)
                g.DrawImageUnscaled(Statics.Settings.Project.Picture, new System.Drawing.Point(210, 170));
            g.DrawString(Statics.Settings.Project.Esposizione.IntestazioneDiploma, formFont, Brushes.Black, new System.Drawing.PointF(1280f, 220f));
            g.DrawString(iscrizione.Cane.Razza.Nome, formFont, Brushes.Black, new System.Drawing.PointF(1600, 340f));
            string cn = iscrizione.Cane.Nome;
            // In trial mode the dog's name, and below the owner's name, are replaced by the trial
            // message. Breed, address, city and the entry number are still drawn.
            if (ExpoCanina.Commons.StaticCommons.Trial.IsTrial)
            {
                cn = ExpoCanina.Trial.TrialLimiter.TrialMessage;
            }
            g.DrawString(cn, formFont, Brushes.Black, new System.Drawing.PointF(1670f, 458f));
            string pr = iscrizione.Cane.Proprietario.Nome + " " + iscrizione.Cane.Proprietario.Cognome;
            if (ExpoCanina.Commons.StaticCommons.Trial.IsTrial)
            {
                pr = ExpoCanina.Trial.TrialLimiter.TrialMessage;
            }
            g.DrawString(pr, formFont, Brushes.Black, new System.Drawing.PointF(1670f, 570f));
            g.DrawString(iscrizione.Cane.Proprietario.Indirizzo, formFont, Brushes.Black, new System.Drawing.PointF(1670f, 687));
            g.DrawString(iscrizione.Cane.Proprietario.City.Nome, formFont, Brushes.Black, new System.Drawing.PointF(3680, 687));
            g.DrawString(iscrizione.Progressivo, formFont, Brushes.Black, new System.Drawing.PointF(4437, 224));
            // IDSex is compared exactly. "M" and "F" each place an X at a different x position on
            // the same line, and any other value leaves both boxes empty.
            if (iscrizione.Cane.Sex.IDSex == "M")
            {
                g.DrawString("X", formFont, Brushes.Black, new System.Drawing.PointF(4490, 507));
            }
            else if (iscrizione.Cane.Sex.IDSex == "F")
            {
                g.DrawString("X", formFont, Brushes.Black, new System.Drawing.PointF(4829, 507));
            }
            // Five category IDs map to five X positions on one line, each shifted 18 pixels left.
            // For example, "Libera" draws at x = 3628 - 18 = 3610, y = 827. An unmatched or
            // differently cased ID draws no mark.
            if (iscrizione.Categoria.ID == "Baby")
            {
                g.DrawString("X", formFont, Brushes.Black, new System.Drawing.PointF(1332 - 18, 827));
            }
            else if (iscrizione.Categoria.ID == "Juniores")
            {
                g.DrawString("X", formFont, Brushes.Black, new System.Drawing.PointF(2242 - 18, 827));
            }
            else if (iscrizione.Categoria.ID == "Giovani")
            {
                g.DrawString("X", formFont, Brushes.Black, new System.Drawing.PointF(3004 - 18, 827));
            }
            else if (iscrizione.Categoria.ID == "Libera")
            {
                g.DrawString("X", formFont, Brushes.Black, new System.Drawing.PointF(3628 - 18, 827));
            }
            else if (iscrizione.Categoria.ID == "Campioni")
            {
                g.DrawString("X", formFont, Brushes.Black, new System.Drawing.PointF(4441 - 18, 827));
            }
            // Drawing ends and the Graphics is released before the bitmap goes to PutImage. The
            // clone and the font are disposed after insertion, since both are created anew on
            // every call.
            g.Dispose();
            wordDocument.PutImage(bmp, 1);

            bmp.Dispose();

            formFont.Dispose();
        }
        
        /// <summary>
        /// Reads from the stream's current position to its end. Disposing the StreamReader also
        /// closes the stream, so the caller cannot use it afterwards.
        /// </summary>
        public static string GetStringFromStream(Stream stream)
        {
            string value;
            using (StreamReader streamReader = new StreamReader(stream))
            {
                value = streamReader.ReadToEnd();
            }
            return value;
        }

        /// <summary>
        /// Joins two RTF documents by loading each into a RichTextBox and pasting it into a second
        /// one through the Windows clipboard. Clipboard access requires an STA thread and replaces
        /// whatever the clipboard held. The result is the RTF produced by r2, not the input text
        /// joined together.
        /// </summary>
        private static string MergeRTF(string rtf1, string rtf2)
        {
            RichTextBox r1 = new RichTextBox();
            RichTextBox r2 = new RichTextBox();

            // Reusing r1 for rtf2 replaces its content, so the second Copy takes only the second
            // document. r2 accumulates both pastes in order.
            r1.Rtf = rtf1;
            r1.SelectAll();
            r1.Copy();
            r2.Paste();

            r1.Rtf = rtf2;
            r1.SelectAll();
            r1.Copy();
            r2.Paste();

            string res = r2.Rtf;

            r1.Dispose();
            r2.Dispose();

            r1 = null;
            r2 = null;

            return res;
        }

        private static WordDocument CreateNewDocument(WordDocumentFormat f)
        {
            WordDocument wordDocument = new WordDocument(f);
            return wordDocument;
        }

        private static string SaveDocumentToString(WordDocument rtfDocument)
        {
            // The document is saved into memory so that it can be returned as text without a
            // temporary file.
            MemoryStream destination = new MemoryStream();
            rtfDocument.SaveToStream(destination);
            // Rewinding is required: after SaveToStream the position is at the end, and reading
            // from there would return an empty string.
            destination.Position = 0L;
            string stringFromStream = GetStringFromStream(destination);
            destination.Dispose();
            return stringFromStream;
        }

        /// <summary>
        /// Writes text followed by a line terminator, creating the file or overwriting it. Only an
        /// IOException is turned into false. Other failures, such as UnauthorizedAccessException or
        /// an invalid path, propagate to the caller.
        /// </summary>
        public static bool SaveFile(string fileName, string text)
        {
            try
            {
                TextWriter outFile = new StreamWriter(fileName);
                outFile.WriteLine(text);
                outFile.Close();
                outFile.Dispose();
            }
            catch (IOException)
            {
                return false;
            }
            return true;

        }
    }
}
