/*
 * Stores and reads pairs of entries ("coppie") in the Coppie table, where each row links a pair
 * code (ID_Coppia) to one entry (ID_Iscrizione) through OleDb. Every public method first checks
 * that Statics.Settings and its connection string are set, then opens its own connection. Reads
 * turn entry IDs into Iscrizione objects through GetIscrizione, which looks in a lazily filled
 * static cache before asking IscrizioniHandler. Insert replaces a pair's rows by calling
 * GetCoppia, GetCoppiaID when the code has no rows, and Delete, then writing one row per entry.
 * InCoppiaCon finds an entry's pair code and returns the other entries under that code.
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
	/// Static class; its only shared state is the entry cache, so calls from any caller see the
	/// same cached objects until ResetCache.
	/// </summary>
	public static class CoppieHandler
	{

        #region Caching

		/// <summary>
		/// Cache of every entry, used to turn ID_Iscrizione values into Iscrizione objects. It is
		/// loaded on first use and reloaded after ResetCache; entries added later are read from the
		/// database.
		/// </summary>
		private static List<Iscrizione> _Iscrizioni;

		/// <summary>
		/// Loads the cache only while the field is null; later calls reuse the same list.
		/// </summary>
		private static void FillCache()
		{
			if(_Iscrizioni == null)
			{
                _Iscrizioni = IscrizioniHandler.GetIscrizioni();
			}
		}

        /// <summary>
        /// Clearing the field makes the next FillCache reload every entry from IscrizioniHandler.
        /// </summary>
        public static void ResetCache()
        {
            _Iscrizioni = null;
        }

        #endregion
        


	    #region Modify data

        /// <summary>
        /// Replaces the stored rows of a pair with item.Iscrizioni and returns false if the delete
        /// or any insert fails; settings, item or item.ID being null throws instead.
        /// </summary>
        public static bool Insert(Coppia item)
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
            if (item.ID == null)
            {
                throw new Exception("No item id");
            }

            bool success = true;

            string coppiaID = item.ID;

            // A code with no rows comes back with an empty list, and that empty list is the test
            // that the pair is new.
            Coppia existingCoppia = GetCoppia(item.ID);
            if (existingCoppia.Iscrizioni.Count == 0)
            {
                //coppia non esiste
                coppiaID = GetCoppiaID();
                existingCoppia.ID = coppiaID;
            }
            // A generated code is set only on the local copy, so item.ID keeps the caller's value.
            existingCoppia.ID = coppiaID;
            existingCoppia.Iscrizioni = item.Iscrizioni;

            // Deleting the rows under item.ID first makes the write a replacement rather than an
            // addition; for a new code it deletes nothing, and a failed delete returns before any
            // row is written.
            success = Delete(item);
            if (!success)
            {
                return success;
            }

            string connString = Statics.Settings.ConnectionString;
            OleDbConnection conn = new OleDbConnection(connString);
            // Opening is outside any try, so a failure to open the connection propagates to the
            // caller as an exception.
            conn.Open();
            // One row per entry, all under the same code; an empty list writes nothing and leaves
            // the pair with no rows.
            foreach(Iscrizione iscrizione in existingCoppia.Iscrizioni)
            {
                string query = "INSERT INTO [Coppie] ([ID_Coppia], [ID_Iscrizione]) VALUES (?, ?)";
                OleDbCommand insertCommand = new OleDbCommand(query, conn);
                insertCommand.Parameters.Add("ID_Coppia", OleDbType.Char).Value = existingCoppia.ID;
                insertCommand.Parameters.Add("ID_Iscrizione", OleDbType.Char).Value = iscrizione.ID;
                try
                {
                    insertCommand.ExecuteNonQuery();
                }
                catch (OleDbException)
                {
                    success = false;
                    // A failed insert removes the rows already written under the pair's code,
                    // generated or not, and stops, so no partial pair stays.
                    Delete(existingCoppia);
                    break;
                }
            }
            conn.Close();
            return success;
        }
        /// <summary>
        /// Removes every row under item.ID; only an OleDbException gives false, so a code with no
        /// rows still returns true.
        /// </summary>
        public static bool Delete(Coppia item)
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
            string query = "DELETE FROM [Coppie] WHERE ID_Coppia = ?";
            OleDbCommand deleteCommand = new OleDbCommand(query, conn);
            deleteCommand.Parameters.Add("ID_Coppia", OleDbType.Char).Value = item.ID;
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

        /// <summary>
        /// Groups all Coppie rows by pair code.
        /// </summary>
        public static List<Coppia> GetCoppie()
        {
            if(Statics.Settings == null)
            {
                throw new Exception("No config");
            }
            if(Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
            {
                throw new Exception("No config");
            }

            // The cache is filled before the reader opens, so GetIscrizione during the read
            // usually does not need another query.
            FillCache();

            string connString = Statics.Settings.ConnectionString;
            Dictionary<string,Coppia> returnValue = new Dictionary<string,Coppia>();
            OleDbConnection conn = new OleDbConnection(connString);
            try
            {
                // DISTINCT drops repeated code/entry rows, so an entry is listed once per pair.
                OleDbCommand command = new OleDbCommand("Select DISTINCT [ID_Coppia], [ID_Iscrizione] from Coppie", conn);
                
                conn.Open();

                OleDbDataReader r = command.ExecuteReader();
                while (r.Read())
                {
                    string ID_Coppia = r.GetString(0);
                    string ID_Iscrizione = r.GetString(1);
                    Iscrizione iscrizione = GetIscrizione(ID_Iscrizione);
                    
                    // Rows are grouped by code, e.g. rows (C1,A), (C1,B), (C2,D) give pair C1 with
                    // [A, B] and pair C2 with [D].
                    if(!returnValue.ContainsKey(ID_Coppia))
                    {
                        Coppia coppia = new Coppia();
                        coppia.ID = ID_Coppia;
                        coppia.Iscrizioni = new List<Iscrizione>();
                        coppia.Iscrizioni.Add(iscrizione);
                        returnValue.Add(ID_Coppia, coppia);
                    }
                    else
                    {
                        Coppia c = null;
                        returnValue.TryGetValue(ID_Coppia, out c);
                        c.ID = ID_Coppia;
                        c.Iscrizioni.Add(iscrizione);
                    }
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
            List<Coppia> ret = new List<Coppia>();
            foreach(Coppia item in returnValue.Values)
            {
                ret.Add(item);
            }

            return ret ;
        }
        /// <summary>
        /// Returns the entries stored under ID_Coppia; when no row matches, the returned Coppia has
        /// an empty list and an ID left as a new Coppia holds it.
        /// </summary>
        public static Coppia GetCoppia(string ID_Coppia)
        {
            if(Statics.Settings == null)
            {
                throw new Exception("No config");
            }
            if(Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
            {
                throw new Exception("No config");
            }

            FillCache();

            string connString = Statics.Settings.ConnectionString;
            OleDbConnection conn = new OleDbConnection(connString);
            Coppia returnValue = new Coppia();
            returnValue.Iscrizioni = new List<Iscrizione>();
            try
            {
                OleDbCommand command = new OleDbCommand("Select DISTINCT [ID_Coppia], [ID_Iscrizione] from Coppie WHERE ID_Coppia = ?", conn);
                command.Parameters.AddWithValue("ID_Coppia", ID_Coppia);
                conn.Open();

                OleDbDataReader r = command.ExecuteReader();
                // Each row sets the ID again with the same code and adds its entry, so the result
                // holds every entry of that pair.
                while (r.Read())
                {
                    returnValue.ID = r.GetString(0);
                    returnValue.Iscrizioni.Add(GetIscrizione(r.GetString(1)));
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

        /// <summary>
        /// Returns the first code of the form C1, C2, C3… that has no row in Coppie; with rows for
        /// C1 and C2 only, C1 and C2 are found and C3 is returned.
        /// </summary>
        public static string GetCoppiaID()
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
            string returnValue = "";
            OleDbConnection conn = new OleDbConnection(connString);
            try
            {
                conn.Open();
                for (int i = 1; i < Int32.MaxValue; i++)
                {
                    returnValue = "C" + i.ToString();

                    OleDbCommand command = new OleDbCommand("Select DISTINCT [ID_Coppia] from Coppie WHERE ID_Coppia = ?", conn);
                    command.Parameters.AddWithValue("ID_Coppia", returnValue);
                    OleDbDataReader r = command.ExecuteReader();
                    bool exist = false;
                    // Any row found marks the code as taken and moves the loop to the next number;
                    // the first code with no row ends the loop.
                    while (r.Read())
                    {
                        returnValue = r.GetString(0);
                        exist = true;
                    }
                    r.Close();
                    if(!exist)
                    {
                        break;
                    }
                }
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

        /// <summary>
        /// Returns the entries that share a pair with iscrizione, leaving out iscrizione itself; an
        /// entry whose group ID is not "Coppie" gets an empty list without a query.
        /// </summary>
        public static List<Iscrizione> InCoppiaCon(Iscrizione iscrizione)
        {
            if(Statics.Settings == null)
            {
                throw new Exception("No config");
            }
            if(Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
            {
                throw new Exception("No config");
            }

            if (iscrizione.Raggruppamento.ID != "Coppie")
            {
                return new List<Iscrizione>();
            }

            FillCache();

            string connString = Statics.Settings.ConnectionString;
            List<Iscrizione> returnValue = new List<Iscrizione>();
            OleDbConnection conn = new OleDbConnection(connString);
            string id_coppia = "";
            try
            {
                OleDbCommand command = new OleDbCommand("Select DISTINCT [ID_Coppia], [ID_Iscrizione] from Coppie WHERE ID_Iscrizione = ?", conn);
                command.Parameters.AddWithValue("ID_Iscrizione", iscrizione.ID);
                conn.Open();
                OleDbDataReader r = command.ExecuteReader();
                // If the entry appears under several codes, the last code read is the one used.
                while (r.Read())
                {
                    string ID_Coppia = r.GetString(0);
                    id_coppia = ID_Coppia;
                }
                r.Close();
            }
            catch (Exception e)
            {
                conn.Close();
                throw e;
            }
            // An empty code means the entry is in no pair, so an empty list is returned after
            // closing the connection.
            if (id_coppia == "")
            {
                conn.Close();
                return new List<Iscrizione>();
            }
            // The second query reuses the connection opened for the first, which is closed in the
            // finally block.
            try
            {
                OleDbCommand command = new OleDbCommand("Select DISTINCT [ID_Coppia], [ID_Iscrizione] from Coppie WHERE ID_Coppia = ?", conn);
                command.Parameters.AddWithValue("ID_Coppia", id_coppia);

                OleDbDataReader r = command.ExecuteReader();
                while (r.Read())
                {
                    string ID_Coppia = r.GetString(0);
                    string ID_Iscrizione = r.GetString(1);
                    Iscrizione addIscr = GetIscrizione(ID_Iscrizione);
                    // Entries are compared by ID, e.g. pair C3 with entries A and B, called with
                    // A, returns [B].
                    if (addIscr.ID != iscrizione.ID)
                    {
                        returnValue.Add(addIscr);
                    }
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

        /// <summary>
        /// Linear search of the cache by ID; the first entry with a matching ID is returned.
        /// </summary>
        private static Iscrizione GetIscrizione(string ID)
        {
            FillCache();
            if (_Iscrizioni != null)
            {
                foreach (Iscrizione item in _Iscrizioni)
                {
                    if (item.ID == ID)
                    {
                        return item;
                    }
                }
            }
            // An entry added after the cache was loaded is read from the database.
            return IscrizioniHandler.GetIscrizione(ID);
        }

        #endregion

	}
}
