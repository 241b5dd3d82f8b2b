// Stand-in for the remote ExpoCanina web service and its generated client, which cannot be had: the
// eight operations that WS_Interface calls, done in-process. Users and shows are kept through the
// project's own UsersHandler and MostreHandler in this stand-in's SQLite file; passwords are read
// back with StringCryptor and checked; uploaded show data is written at the given offset into one
// file per show. Settings (appSettings): WebServiceExpoCanina.DataFolder, the folder of the file and
// the data; WebServiceExpoCanina.BaseAddress, the base address of the shows, on this machine.
using System;
using System.Configuration;
using System.Data.OleDb;
using System.IO;
using EXPOCANINA_Web;

namespace WebServiceExpoCanina
{
    public class User
    {
        public string UserName;
        public string Password;
        public string Nome;
        public string Cognome;
    }

    public class Mostra
    {
        public DateTime Data;
        public string ID;
        public string Luogo;
        public string Nome;
        public User User;
    }

    public class WSOperationResult
    {
        public bool OperationSuccess;
        public string Message;
        public object ResultObj;

        internal WSOperationResult(bool success, string message, object resultObj = null)
        {
            OperationSuccess = success;
            Message = message;
            ResultObj = resultObj;
        }
    }

    public class WebServiceExpoCanina
    {
        /// <summary>Largest chunk AggiornaDatiMostra takes, in bytes.</summary>
        public const int BufferSize = 64 * 1024;

        private readonly UsersHandler _users = new UsersHandler();
        private readonly MostreHandler _mostre = new MostreHandler();

        private static string Setting(string key, string fallback)
        {
            string value = ConfigurationManager.AppSettings["WebServiceExpoCanina." + key];
            return string.IsNullOrEmpty(value) ? fallback : value;
        }

        private static string DataFolder
        {
            get { return Setting("DataFolder", Path.Combine(Path.GetTempPath(), "ExpoCaninaWeb")); }
        }

        private static string ConnString
        {
            get
            {
                Directory.CreateDirectory(DataFolder);
                string file = Path.Combine(DataFolder, "Web.db");
                if (!File.Exists(file))
                    File.WriteAllBytes(file, new byte[0]);
                string connString = "Data Source=" + file;
                OleDbConnection conn = new OleDbConnection(connString);
                conn.Open();
                new OleDbCommand("CREATE TABLE IF NOT EXISTS Users ([User] TEXT PRIMARY KEY, Password TEXT, Nome TEXT, Cognome TEXT)", conn).ExecuteNonQuery();
                new OleDbCommand("CREATE TABLE IF NOT EXISTS Mostre (ID_Mostra TEXT PRIMARY KEY, Luogo TEXT, Data TEXT, Nome TEXT, [User] TEXT)", conn).ExecuteNonQuery();
                conn.Close();
                return connString;
            }
        }

        private static EXPOCANINA_DataStructures.User ToData(User user)
        {
            EXPOCANINA_DataStructures.User item = new EXPOCANINA_DataStructures.User();
            item.UserName = user.UserName;
            item.Password = user.Password;
            item.Nome = user.Nome;
            item.Cognome = user.Cognome;
            return item;
        }

        private static EXPOCANINA_DataStructures.Mostra ToData(Mostra mostra, User user)
        {
            EXPOCANINA_DataStructures.Mostra item = new EXPOCANINA_DataStructures.Mostra();
            item.ID = mostra.ID;
            item.Luogo = mostra.Luogo;
            item.Nome = mostra.Nome;
            item.Data = mostra.Data;
            item.User = ToData(user);
            return item;
        }

        private static string Decrypt(string password)
        {
            return StringCryptor.DecryptString(password, EXPOCANINA_DataStructures.Statics.Settings.StringCryptorPassPhrase);
        }

        /// <summary>The user's stored password, read back, against the one given.</summary>
        private bool Authenticated(User user, string connString)
        {
            if (user == null || string.IsNullOrEmpty(user.UserName) || _users.CheckUserExists(user.UserName, connString) == "")
                return false;
            return Decrypt(_users.GetUser(user.UserName, connString).Password) == Decrypt(user.Password);
        }

        private static string DataFile(string idMostra)
        {
            return Path.Combine(DataFolder, Path.GetFileName(idMostra) + ".dat");
        }

        public WSOperationResult CreaUtente(User user)
        {
            string connString = ConnString;
            if (_users.CheckUserExists(user.UserName, connString) != "")
                return new WSOperationResult(false, "Utente già esistente");
            return _users.Insert(ToData(user), connString)
                ? new WSOperationResult(true, "Utente creato")
                : new WSOperationResult(false, "Impossibile creare l'utente");
        }

        public WSOperationResult ModificaUtente(User user)
        {
            string connString = ConnString;
            if (_users.CheckUserExists(user.UserName, connString) == "")
                return new WSOperationResult(false, "Utente inesistente");
            return _users.Modify(ToData(user), connString)
                ? new WSOperationResult(true, "Utente modificato")
                : new WSOperationResult(false, "Impossibile modificare l'utente");
        }

        public WSOperationResult CancellaUtente(User user)
        {
            string connString = ConnString;
            if (!Authenticated(user, connString))
                return new WSOperationResult(false, "Utente o password non validi");
            return _users.Delete(ToData(user), connString)
                ? new WSOperationResult(true, "Utente cancellato")
                : new WSOperationResult(false, "Impossibile cancellare l'utente");
        }

        public WSOperationResult CreaMostra(User user, Mostra mostra)
        {
            string connString = ConnString;
            if (!Authenticated(user, connString))
                return new WSOperationResult(false, "Utente o password non validi");
            if (_mostre.CheckMostraExists(mostra.ID, connString) != "")
                return new WSOperationResult(false, "Mostra già esistente");
            if (!_mostre.Insert(ToData(mostra, user), connString))
                return new WSOperationResult(false, "Impossibile creare la mostra");
            return new WSOperationResult(true, "Mostra creata", GetMostraBaseHTTPAddress(mostra).ResultObj);
        }

        public WSOperationResult GetBufferDatiMostra()
        {
            return new WSOperationResult(true, "Dimensione del buffer", BufferSize);
        }

        public WSOperationResult AggiornaDatiMostra(User user, Mostra mostra, byte[] buffer, long offset, bool complete)
        {
            string connString = ConnString;
            if (!Authenticated(user, connString))
                return new WSOperationResult(false, "Utente o password non validi");
            if (_mostre.CheckMostraExists(mostra.ID, connString) == "")
                return new WSOperationResult(false, "Mostra inesistente");
            using (FileStream stream = new FileStream(DataFile(mostra.ID), offset == 0 ? FileMode.Create : FileMode.OpenOrCreate))
            {
                stream.Position = offset;
                stream.Write(buffer, 0, buffer.Length);
                if (complete)
                    stream.SetLength(offset + buffer.Length);
            }
            return new WSOperationResult(true, complete ? "Dati della mostra aggiornati" : "Blocco ricevuto");
        }

        public WSOperationResult CancellaMostra(User user, Mostra mostra)
        {
            string connString = ConnString;
            if (!Authenticated(user, connString))
                return new WSOperationResult(false, "Utente o password non validi");
            if (_mostre.CheckMostraExists(mostra.ID, connString) == "")
                return new WSOperationResult(false, "Mostra inesistente");
            if (!_mostre.Delete(ToData(mostra, user), connString))
                return new WSOperationResult(false, "Impossibile cancellare la mostra");
            File.Delete(DataFile(mostra.ID));
            return new WSOperationResult(true, "Mostra cancellata");
        }

        public WSOperationResult GetMostraBaseHTTPAddress(Mostra mostra)
        {
            string baseAddress = Setting("BaseAddress", "http://127.0.0.1/expocanina/");
            return new WSOperationResult(true, "Indirizzo della mostra", baseAddress.TrimEnd('/') + "/" + Uri.EscapeDataString(mostra.ID) + "/");
        }
    }
}
