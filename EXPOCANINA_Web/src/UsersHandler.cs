using System;
using System.Data.OleDb;
using EXPOCANINA_DataStructures;

namespace EXPOCANINA_Web
{
    /// <summary>
    /// Gestione utenti
    /// </summary>
    public class UsersHandler
    {

        /// <summary>
        /// Riempimento della cache
        /// </summary>
        private void FillCache()
        {

        }

        /// <summary>
        /// Reset della cache
        /// </summary>
        public void ResetCache()
        {

        }

        /// <summary>
        /// Inserisce un utente
        /// </summary>
        /// <param name="item">Oggetto da inserire</param>
        /// <param name="connString">Stringa di connessione</param>
        /// <returns>Esito dell'operazione</returns>
        public bool Insert(User item, string connString)
        {

            // Check validity
            if (item == null) throw new Exception("No item");

            // Check validity
            if (item.UserName == null) throw new Exception("No item id");

            // public
            bool success = true;

            // connetto
            OleDbConnection openedConn = new OleDbConnection(connString);
            // Open is outside the try, so a connection failure throws instead of returning false.
            openedConn.Open();

            // query
            string query = "INSERT INTO [Users] ([User], [Password], [Nome], [Cognome]) VALUES (?, ?, ?, ?)";

            // command
            OleDbCommand command = new OleDbCommand(query, openedConn);
            // OleDb binds parameters by position, not by name. The Add order must match the order
            // of the ? marks in the query.
            command.Parameters.Add("User", OleDbType.Char).Value = item.UserName;
            command.Parameters.Add("Password", OleDbType.Char).Value = item.Password;
            command.Parameters.Add("Nome", OleDbType.Char).Value = item.Nome;
            command.Parameters.Add("Cognome", OleDbType.Char).Value = item.Cognome;

            // execute
            try
            {
                // Only an OleDbException is turned into false. Any other exception propagates, and
                // the connection is still closed in finally.
                command.ExecuteNonQuery();
            }
            catch (OleDbException exc)
            {
                success = false;
            }
            finally
            {
                // chiudo
                openedConn.Close();
            }

            // restituisco
            return success;
        }

        /// <summary>
        /// Cancella un utente e tutte le sue mostre
        /// </summary>
        /// <param name="item">Oggetto da cancellare</param>
        /// <param name="connString">Stringa di connessione</param>
        /// <returns>Esito dell'operazione</returns>
        public bool Delete(User item, string connString)
        {

            // Check validity
            if (item == null) throw new Exception("No item");

            // Check validity
            if (item.UserName == null) throw new Exception("No item id");

            // public
            bool success = true;

            // connetto
            OleDbConnection openedConn = new OleDbConnection(connString);
            openedConn.Open();

            // query
            string query = "DELETE FROM [Users] WHERE User = ?";

            // command
            OleDbCommand command = new OleDbCommand(query, openedConn);
            command.Parameters.Add("User", OleDbType.Char).Value = item.UserName;

            // execute
            try
            {
                // The affected-row count is ignored, so a user name with no matching row still
                // returns true.
                command.ExecuteNonQuery();
            }
            catch (OleDbException exc)
            {
                success = false;
            }
            finally
            {
                // chiudo
                openedConn.Close();
            }

            // restituisco
            return success;
        }

        /// <summary>
        /// Modifica un utente
        /// </summary>
        /// <param name="item">Oggetto da modificare</param>
        /// <param name="connString">Stringa di connessione</param>
        /// <returns>Esito dell'operazione</returns>
        public bool Modify(User item, string connString)
        {
            // Check validity
            if (item == null) throw new Exception("No item");

            // check if exists
            try
            {
                // A null UserName makes CheckUserExists throw, and the catch turns that into
                // false. Any database error during this check also gives false instead of an
                // exception.
                bool found = CheckUserExists(item.UserName, connString) != "";
                if (!found) return false;
            }
            catch
            {
                return false;
            }

            // public
            bool success = true;

            // connetto
            OleDbConnection openedConn = new OleDbConnection(connString);
            openedConn.Open();

            // query
            string query = "UPDATE [Users] SET [Password] = ?, [Nome] = ?, [Cognome] = ? WHERE [User] = ? ";

            // command
            OleDbCommand command = new OleDbCommand(query, openedConn);
            // The SET columns come first and the WHERE key last, matching the order of the ?
            // marks.
            command.Parameters.Add("Password", OleDbType.Char).Value = item.Password;
            command.Parameters.Add("Nome", OleDbType.Char).Value = item.Nome;
            command.Parameters.Add("Cognome", OleDbType.Char).Value = item.Cognome;
            command.Parameters.Add("User", OleDbType.Char).Value = item.UserName;

            // execute
            try
            {
                command.ExecuteNonQuery();
            }
            catch (OleDbException exc)
            {
                success = false;
            }
            finally
            {
                // chiudo
                openedConn.Close();
            }

            // restituisco
            return success;
        }

        /// <summary>
        /// Restituisce un utente dato un il nome
        /// </summary>
        /// <param name="userName">Nome dell'utente</param>
        /// <param name="connString">Stringa di connessione</param>
        /// <returns>Restituisce l'utente se c'è, altrimenti un oggetto vuoto</returns>
        public User GetUser(string userName, string connString)
        {
            // check validity
            if (userName == null) throw new Exception("No userName");

            // read database
            FillCache();

            // copy object (to be safe)
            User item = new User();

            // read data
            OleDbConnection openedConn = new OleDbConnection(connString);
            // Open is inside the try here, so open failures are rethrown and the connection is
            // closed in finally.
            try
            {
                OleDbCommand cmd = new OleDbCommand("Select DISTINCT [User], [Password], [Nome], [Cognome] from Users WHERE User = ?", openedConn);
                cmd.Parameters.AddWithValue("User", userName);
                openedConn.Open();
                OleDbDataReader dr = cmd.ExecuteReader();
                // With no matching row, the fresh User is returned with its default values. With
                // several rows, the last one read wins.
                while (dr.Read())
                {
                    // GetString throws on a NULL column, so a row with an empty Nome or Cognome
                    // makes the whole call throw.
                    item.UserName = dr.GetString(0);
                    item.Password = dr.GetString(1);
                    item.Nome = dr.GetString(2);
                    item.Cognome = dr.GetString(3);
                }
                dr.Close();
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                // close connection
                openedConn.Close();
            }

            // found?
            return item;
        }

        /// <summary>
        /// Restituisce l'id di un utente dato il nome per sapere se esiste già nella repository
        /// </summary>
        /// <param name="userName">Nome dell'utente</param>
        /// <param name="connString">Stringa di connessione</param>
        /// <returns>Restituisce l'id dell'utente se c'è, altrimenti una stringa vuota</returns>
        public string CheckUserExists(string userName, string connString)
        {
            // check validity
            if (userName == null) throw new Exception("No userName");

            // found
            string id = "";

            // read data
            OleDbConnection openedConn = new OleDbConnection(connString);
            try
            {
                OleDbCommand cmd = new OleDbCommand("Select DISTINCT [User] from Users WHERE User = ?", openedConn);
                cmd.Parameters.AddWithValue("User", userName);
                openedConn.Open();
                OleDbDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // The result stays "" when no row matches. Modify relies on that value to mean
                    // "not found".
                    id = dr.GetString(0);
                }
                dr.Close();
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                // close connection
                openedConn.Close();
            }

            // found?
            return id;

        }

    }
}
