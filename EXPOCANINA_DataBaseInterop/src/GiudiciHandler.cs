/*
 * Stores and reads judge records in the Giudici table of the OLE DB database named by
 * Statics.Settings.ConnectionString, where each row holds ID_Giudice, Nome and Cognome. Every
 * public method first checks that Statics.Settings exists and has a non-empty connection string,
 * throwing a plain Exception otherwise, then opens its own connection and closes it in a finally
 * block. Insert, Delete and Modify return true or false, turning an OleDbException into false,
 * while the read methods pass every error on to the caller. Modify relies on GetGiudice to confirm
 * the judge is stored before updating, and CheckGiudiceExists finds an ID from a name and surname.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.Collections.Generic;
using EXPOCANINA_DataStructures;

namespace EXPOCANINA_DataBaseInterop
{
    /// <summary>
    /// Questa classe serve per gestire i giudici in app
    /// </summary>
    public static class GiudiciHandler
    {
        private static void FillCache()
        { }
        public static void ResetCache()
        {}

        /// <summary>
        /// Metodo per l'inserimento di un giudice nel database
        /// </summary>
        /// <param name="item">Giudice</param>
        /// <returns></returns>
        public static bool Insert(Giudice item)
        {
            // The checks run in this order, so a missing configuration is reported before a
            // missing item, and each failure throws instead of returning false.
            if (Statics.Settings == null)
                throw new Exception("No config");
            else if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == String.Empty)
                throw new Exception("No config");
            else if (item == null)
                throw new Exception("No item");
            else if (item.ID == null)
                throw new Exception("No item id");

            bool ret = true;

            string connString = Statics.Settings.ConnectionString;

            // The connection is opened before the try block, so an error while opening reaches the
            // caller as an exception instead of a false result.
            OleDbConnection conn = new OleDbConnection(connString);

            conn.Open();

            // OLE DB binds ? placeholders by position, not by name, so the parameters below must
            // be added in the same order as the columns listed here.
            string insertSql =
                "INSERT INTO [Giudici] ([ID_Giudice], " +
                                       "[Nome], " +
                                       "[Cognome]) " +
                "VALUES (?, ?, ?)";

            OleDbCommand oleDbCommand = new OleDbCommand(insertSql, conn);

            oleDbCommand.Parameters.Add("ID_Giudice", OleDbType.Char).Value = item.ID;
            oleDbCommand.Parameters.Add("Nome", OleDbType.Char).Value = item.Nome;
            oleDbCommand.Parameters.Add("Cognome", OleDbType.Char).Value = item.Cognome;

            try
            {
                // The affected-row count is not read; only a database error raised as
                // OleDbException turns the result into false.
                oleDbCommand.ExecuteNonQuery();
            }
            catch (OleDbException)
            {
                ret = false;
            }
            finally
            {
                conn.Close();
            }

            return ret;
        }

        /// <summary>
        /// Metodo per l'eliminazione di un Giudice dal database
        /// </summary>
        /// <param name="item">Giudice</param>
        /// <returns></returns>
        public static bool Delete(Giudice item)
        {
            if (Statics.Settings == null)
                throw new Exception("No config");
            else if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == String.Empty)
                throw new Exception("No config");
            else if (item == null)
                throw new Exception("No item");
            else if (item.ID == null)
                throw new Exception("No item id");

            bool ret = true;

            string connString = Statics.Settings.ConnectionString;

            OleDbConnection conn = new OleDbConnection(connString);

            conn.Open();

            // Matching uses ID_Giudice alone, so Nome and Cognome of item play no part, and an ID
            // with no row still returns true because nothing checks how many rows were removed.
            string deleteSql =
                "DELETE FROM [Giudici] WHERE ID_Giudice = ?";

            OleDbCommand oleDbCommand = new OleDbCommand(deleteSql, conn);

            oleDbCommand.Parameters.Add("ID_Giudice", OleDbType.Char).Value = item.ID;

            try
            {
                oleDbCommand.ExecuteNonQuery();
            }
            catch (OleDbException)
            {
                ret = false;
            }
            finally
            {
                conn.Close();
            }

            return ret;
        }

        /// <summary>
        /// Metodo per modificare un Giudice nel database
        /// </summary>
        /// <param name="item">Giudice</param>
        /// <returns></returns>
        public static bool Modify(Giudice item)
        {
            // There is no null check on item.ID here; a null ID makes GetGiudice throw, and the
            // catch below turns that into false.
            if (Statics.Settings == null)
                throw new Exception("No config");
            else if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == String.Empty)
                throw new Exception("No config");
            else if (item == null)
                throw new Exception("No item");

            // The judge must already be stored under item.ID; an unknown ID reads back as "".
            bool found = false;

            // Any exception from the lookup, whether a null ID or a database error, ends Modify
            // with false before its own connection is opened.
            try
            {
                found = GetGiudice(item.ID).ID != "";
                if (!found)
                    return false;
            }
            catch
            {
                return false;
            }

            bool ret = true;

            string connString = Statics.Settings.ConnectionString;

            OleDbConnection conn = new OleDbConnection(connString);

            conn.Open();

            // Parameters must follow the placeholder order: Nome, then Cognome, then the ID used
            // by the WHERE clause.
            string updateSql =
                "UPDATE [Giudici] SET [Nome] = ?, " +
                                    "[Cognome] = ? " +
                                    "WHERE [ID_Giudice] = ? ";

            OleDbCommand oleDbCommand = new OleDbCommand(updateSql, conn);

            oleDbCommand.Parameters.Add("Nome", OleDbType.Char).Value = item.Nome;
            oleDbCommand.Parameters.Add("Cognome", OleDbType.Char).Value = item.Cognome;
            oleDbCommand.Parameters.Add("ID_Giudice", OleDbType.Char).Value = item.ID;

            try
            {
                oleDbCommand.ExecuteNonQuery();

            }
            catch (OleDbException)
            {
                ret = false;
            }
            finally
            {
                conn.Close();
            }

            return ret;
        }


        /// <summary>
        /// Metodo per ottenere un Giudice dalla stringa dell'ID
        /// </summary>
        /// <param name="ID">ID del Giudice</param>
        /// <returns></returns>
        public static Giudice GetGiudice(string ID)
        {
            if (Statics.Settings == null)
                throw new Exception("No config");
            else if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == String.Empty)
                throw new Exception("No config");
            else if (ID == null)
                throw new Exception("No ID");

            FillCache();

            string connString = Statics.Settings.ConnectionString;
            // An ID with no match returns an empty Giudice with empty fields, not null.
            Giudice _item = new Giudice();
            OleDbConnection conn = new OleDbConnection(connString);
            try
            {
                // DISTINCT drops fully identical rows; if different rows still share this ID, the
                // loop below overwrites the fields on each pass, so the last row read wins.
                OleDbCommand cmd = new OleDbCommand("Select DISTINCT [ID_Giudice], [Nome], [Cognome] from Giudici WHERE ID_Giudice = ?", conn);
                cmd.Parameters.AddWithValue("ID_Giudice", ID);
                conn.Open();
                OleDbDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    // GetString throws on a NULL column, so a stored judge with no Nome or Cognome
                    // makes this lookup fail with an exception instead of returning empty fields.
                    _item.ID = reader.GetString(0);
                    _item.Nome = reader.GetString(1);
                    _item.Cognome = reader.GetString(2);
                    
                }
                reader.Close();
            }
            catch (Exception e)
            {
                // The error goes to the caller, and the finally block still closes the connection.
                throw e;
            }
            finally
            {
                conn.Close();
            }

            return _item;
        }

        /// <summary>
        /// Metodo per ottenere gli Giudici
        /// </summary>
        /// <returns></returns>
        public static List<Giudice> GetGiudici()
        {
            if (Statics.Settings == null)
                throw new Exception("No config");
            else if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == String.Empty)
                throw new Exception("No config");

            FillCache();

            string connString = Statics.Settings.ConnectionString;

            // An empty table yields an empty list, never null.
            List<Giudice> giudici = new List<Giudice>();
            OleDbConnection conn = new OleDbConnection(connString);
            try
            {
                // There is no ORDER BY, so the list keeps whatever order the provider returns the
                // rows in.
                OleDbCommand cmd = new OleDbCommand("Select DISTINCT [ID_Giudice], [Nome], [Cognome] from Giudici", conn);
                conn.Open();
                OleDbDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    Giudice _item = new Giudice();
                    _item.ID = reader.GetString(0);
                    _item.Nome = reader.GetString(1);
                    _item.Cognome = reader.GetString(2);
                    giudici.Add(_item);
                }
                reader.Close();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                conn.Close();
            }

            return giudici;
        }

        /// <summary>
        /// Controlla se un giudice con quel nome e cognome esiste 
        /// </summary>
        /// <param name="nome"></param>
        /// <param name="cognome"></param>
        /// <returns></returns>
        public static string CheckGiudiceExists(string nome, string cognome)
        {
            if (Statics.Settings == null)
                throw new Exception("No config");
            else if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == String.Empty)
                throw new Exception("No config");
            else if (nome == null)
                throw new Exception("No nome");
            else if (cognome == null)
                throw new Exception("No cognome");

              string connString = Statics.Settings.ConnectionString;
            // Stays "" when no judge has that exact name and surname, so callers can test the
            // result against "" to learn whether a match exists.
            string id = "";
            OleDbConnection conn = new OleDbConnection(connString);
            try
            {
                // Both columns must equal the arguments, bound in the order Nome then Cognome to
                // match the placeholders.
                OleDbCommand cmd = new OleDbCommand("Select DISTINCT [ID_Giudice] from Giudici WHERE Nome = ? AND Cognome = ?", conn);
                cmd.Parameters.AddWithValue("Nome", nome);                
                cmd.Parameters.AddWithValue("Cognome", cognome);
                conn.Open();
                OleDbDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    // When several judges share the same name and surname, each row overwrites id,
                    // so the ID of the last row read is returned.
                    id = reader.GetString(0);
                }
                reader.Close();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                conn.Close();
            }

            return id;
        }
    }
}
