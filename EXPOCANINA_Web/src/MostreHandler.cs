using System;
using System.Collections.Generic;
using System.Data.OleDb;
using EXPOCANINA_DataStructures;

namespace EXPOCANINA_Web
{
    /// <summary>
    /// Gestione mostre
    /// </summary>
    public class MostreHandler
    {
        /// <summary>
        /// Istanza dell'handler utenti interno
        /// </summary>
        private UsersHandler UsersHandler = new UsersHandler();

        /// <summary>
        /// Inserimento di una mostra
        /// </summary>
        /// <param name="item">La mostra da inserire</param>
        /// <param name="connString">Stringa di connessione</param>
        /// <returns>Esito operazione</returns>
        public bool Insert(Mostra item, string connString)
        {

            // Check validity
            if(item == null) throw new Exception("No item");

            // Check validity
            if (item.ID == null) throw new Exception("No item id");

            // Check validity
            if (item.User == null) throw new Exception("No user");

            // public
            bool success = true;

            // connetto
            OleDbConnection openedConn = new OleDbConnection(connString);
            openedConn.Open();

            // query
            string query = "INSERT INTO [Mostre] ([ID_Mostra], [Luogo], [Data], [Nome], [User]) VALUES (?, ?, ?, ?, ?)";

            // command
            OleDbCommand command = new OleDbCommand(query, openedConn);
            command.Parameters.Add("ID_Mostra", OleDbType.Char).Value = item.ID;
            command.Parameters.Add("Luogo", OleDbType.Char).Value = item.Luogo;
            command.Parameters.Add("Data", OleDbType.Char).Value = item.Data.Ticks.ToString();
            command.Parameters.Add("Nome", OleDbType.Char).Value = item.Nome;
            command.Parameters.Add("User", OleDbType.Char).Value = item.User.UserName;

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
        /// Modifica di una mostra
        /// </summary>
        /// <param name="item">La mostra da modificare</param>
        /// <param name="connString">Stringa di connessione</param>
        /// <returns>Esito operazione</returns>
        public bool Modify(Mostra item, string connString)
        {

            // Check validity
            if (item == null) throw new Exception("No item");

            // check if exists
            try
            {
                bool found = CheckMostraExists(item.ID, connString) != "";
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
            string query = "UPDATE [Mostre] SET [Luogo] = ? ,[Data] = ?,[User] = ?,[Nome] = ? WHERE [ID_Mostra] = ? ";

            // command
            OleDbCommand command = new OleDbCommand(query, openedConn);
            command.Parameters.Add("Luogo", OleDbType.Char).Value = item.Luogo;
            command.Parameters.Add("Data", OleDbType.Char).Value = item.Data.Ticks.ToString();
            command.Parameters.Add("User", OleDbType.Char).Value = item.User.UserName;
            command.Parameters.Add("Nome", OleDbType.Char).Value = item.Nome;
            command.Parameters.Add("ID_Mostra", OleDbType.Char).Value = item.ID;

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
        /// Cancellazione di una mostra
        /// </summary>
        /// <param name="item">La mostra da cancellare</param>
        /// <param name="connString">Stringa di connessione</param>
        /// <returns>Esito operazione</returns>
        public bool Delete(Mostra item, string connString)
        {

            // Check validity
            if (item == null) throw new Exception("No item");

            // Check validity
            if (item.ID == null) throw new Exception("No item id");

            // public
            bool success = true;

            // connetto
            OleDbConnection openedConn = new OleDbConnection(connString);
            openedConn.Open();

            // query
            string query = "DELETE FROM [Mostre] WHERE ID_Mostra = ?";

            // command
            OleDbCommand command = new OleDbCommand(query, openedConn);
            command.Parameters.Add("ID_Mostra", OleDbType.Char).Value = item.ID;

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
        /// Restituisce una determinata mostra dato il suo id
        /// </summary>
        /// <param name="ID">Id della mostra</param>
        /// <param name="connString">Stringa di connessione</param>
        /// <returns>Mostra richiesta, vuota se non trovata</returns>
        public Mostra GetMostraByID(string ID, string connString)
        {
            // check validity
            if (ID == null) throw new Exception("No ID");

            // copy object (to be safe)
            Mostra item = new Mostra();

            // read data
            OleDbConnection openedConn = new OleDbConnection(connString);
            try
            {
                OleDbCommand cmd = new OleDbCommand("Select DISTINCT [ID_Mostra], [Luogo], [Data], [User], [Nome] from Mostre WHERE ID_Mostra = ?", openedConn);
                cmd.Parameters.AddWithValue("ID_Mostra", ID);
                openedConn.Open();
                OleDbDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    item.ID = dr.GetString(0);
                    item.Luogo = dr.GetString(1);
                    item.Data = new DateTime(long.Parse(dr.GetString(2)));
                    item.User = UsersHandler.GetUser(dr.GetString(3), connString);
                    item.Nome = dr.GetString(4);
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
        /// Restituisce la lista delle mostre della repository
        /// </summary>
        /// <param name="connString">Stringa di connessione</param>
        /// <returns>Lista delle mostre</returns>
        public List<Mostra> GetMostre(string connString)
        {
            // copy object (to be safe)
            List<Mostra> items = new List<Mostra>();

            // read data
            OleDbConnection openedConn = new OleDbConnection(connString);
            try
            {
                OleDbCommand cmd = new OleDbCommand("Select DISTINCT [ID_Mostra], [Luogo], [Data], [User], [Nome] from Mostre", openedConn);
                openedConn.Open();
                OleDbDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    Mostra item = new Mostra();
                    item.ID = dr.GetString(0);
                    item.Luogo = dr.GetString(1);
                    item.Data = new DateTime(long.Parse(dr.GetString(2)));
                    item.User = UsersHandler.GetUser(dr.GetString(3), connString);
                    item.Nome = dr.GetString(4);
                    items.Add(item);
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
            return items;
        }

        /// <summary>
        /// Restituisce la lista delle mostre della repository filtrata per utente
        /// </summary>
        /// <param name="userId">Id dell'utente</param>
        /// <param name="connString">Stringa di connessione</param>
        /// <returns>Lista delle mostre</returns>
        public List<Mostra> GetMostreByUserId(string userId, string connString)
        {
            // copy object (to be safe)
            List<Mostra> items = new List<Mostra>();

            // read data
            OleDbConnection openedConn = new OleDbConnection(connString);
            try
            {
                OleDbCommand cmd = new OleDbCommand("Select DISTINCT [ID_Mostra], [Luogo], [Data], [User], [Nome] from Mostre WHERE User = ?", openedConn);
                cmd.Parameters.AddWithValue("User", userId);
                openedConn.Open();
                OleDbDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    Mostra item = new Mostra();
                    item.ID = dr.GetString(0);
                    item.Luogo = dr.GetString(1);
                    item.Data = new DateTime(long.Parse(dr.GetString(2)));
                    item.User = UsersHandler.GetUser(dr.GetString(3), connString);
                    item.Nome = dr.GetString(4);
                    items.Add(item);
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
            return items;
        }

        /// <summary>
        /// Restituisce l'id di una mostra per sapere se esiste già nella repository
        /// </summary>
        /// <param name="id">Id della mostra</param>
        /// <param name="connString">Stringa di connessione</param>
        /// <returns>Restituisce l'id della mostra se c'è, altrimenti una stringa vuota</returns>
        public string CheckMostraExists(string id, string connString)
        {
            // check validity
            if (id == null) throw new Exception("No nome");

            // found
            string idMostra = "";

            // read data
            OleDbConnection openedConn = new OleDbConnection(connString);
            try
            {
                OleDbCommand cmd = new OleDbCommand("Select DISTINCT [ID_Mostra] from Mostre WHERE ID_Mostra = ?", openedConn);
                cmd.Parameters.AddWithValue("ID_Mostra", id);
                openedConn.Open();
                OleDbDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    idMostra = dr.GetString(0);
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
            return idMostra;
        }


    }
}
