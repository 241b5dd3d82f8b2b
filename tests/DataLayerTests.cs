using System;
using System.Collections.Generic;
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
        public void LoadWithNothingSavedLeavesTheProjectAndSaysSo()
        {
            Project p = Statics.Settings.Project;
            Assert.False(SettingsHandler.Load());
            Assert.Same(p, Statics.Settings.Project);
        }

        [Fact]
        public void OwnersDogsAndEntriesAreChanged()
        {
            Proprietario owner = Sample.Owner("P1", "Mario", "Rossi");
            owner.Email = "mario@example.org";
            Assert.True(ProprietariHandler.Modify(owner));
            Proprietario read = ProprietariHandler.GetProprietario("P1");
            Assert.Equal("mario@example.org", read.Email);
            Assert.Equal("Milano", read.City.Nome);
            Assert.Equal(new DateTime(1970, 5, 1), read.DataNascita);

            Cane dog = Sample.Dog("C1", "Fido", owner);
            dog.Nome = "Fido II";
            Assert.True(CaniHandler.Modify(dog));
            Assert.Equal("Fido II", CaniHandler.GetCaneByID("C1").Nome);

            Iscrizione entry = Sample.Entry("I1", dog);
            entry.Note = "ottimo";
            Assert.True(IscrizioniHandler.Modify(entry));
            Assert.Equal("ottimo", IscrizioniHandler.GetIscrizione("I1").Note);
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
            // a dog takes its entry, and the entry its place in the pair and the team
            Assert.True(CaniHandler.Delete(entries[0].Cane));
            Assert.Equal(1, TestDatabase.Rows("Iscrizioni"));
            Assert.Equal(1, TestDatabase.Rows("Coppie"));
            Assert.True(ProprietariHandler.Delete(owner));
            foreach (string table in new[] { "Cani", "Iscrizioni", "Coppie", "Gruppi", "Immagini_BIS", "Gruppo_Giudice", "Ring_Raggruppamenti" })
                Assert.Equal(0, TestDatabase.Rows(table));
        }

        [Fact]
        public void ModifyFindsTheRecordByItsIdSoRenamesAreStored()
        {
            Proprietario owner = Sample.Owner("P1", "Mario", "Rossi");
            owner.Nome = "Marco";
            Assert.True(ProprietariHandler.Modify(owner));
            Assert.Equal("Marco", ProprietariHandler.GetProprietario("P1").Nome);
            Giudice judge = Sample.Judge("G1", "Anna", "Bianchi");
            judge.Cognome = "Neri";
            Assert.True(GiudiciHandler.Modify(judge));
            Assert.Equal("Neri", GiudiciHandler.GetGiudice("G1").Cognome);
            Ring ring = new Ring { ID = "R1", Nome = "Ring A" };
            Assert.True(RingHandler.Insert(ring));
            ring.Nome = "Ring B";
            Assert.True(RingHandler.Modify(ring));
            Assert.Equal("Ring B", RingHandler.GetRing("R1").Nome);
            // what is not stored, or a dog with no breed, is refused
            Cane dog = Sample.Dog("C1", "Fido", owner);
            dog.ID = "none";
            Assert.False(CaniHandler.Modify(dog));
            dog.ID = "C1"; dog.Razza = null;
            Assert.False(CaniHandler.Modify(dog));
            Assert.False(GiudiciHandler.Modify(new Giudice { ID = "none" }));
            Assert.False(RingHandler.Modify(new Ring { ID = "none", Nome = "Ring B" }));
        }

        [Fact]
        public void APairWithAnEntryThatIsGoneIsNotStoredInPart()
        {
            Proprietario owner = Sample.Owner("P1", "Mario", "Rossi");
            Iscrizione gone = new Iscrizione(); gone.ID = "I9";
            List<Iscrizione> entries = new List<Iscrizione> { Sample.Entry("I1", Sample.Dog("C1", "A", owner), "Coppie"), gone, Sample.Entry("I2", Sample.Dog("C2", "B", owner), "Coppie") };
            Assert.False(CoppieHandler.Insert(new Coppia { ID = "new", Iscrizioni = entries }));
            Assert.Equal(0, TestDatabase.Rows("Coppie"));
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
        public void HandlersRefuseMissingConfigItemsAndUnsafeNames()
        {
            Assert.Equal("No item", Assert.Throws<Exception>(() => ProprietariHandler.Insert(null)).Message);
            Assert.Equal("No item", Assert.Throws<Exception>(() => SettingsHandler.SetData(null)).Message);
            Assert.Empty(PairQueryHandler.GetValues("Razze; DROP", "ID_Razza", "Nome"));
            Statics.Settings.ConnectionString = "";
            Assert.Equal("No config", Assert.Throws<Exception>(() => CaniHandler.GetCani()).Message);
            Assert.Equal("No config", Assert.Throws<Exception>(() => PairQueryHandler.GetValues("Sex", "SexID", "Description")).Message);
            Assert.False(SettingsHandler.Save());
        }
    }
}
