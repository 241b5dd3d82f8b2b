/*
 * Manages rings and their links to groups through OleDb: the Ring table holds an ID and a name,
 * and Ring_Raggruppamenti links a ring ID to group IDs. Each public method checks that
 * Statics.Settings and its connection string are set and opens its own connection. The read
 * methods mostly turn database errors into empty, partial or null results, while Insert, Delete,
 * Modify and the link methods report errors as false, and CheckRingExists rethrows them.
 * GetRingValues loads every ring with its group IDs and also fills the static cache. Modify calls
 * GetRing first to check that the ring exists, and GetRingByRaggruppamento finds a ring ID through
 * the link table and then calls GetRing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Xml.Serialization;
using System.Security.AccessControl;

using System.Data.OleDb;

using EXPOCANINA_DataStructures;

namespace EXPOCANINA_DataBaseInterop
{
	/// <summary>
	/// Static class whose only shared state is the ring cache, filled by FillCache and cleared by
	/// ResetCache.
	/// </summary>
	public static class RingHandler
	{
	    #region Caching

		/// <summary>
		/// Cached result of GetRingValues, null until first filled or after ResetCache.
		/// </summary>
		private static List<Ring> _Ring;
		
		/// <summary>
		/// Loads the cache only while it is null, so later calls reuse the same list and its Ring
		/// objects.
		/// </summary>
		private static void FillCache()
		{
			if(_Ring == null)
			{
				_Ring = GetRingValues();
			}
		}

	    /// <summary>
	    /// Setting the field to null makes the next FillCache reload every ring from the database.
	    /// </summary>
	    public static void ResetCache()
	    {
            _Ring = null;
        }

	    #endregion

	    #region get

        /// <summary>
        /// Returns every ring sorted by name, each with the group IDs linked to it; database errors
        /// do not throw but shorten or empty the result.
        /// </summary>
        public static List<Ring> GetRingValues()
        {
            if(Statics.Settings == null)
            {
                throw new Exception("No config");
            }
            if(Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
            {
                throw new Exception("No config");
            }

            string connString = Statics.Settings.ConnectionString;
            OleDbConnection conn = new OleDbConnection(connString);
            bool success = true;
            
            List<Ring> returnValue = new List<Ring>();

            // A connection that cannot open gives an empty list rather than an exception.
            try
            {
                conn.Open();
            }
            catch (Exception)
            {
                return returnValue;
            }

            if (success)
            {
                try
                {
                    // ORDER BY Ring sorts the list by name, not by ID.
                    OleDbCommand command = new OleDbCommand("Select DISTINCT [ID],[Ring] from Ring ORDER BY Ring ASC", conn);
                    OleDbDataReader r = command.ExecuteReader();
                    while (r.Read())
                    {
                        Ring item = new Ring();
                        item.ID = r.GetString(0);
                        item.Nome = r.GetString(1);
                        // After one group lookup fails, later rings are still added but without
                        // their group IDs.
                        if(success)
                        {
                            try
                            {
                                // One extra query per ring, run on the same connection while the
                                // outer reader is still open.
                                OleDbCommand command2 = new OleDbCommand("Select DISTINCT [ID_Raggruppamento] from Ring_Raggruppamenti WHERE ID_Ring = ?", conn);
                                command2.Parameters.AddWithValue("ID_Ring", item.ID);
                                OleDbDataReader r2 = command2.ExecuteReader();
                                while (r2.Read())
                                {
                                    item.ID_Raggruppamenti.Add(r2.GetString(0));
                                }
                                r2.Close();
                            }
                            catch (Exception)
                            {
                                success = false;
                            }
                        }
                        returnValue.Add(item);
                    }
                    r.Close();
                }
                catch (Exception)
                {
                    success = false;
                }
            }
            // Errors while closing are ignored so that the list read so far is still returned.
            try
            {
                conn.Close();
            }
            catch (Exception)
            {

            }
            if (!success)
            {
                return returnValue;
            }
            return returnValue;
        }

        /// <summary>
        /// Returns the ring with the given ID and its group IDs, or null when the connection cannot
        /// open.
        /// </summary>
        public static Ring GetRing(string ID)
        {
            if(Statics.Settings == null)
            {
                throw new Exception("No config");
            }
            if(Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
            {
                throw new Exception("No config");
            }

            string connString = Statics.Settings.ConnectionString;
            OleDbConnection conn = new OleDbConnection(connString);
            bool success = true;
            Ring returnValue = new Ring();
            try
            {
                conn.Open();
            }
            catch (Exception)
            {
                return null;
            }

            if (success)
            {
                try
                {
                    OleDbCommand command = new OleDbCommand("Select DISTINCT [ID],[Ring] from Ring WHERE ID = ?", conn);
                    command.Parameters.AddWithValue("ID", ID);
                    OleDbDataReader r = command.ExecuteReader();
                    // With no matching row, the returned Ring keeps the values a new Ring holds,
                    // so a missing ID does not give null.
                    while (r.Read())
                    {
                        returnValue.ID = r.GetString(0);
                        returnValue.Nome = r.GetString(1);
                    }
                    r.Close();
                }
                catch (Exception)
                {
                    success = false;
                }
            }

            // Group IDs are read only if the ring query succeeded; a failure at either step
            // returns the Ring filled so far.
            if (success)
            {
                try
                {
                    OleDbCommand command = new OleDbCommand("Select DISTINCT [ID_Raggruppamento] from Ring_Raggruppamenti WHERE ID_Ring = ?", conn);
                    command.Parameters.AddWithValue("ID_Ring", ID);
                    OleDbDataReader r = command.ExecuteReader();
                    while (r.Read())
                    {
                        returnValue.ID_Raggruppamenti.Add(r.GetString(0));
                    }
                    r.Close();
                }
                catch (Exception)
                {
                    success = false;
                }
            }
            try
            {
                conn.Close();
            }
            catch (Exception)
            {

            }
            if (!success)
            {
                return returnValue;
            }
            return returnValue;
        }
        #endregion


	    #region Modify data

        /// <summary>
        /// Adds one Ring row with ID and name only; group links are added separately with
        /// InsertRing_Raggruppamento.
        /// </summary>
        public static bool Insert(Ring item)
        {
            if(Statics.Settings == null)
            {
                throw new Exception("No config");
            }
            if(Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
            {
                throw new Exception("No config");
            }
            if (item == null)
            {
                throw new Exception("No item");
            }
            if(item.ID == null)
            {
                throw new Exception("No item id");
            }

            bool success = true;

            string connString = Statics.Settings.ConnectionString;
            OleDbConnection conn = new OleDbConnection(connString);
            // Opening is outside any try, so a failure to open propagates as an exception rather
            // than false.
            conn.Open();

            string query = "INSERT INTO [Ring] ([ID], [Ring]) VALUES (?, ?)";
            // Create command object and add values for insertion
            OleDbCommand insertCommand = new OleDbCommand(query, conn);
            insertCommand.Parameters.Add("ID", OleDbType.Char).Value = item.ID;
            insertCommand.Parameters.Add("Ring", OleDbType.Char).Value = item.Nome;
            try
            {
                insertCommand.ExecuteNonQuery();
            }
            catch (OleDbException)
            {
                success = false;
            }
            finally
            {
                conn.Close();
            }
            return success;
        }

        /// <summary>
        /// Removes the Ring row; the database's relationship removes its Ring_Raggruppamenti rows.
        /// </summary>
        public static bool Delete(Ring item)
        {
            if(Statics.Settings == null)
            {
                throw new Exception("No config");
            }
            if(Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
            {
                throw new Exception("No config");
            }
            if (item == null)
            {
                throw new Exception("No item");
            }
            if(item.ID == null)
            {
                throw new Exception("No item id");
            }

            bool success = true;

            string connString = Statics.Settings.ConnectionString;
            OleDbConnection conn = new OleDbConnection(connString);
            conn.Open();

            string query = "DELETE FROM [Ring] WHERE ID = ?";
            OleDbCommand deleteCommand = new OleDbCommand(query, conn);
            deleteCommand.Parameters.Add("ID", OleDbType.Char).Value = item.ID;
            try
            {
                // Success means only that the command raised no OleDbException; an ID with no row
                // still gives true.
                deleteCommand.ExecuteNonQuery();
            }
            catch (OleDbException)
            {
                success = false;
            }
            finally
            {
                conn.Close();
            }
            return success;
        }
        /// <summary>
        /// Looks up a ring by ID in the cache, filling it first; returns null when no cached ring
        /// matches.
        /// </summary>
        private static Ring GetRingCache(string ID)
        {
            FillCache();
            if (_Ring != null)
            {
                foreach (Ring item in _Ring)
                {
                    if (item.ID == ID)
                    {
                        return item;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Renames the ring with item.ID to item.Nome; returns false when no ring has that ID.
        /// </summary>
        public static bool Modify(Ring item)
        {
            if(Statics.Settings == null)
            {
                throw new Exception("No config");
            }
            if(Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
            {
                throw new Exception("No config");
            }

            if (item == null)
            {
                throw new Exception("No item");
            }

            // Any exception from the lookup, including a connection failure, becomes a false
            // result here.
            try
            {
                // Existence is judged by the ID GetRing reads from the Ring table; with no
                // matching row the ID is whatever a new Ring holds, and that is compared with the
                // empty string.
                bool exist = GetRing(item.ID).ID != "";
                if (!exist)
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

            bool success = true;
            string connString = Statics.Settings.ConnectionString;
            OleDbConnection conn = new OleDbConnection(connString);
            conn.Open();
            // Only the name changes; the ID in the WHERE clause stays, so the ring's group links
            // stay attached.
            string query = "UPDATE [Ring] SET [Ring] = ? WHERE [ID] = ? ";
            OleDbCommand updateCommand = new OleDbCommand(query, conn);
            updateCommand.Parameters.Add("Ring", OleDbType.Char).Value = item.Nome;
            updateCommand.Parameters.Add("ID", OleDbType.Char).Value = item.ID;

            try
            {
                // The row count is not checked, so the result is true even if no row was updated
                // between the check and this command.
                updateCommand.ExecuteNonQuery();
            }
            catch (OleDbException)
            {
                success = false;
            }
            finally
            {
                conn.Close();
            }
            return success;
        }

        /// <summary>
        /// Returns the ID of the ring named nome, or an empty string when none has that name;
        /// database errors are rethrown.
        /// </summary>
        public static string CheckRingExists(string nome)
        {
            if (Statics.Settings == null)
            {
                throw new Exception("No config");
            }
            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
            {
                throw new Exception("No config");
            }
            if (nome == null)
            {
                throw new Exception("No nome");
            }
            string connString = Statics.Settings.ConnectionString;
            string returnValue = "";
            OleDbConnection conn = new OleDbConnection(connString);
            try
            {
                OleDbCommand command = new OleDbCommand("Select DISTINCT [ID] from Ring WHERE Ring = ?", conn);
                command.Parameters.AddWithValue("Ring", nome);

                conn.Open();

                OleDbDataReader r = command.ExecuteReader();
                // If several rings share the name, the ID of the last row read is returned.
                while (r.Read())
                {
                    returnValue = r.GetString(0);
                }
                r.Close();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                conn.Close();
            }
            return returnValue;
        }

        #endregion

        #region Visibility handling

        /// <summary>
        /// Returns the ring linked to the given group, read through GetRing, or null when no link
        /// exists, the connection cannot open or the query fails.
        /// </summary>
        public static Ring GetRingByRaggruppamento(string ID_Raggruppamento)
        {
            if(Statics.Settings == null)
            {
                throw new Exception("No config");
            }
            if(Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
            {
                throw new Exception("No config");
            }

            string connString = Statics.Settings.ConnectionString;
            OleDbConnection conn = new OleDbConnection(connString);
            bool success = true;
            try
            {
                conn.Open();
            }
            catch (Exception)
            {
                return null;
            }

            if (success)
            {
                try
                {
                    OleDbCommand command = new OleDbCommand("Select DISTINCT [ID_Ring],[ID_Raggruppamento] from Ring_Raggruppamenti WHERE ID_Raggruppamento = ?", conn);
                    command.Parameters.AddWithValue("ID_Raggruppamento", ID_Raggruppamento);
                    OleDbDataReader r = command.ExecuteReader();
                    // The method returns on the first row, so a group linked to several rings
                    // gives only one of them.
                    while (r.Read())
                    {
                        string item = r.GetString(0);
                        r.Close();
                        conn.Close();
                        // The reader and connection are closed before GetRing, which opens its own
                        // connection.
                        return GetRing(item);
                    }
                    r.Close();
                }
                catch (Exception)
                {
                    success = false;
                }
            }
            try
            {
                conn.Close();
            }
            catch (Exception)
            {

            }
            return null;
        }

        /// <summary>
        /// Adds one link between a ring and a group; both IDs must be non-null, and an
        /// OleDbException gives false.
        /// </summary>
        public static bool InsertRing_Raggruppamento(string ID_Ring, string ID_Raggruppamento)
        {
            if (Statics.Settings == null)
            {
                throw new Exception("No config");
            }
            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
            {
                throw new Exception("No config");
            }
            if (ID_Raggruppamento == null)
            {
                throw new Exception("No id raggruppamento");
            }
            if (ID_Ring == null)
            {
                throw new Exception("No id ring");
            }

            bool success = true;

            string connString = Statics.Settings.ConnectionString;
            OleDbConnection conn = new OleDbConnection(connString);
            conn.Open();

            string query = "INSERT INTO [Ring_Raggruppamenti] ([ID_Ring], [ID_Raggruppamento]) VALUES (?, ?)";
            // Create command object and add values for insertion
            OleDbCommand insertCommand = new OleDbCommand(query, conn);
            insertCommand.Parameters.Add("ID_Ring", OleDbType.Char).Value = ID_Ring;
            insertCommand.Parameters.Add("ID_Raggruppamento", OleDbType.Char).Value = ID_Raggruppamento;
            try
            {
                insertCommand.ExecuteNonQuery();
            }
            catch (OleDbException)
            {
                success = false;
            }
            finally
            {
                conn.Close();
            }
            return success;
        }

        /// <summary>
        /// Removes only the link that matches both IDs; a pair with no link still returns true
        /// because the row count is not checked.
        /// </summary>
        public static bool DeleteRing_Raggruppamento(string ID_Ring, string ID_Raggruppamento)
        {
            if (Statics.Settings == null)
            {
                throw new Exception("No config");
            }
            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
            {
                throw new Exception("No config");
            }
            if (ID_Ring == null)
            {
                throw new Exception("No id ring");
            }

            bool success = true;

            string connString = Statics.Settings.ConnectionString;
            OleDbConnection conn = new OleDbConnection(connString);
            conn.Open();

            string query = "DELETE FROM [Ring_Raggruppamenti] WHERE ID_Ring = ? AND ID_Raggruppamento = ?";
            OleDbCommand deleteCommand = new OleDbCommand(query, conn);
            deleteCommand.Parameters.Add("ID_Ring", OleDbType.Char).Value = ID_Ring;
            deleteCommand.Parameters.Add("ID_Raggruppamento", OleDbType.Char).Value = ID_Raggruppamento;
            try
            {
                deleteCommand.ExecuteNonQuery();
            }
            catch (OleDbException)
            {
                success = false;
            }
            finally
            {
                conn.Close();
            }
            return success;
        }
        #endregion
	}
}
