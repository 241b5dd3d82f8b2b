using System;
using System.IO;
using EXPOCANINA_DataBaseInterop;
using EXPOCANINA_DataStructures;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ExpoCanina.Tests
{
    /// <summary>
    /// A fresh copy of the DB.mdb that the build made from the data layer's DB.sql, as the program's
    /// connection string names it, with the handlers' caches emptied.
    /// </summary>
    public static class TestDatabase
    {
        public static string Fresh()
        {
            string dir = Path.Combine(Path.GetTempPath(), "expocanina-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "DB.mdb");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DB.mdb"), file);
            Statics.Settings = new Settings();
            Statics.Settings.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + file;
            Statics.Settings.ConnectionFileName = file;
            CaniHandler.ResetCache();
            ClassificaHandler.ResetCache();
            CoppieHandler.ResetCache();
            GiudiciHandler.ResetCache();
            GruppiHandler.ResetCache();
            IscrizioniHandler.ResetCache();
            ProprietariHandler.ResetCache();
            RaggruppamentiHandler.ResetCache();
            RingHandler.ResetCache();
            return file;
        }

        /// <summary>The number of rows of a table of the database in use.</summary>
        public static long Rows(string table)
        {
            return (long)Execute("SELECT COUNT(*) FROM [" + table + "]");
        }

        /// <summary>Runs SQL on the database in use.</summary>
        public static object Execute(string sql)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + Statics.Settings.ConnectionFileName.Replace('\\', '/')))
            {
                connection.Open();
                return new SqliteCommand(sql, connection).ExecuteScalar();
            }
        }
    }
}

namespace ExpoCanina.Tests
{
    /// <summary>Owners, dogs and entries written through the handlers, on the script's reference rows.</summary>
    public static class Sample
    {
        public static Proprietario Owner(string id, string nome, string cognome)
        {
            Proprietario p = new Proprietario();
            p.ID = id; p.Nome = nome; p.Cognome = cognome; p.Indirizzo = "Via Roma 1"; p.CAP = "20100";
            p.Sex = PairQueryHandler.GetSex("M");
            p.Country = new Country(); p.Country.ID = "IT";
            p.Region = new Region(); p.Region.ID = "LOM";
            p.City = new City(); p.City.ID = "MI";
            p.DataNascita = new DateTime(1970, 5, 1);
            Assert.True(ProprietariHandler.Insert(p));
            return p;
        }

        public static Cane Dog(string id, string nome, Proprietario owner, string razza = "PT")
        {
            Cane c = new Cane();
            c.ID = id; c.Nome = nome; c.Proprietario = owner;
            c.Razza = PairQueryHandler.GetRazza(razza);
            c.Sex = PairQueryHandler.GetSex("F");
            c.DataNascita = new DateTime(2020, 1, 1);
            Assert.True(CaniHandler.Insert(c));
            return c;
        }

        /// <summary>A judge, given the groups.</summary>
        public static Giudice Judge(string id, string nome, string cognome, params string[] raggruppamenti)
        {
            Giudice giudice = new Giudice { ID = id, Nome = nome, Cognome = cognome };
            Assert.True(GiudiciHandler.Insert(giudice));
            foreach (string raggruppamento in raggruppamenti)
                Assert.True(RaggruppamentiHandler.Insert(new RaggruppamentoGiudice { ID = raggruppamento, Giudice = giudice }));
            return giudice;
        }

        public static Iscrizione Entry(string id, Cane dog, string raggruppamento = "1", string posizione = "NG")
        {
            Iscrizione i = new Iscrizione();
            i.ID = id; i.Cane = dog;
            i.Raggruppamento = PairQueryHandler.GetRaggruppamento(raggruppamento);
            i.Categoria = PairQueryHandler.GetCategoria("Libera");
            i.Giudizio = new Giudizio();
            i.Posizione = new Posizione(); i.Posizione.ID = posizione;
            i.Progressivo = IscrizioniHandler.GetNextProgressivo();
            Assert.True(IscrizioniHandler.Insert(i));
            return IscrizioniHandler.GetIscrizione(id);
        }
    }
}
