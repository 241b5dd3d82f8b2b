using System;
using System.Drawing;
using System.Linq;
using EXPOCANINA_DataBaseInterop;
using EXPOCANINA_DataStructures;
using Xunit;

namespace ExpoCanina.Tests
{
    public class DataLayerTests
    {
        public DataLayerTests() { TestDatabase.Fresh(); }

        [Fact]
        public void SettingsSaveThenLoadBringsTheShowBack()
        {
            Project p = Statics.Settings.Project;
            p.Esposizione.Nome = "Expo di Milano";
            p.Esposizione.Luogo = "Milano";
            p.Esposizione.DataEsposizione = new DateTime(2026, 6, 7);
            p.Esposizione.IntestazioneDiploma = "ENCI";
            p.Picture = new Bitmap(12, 8);
            Assert.True(SettingsHandler.Save());

            Statics.Settings.Project = new Project();
            Assert.True(SettingsHandler.Load());
            Esposizione e = Statics.Settings.Project.Esposizione;
            Assert.Equal("Expo di Milano", e.Nome);
            Assert.Equal("Milano", e.Luogo);
            Assert.Equal(new DateTime(2026, 6, 7), e.DataEsposizione);
            Assert.Equal("ENCI", e.IntestazioneDiploma);
            Assert.Equal(new Size(12, 8), Statics.Settings.Project.Picture.Size);
        }

        [Fact]
        public void LoadWithNothingSavedLeavesTheProjectAndSaysSo()
        {
            Project p = Statics.Settings.Project;
            Assert.False(SettingsHandler.Load());
            Assert.Same(p, Statics.Settings.Project);
        }

        [Fact]
        public void OwnersDogsAndEntriesAreWrittenChangedReadAndDeleted()
        {
            Proprietario owner = Sample.Owner("P1", "Mario", "Rossi");
            Assert.Equal("P1", ProprietariHandler.CheckProprietarioExists("Mario", "Rossi"));
            owner.Email = "mario@example.org";
            Assert.True(ProprietariHandler.Modify(owner));
            Proprietario read = ProprietariHandler.GetProprietario("P1");
            Assert.Equal("mario@example.org", read.Email);
            Assert.Equal("Milano", read.City.Nome);
            Assert.Equal(new DateTime(1970, 5, 1), read.DataNascita);

            Cane dog = Sample.Dog("C1", "Fido", owner);
            dog.Nome = "Fido II";
            Assert.True(CaniHandler.Modify(dog));
            Cane dogRead = CaniHandler.GetCaneByID("C1");
            Assert.Equal("Fido II", dogRead.Nome);
            Assert.Equal("Pastore tedesco", dogRead.Razza.Nome);
            Assert.Single(CaniHandler.GetCani("P1"));

            Iscrizione entry = Sample.Entry("I1", dogRead);
            Assert.Equal("1", entry.Progressivo);
            Assert.Equal("Libera", entry.Categoria.ID);
            entry.Note = "ottimo";
            Assert.True(IscrizioniHandler.Modify(entry));
            Assert.Equal("ottimo", IscrizioniHandler.GetIscrzione("I1").Note);
            Assert.Single(IscrizioniHandler.GetIscrzioni("C1"));

            Assert.True(IscrizioniHandler.Delete(entry));
            Assert.True(CaniHandler.Delete(dog));
            Assert.True(ProprietariHandler.Delete(owner));
            Assert.Empty(IscrizioniHandler.GetIscrzioni());
            Assert.Empty(CaniHandler.GetCani());
            Assert.Empty(ProprietariHandler.GetProprietari());
        }

        [Fact]
        public void DeletingARecordTakesTheRowsThatNameIt()
        {
            Proprietario owner = Sample.Owner("P1", "Mario", "Rossi");
            Iscrizione[] entries = { Sample.Entry("I1", Sample.Dog("C1", "A", owner), "Coppie"), Sample.Entry("I2", Sample.Dog("C2", "B", owner), "Coppie") };
            Assert.True(CoppieHandler.Insert(new Coppia { ID = "new", Iscrizioni = entries.ToList() }));
            Assert.True(GruppiHandler.Insert(new Gruppo { ID = "new", Iscrizioni = entries.ToList() }));
            Assert.True(ClassificaHandler.InsertBIS(entries[0], new ImageObject { ID = "IMG1", Picture = new Bitmap(4, 4) }));
            Assert.True(GiudiciHandler.Delete(Sample.Judge("G1", "Anna", "Bianchi", "1", "2")));
            Ring ring = new Ring { ID = "R1", Nome = "Ring A" };
            Assert.True(RingHandler.Insert(ring));
            Assert.True(RingHandler.InsertRing_Raggruppamento("R1", "3"));
            Assert.True(RingHandler.Delete(ring));
            Assert.True(ProprietariHandler.Delete(owner));
            foreach (string table in new[] { "Cani", "Iscrizioni", "Coppie", "Gruppi", "Immagini_BIS", "Gruppo_Giudice", "Ring_Raggruppamenti" })
                Assert.Equal(0, TestDatabase.Rows(table));
        }

        [Fact]
        public void ModifyOfSomethingNotStoredIsRefused()
        {
            Cane c = new Cane(); c.ID = "none";
            Assert.False(CaniHandler.Modify(c));
            Giudice g = new Giudice(); g.ID = "none";
            Assert.False(GiudiciHandler.Modify(g));
        }

        [Fact]
        public void NextProgressivoTakesTheFirstFreeNumber()
        {
            Proprietario owner = Sample.Owner("P1", "Mario", "Rossi");
            Cane dog = Sample.Dog("C1", "Fido", owner);
            Sample.Entry("I1", dog);
            Iscrizione second = Sample.Entry("I2", dog, "2");
            Sample.Entry("I3", dog, "3");
            Assert.Equal("2", second.Progressivo);
            Assert.Equal("4", IscrizioniHandler.GetNextProgressivo());
            IscrizioniHandler.Delete(second);
            Assert.Equal("2", IscrizioniHandler.GetNextProgressivo());
        }

        [Fact]
        public void PairsAndTeamsKnowWhoIsWithWhom()
        {
            Proprietario owner = Sample.Owner("P1", "Mario", "Rossi");
            Iscrizione[] pair = { Sample.Entry("I1", Sample.Dog("C1", "A", owner), "Coppie"), Sample.Entry("I2", Sample.Dog("C2", "B", owner), "Coppie") };
            Coppia coppia = new Coppia(); coppia.ID = "new"; coppia.Iscrizioni = pair.ToList();
            Assert.True(CoppieHandler.Insert(coppia));
            CoppieHandler.ResetCache();
            Assert.Equal(new[] { "I2" }, CoppieHandler.InCoppiaCon(pair[0]).Select(i => i.ID).Where(id => id != "I1"));

            Iscrizione[] team = { Sample.Entry("I3", Sample.Dog("C3", "C", owner), "Gruppi"), Sample.Entry("I4", Sample.Dog("C4", "D", owner), "Gruppi"), Sample.Entry("I5", Sample.Dog("C5", "E", owner), "Gruppi") };
            Gruppo gruppo = new Gruppo(); gruppo.ID = "new"; gruppo.Iscrizioni = team.ToList();
            Assert.True(GruppiHandler.Insert(gruppo));
            GruppiHandler.ResetCache();
            Assert.Equal(new[] { "I4", "I5" }, GruppiHandler.InGruppoCon(team[0]).Select(i => i.ID).Where(id => id != "I3").OrderBy(id => id));
            Assert.Single(GruppiHandler.GetGruppi());
            Assert.Equal(3, IscrizioniHandler.GetIscrzioniGruppi().Count);
        }

        [Fact]
        public void JudgesAndRingsAreGivenGroups()
        {
            Giudice g = new Giudice(); g.ID = "G1"; g.Nome = "Anna"; g.Cognome = "Bianchi";
            Assert.True(GiudiciHandler.Insert(g));
            Assert.Equal("G1", GiudiciHandler.CheckGiudiceExists("Anna", "Bianchi"));
            RaggruppamentoGiudice rg = new RaggruppamentoGiudice(); rg.ID = "3"; rg.Giudice = g;
            Assert.True(RaggruppamentiHandler.Insert(rg));
            RaggruppamentiHandler.ResetCache();
            RaggruppamentoGiudice back = RaggruppamentiHandler.GetAllRaggruppamentiGiudiceValues().Single();
            Assert.Equal("3", back.ID);
            Assert.Equal("Bianchi", back.Giudice.Cognome);

            Ring r = new Ring(); r.ID = "R1"; r.Nome = "Ring A";
            Assert.True(RingHandler.Insert(r));
            Assert.True(RingHandler.InsertRing_Raggruppamento("R1", "3"));
            Assert.True(RingHandler.InsertRing_Raggruppamento("R1", "4"));
            RingHandler.ResetCache();
            Assert.Equal("Ring A", RingHandler.GetRingByRaggruppamento("4").Nome);
            Assert.Equal(new[] { "3", "4" }, RingHandler.GetRing("R1").ID_Raggruppamenti.OrderBy(x => x));
            Assert.Equal("R1", RingHandler.CheckRingExists("Ring A"));
        }

        [Fact]
        public void RankingSetThenReadGivesTheFirstThreeWithPictures()
        {
            Proprietario owner = Sample.Owner("P1", "Mario", "Rossi");
            ClassificaItem item = new ClassificaItem();
            item.Raggruppamento = PairQueryHandler.GetRaggruppamento("1");
            item.Primo = Sample.Entry("I1", Sample.Dog("C1", "A", owner), "1", "1R");
            item.Secondo = Sample.Entry("I2", Sample.Dog("C2", "B", owner), "1", "2R");
            item.PicturePrimo = new ImageObject(); item.PicturePrimo.ID = "IMG1"; item.PicturePrimo.Didascalia = "primo";
            item.PicturePrimo.Picture = new Bitmap(4, 4);
            Assert.True(ClassificaHandler.SetClassificaItem(item));

            Classifica c = ClassificaHandler.GetClassifica("1", false);
            ClassificaItem back = c.Elementi.Single();
            Assert.Equal("I1", back.Primo.ID);
            Assert.Equal("I2", back.Secondo.ID);
            Assert.Null(back.Terzo);
            Assert.Equal("primo", back.PicturePrimo.Didascalia);
            Assert.Null(back.PictureSecondo);
        }

        [Fact]
        public void ReferenceRowsComeFromTheScript()
        {
            var groups = RaggruppamentiHandler.GetAllRaggruppamentiValues();
            Assert.Equal(new[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" }, groups.Take(10).Select(g => g.ID));
            Assert.Equal(new[] { "M", "F" }, PairQueryHandler.GetSexValues("Sex", "SexID", "Description").Select(s => s.IDSex).OrderByDescending(s => s));
            Assert.Contains(PairQueryHandler.GetPosizioneValues("Posizioni", "ID_Posizione", "NomePosizione"), p => p.ID == "BIS");
            Assert.Equal("Lombardia", PairQueryHandler.GetRegionValues("Regions", "RegionID", "Name", "IT").Single(r => r.ID == "LOM").Nome);
            Assert.Empty(PairQueryHandler.GetValues("Razze; DROP", "ID_Razza", "Nome"));
        }

        [Fact]
        public void HandlersRefuseMissingConfigAndItems()
        {
            Assert.Equal("No item", Assert.Throws<Exception>(() => ProprietariHandler.Insert(null)).Message);
            Assert.Equal("No item", Assert.Throws<Exception>(() => SettingsHandler.SetData(null)).Message);
            Statics.Settings.ConnectionString = "";
            Assert.Equal("No config", Assert.Throws<Exception>(() => CaniHandler.GetCani()).Message);
            Assert.Equal("No config", Assert.Throws<Exception>(() => PairQueryHandler.GetValues("Sex", "SexID", "Description")).Message);
            Assert.False(SettingsHandler.Save());
        }
    }
}
