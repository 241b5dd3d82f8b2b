/*
 * Reads the Raggruppamento records, attaches the Ring of each one, and manages the Giudice pairs
 * stored in Gruppo_Giudice. Three static lists, of groups, of judges from GiudiciHandler and of
 * rings from RingHandler, are loaded lazily and dropped together by ResetCache, so the next lookup
 * reloads them. The read methods open their own OleDb connection; when the open or the read fails,
 * they return what they have instead of throwing, and only missing configuration throws. Insert
 * and Delete add or remove one group-to-judge pair and report an OleDbException as false.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;
using EXPOCANINA_DataStructures;

namespace EXPOCANINA_DataBaseInterop
{
    public static class RaggruppamentiHandler
    {
        /// <summary>
        /// Lists shared by every caller; null means not loaded yet. FillCache loads any of the
        /// three on demand, and GetRing loads the ring list on its own.
        /// </summary>
        private static List<Raggruppamento> _Raggruppamenti;
        private static List<Giudice> _Giudici;
        private static List<Ring> _Ring;

        #region Internal functions

        /// <summary>
        /// Cache all the data
        /// </summary>
        private static void FillCache()
        {
            // Each list loads only while it is null. GetAllRaggruppamentiValues calls GetRing for
            // every row, so when at least one group is read, the ring list is already filled
            // before its own check below runs.
            if (_Raggruppamenti == null)
            {
                _Raggruppamenti = GetAllRaggruppamentiValues();
            }
            if (_Giudici == null)
            {
                _Giudici = GiudiciHandler.GetGiudici();
            }

            if (_Ring == null)
            {
                _Ring = GetAllRingValues();
            }
        }

        /// <summary>
        /// Resets the cache
        /// </summary>
        public static void ResetCache()
        {
            // After a reset, the next FillCache or GetRing call reloads from the database, so rows
            // changed since the last load become visible to the lookups.
            _Raggruppamenti = null;
            _Giudici = null;
            _Ring = null;
        }

        #endregion


        #region External functions

        /// <summary>
        /// Retreive all the Ring objects from the data base
        /// </summary>
        /// <returns>List<Ring></returns>
        public static List<Ring> GetAllRingValues()
        {
            // Always asks RingHandler directly and never reads or updates the cached _Ring list.
            return RingHandler.GetRingValues();
        }

        /// <summary>
        /// Retreive all the Raggruppamenti objects from the data base
        /// </summary>
        /// <returns>List<Raggruppamento></returns>
        public static List<Raggruppamento> GetAllRaggruppamentiValues()
        {


            // Only missing configuration throws; connection and query errors below are absorbed
            // into the returned list.
            if (Statics.Settings == null) throw new Exception("No config");
            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty) throw new Exception("No config");

            string connectionString = Statics.Settings.ConnectionString;
            OleDbConnection con = new OleDbConnection(connectionString);
            bool ok = true;

            List<Raggruppamento> raggruppamenti = new List<Raggruppamento>();
            try
            {
                con.Open();
            }
            catch (Exception)
            {
                // A connection that cannot be opened gives an empty list, which callers cannot
                // tell apart from an empty table.
                return raggruppamenti;
            }
            if (ok)
            {
                try
                {
                    // Sorted by the Ordinal column. Because FillCache stores this list, that order
                    // also sets the output order of
                    // GetAllRaggruppamentiGiudiceValuesPlusNonAssegnati.
                    OleDbCommand command = new OleDbCommand("Select [ID_Raggruppamento],[Nome] from Raggruppamenti ORDER BY Ordinal ASC", con);
                    OleDbDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        Raggruppamento raggruppamento = new Raggruppamento();
                        raggruppamento.ID = reader.GetString(0);
                        raggruppamento.Nome = reader.GetString(1);
                        // On the first row GetRing may load the whole ring list through
                        // RingHandler while this reader is still open.
                        raggruppamento.Ring = GetRing(raggruppamento.ID);
                        raggruppamenti.Add(raggruppamento);
                    }
                    reader.Close();
                }
                catch (Exception)
                {
                    // A failure partway through keeps the groups added before it, so the returned
                    // list can be partial.
                    ok = false;
                }
            }
            try
            {
                // Close errors are ignored so that they cannot replace the list being returned.
                con.Close();
            }
            catch (Exception)
            {

            }
            if (!ok)
            {
                return raggruppamenti;
            }

            return raggruppamenti;
        }


        /// <summary>
        /// Reads one group by ID straight from the database, without the group cache. A failed open
        /// returns null; no matching row returns a Raggruppamento with nothing set from the
        /// database; a read error returns whatever fields were set before it.
        /// </summary>
        public static Raggruppamento GetRaggruppamento(string ID)
        {
            if (Statics.Settings == null) throw new Exception("No config");
            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty) throw new Exception("No config");

            string connectionString = Statics.Settings.ConnectionString;
            OleDbConnection con = new OleDbConnection(connectionString);
            bool ok = true;
            Raggruppamento raggruppamento = new Raggruppamento();
            try
            {
                con.Open();
            }
            catch (Exception)
            {
                return null;
            }
            if (ok)
            {
                try
                {
                    OleDbCommand command = new OleDbCommand("Select DISTINCT [ID_Raggruppamento],[Nome] from Raggruppamenti WHERE ID_Raggruppamento = ?", con);
                    command.Parameters.AddWithValue("ID_Raggruppamento", ID);

                    OleDbDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        raggruppamento.ID = reader.GetString(0);
                        raggruppamento.Nome = reader.GetString(1);
                        raggruppamento.Ring = GetRing(raggruppamento.ID);
                    }
                    reader.Close();
                }
                catch (Exception)
                {
                    ok = false;
                }
            }
            try
            {
                con.Close();
            }
            catch (Exception)
            {

            }
            if (!ok)
            {
                return raggruppamento;
            }

            return raggruppamento;
        }

        /// <summary>
        /// Retreive all the RaggruppamentoGiudice objects from the data base
        /// </summary>
        /// <returns>List<RaggruppamentoGiudice></returns>
        public static List<RaggruppamentoGiudice> GetAllRaggruppamentiGiudiceValues()
        {


            if (Statics.Settings == null) throw new Exception("No config");
            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty) throw new Exception("No config");

            string connectionString = Statics.Settings.ConnectionString;
            OleDbConnection con = new OleDbConnection(connectionString);

            bool ok = true;

            List<RaggruppamentoGiudice> raggruppamenti = new List<RaggruppamentoGiudice>();
            try
            {
                con.Open();
            }
            catch (Exception)
            {
                return raggruppamenti;
            }
            if (ok)
            {
                try
                {

                    // DISTINCT drops repeated pairs; a group with several judges still gives one
                    // row per judge, and the rows are ordered by group ID.
                    OleDbCommand command = new OleDbCommand("Select DISTINCT [ID_Raggruppamento],[ID_Giudice] from Gruppo_Giudice ORDER BY ID_Raggruppamento ASC", con);
                    OleDbDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        RaggruppamentoGiudice raggruppamento = new RaggruppamentoGiudice();
                        raggruppamento.ID = reader.GetString(0);
                        // The name comes from the cached group list. For an ID absent there,
                        // GetRaggruppamentoCache returns null, the .Nome access throws, and the
                        // catch ends the read, returning only the pairs collected before that row.
                        raggruppamento.Nome = GetRaggruppamentoCache(reader.GetString(0)).Nome;
                        // A judge ID not found in the cached judges gives a null Giudice rather
                        // than an error.
                        raggruppamento.Giudice = GetGiudice(reader.GetString(1));
                        raggruppamento.Ring = GetRing(raggruppamento.ID);
                        raggruppamenti.Add(raggruppamento);


                    }
                    reader.Close();
                }
                catch (Exception)
                {
                    ok = false;
                }
            }
            try
            {
                con.Close();
            }
            catch (Exception)
            {

            }
            if (!ok)
            {
                return raggruppamenti;
            }

            return raggruppamenti;
        }

        /// <summary>
        /// Retreive all the Raggruppamenti, with their Giudice where one is assigned
        /// </summary>
        /// <returns>List<RaggruppamentoGiudice></returns>
        public static List<RaggruppamentoGiudice> GetAllRaggruppamentiGiudiceValuesPlusNonAssegnati()
        {


            List<RaggruppamentoGiudice> raggruppamentiGiudiceFull = new List<RaggruppamentoGiudice>();
            List<RaggruppamentoGiudice> raggruppamentiGiudiceDB = GetAllRaggruppamentiGiudiceValues();
            // Needed when Gruppo_Giudice is empty or unreadable, because then no cache lookup has
            // run yet and _Raggruppamenti would still be null in the loop below.
            FillCache();
            // Gives one entry per cached group, in the cached order. For example, groups A, B, C
            // with pairs A-g1, A-g2 and C-g3 give A with g1, B with no Giudice, and C with g3.
            // Only the first pair read for a group is kept, and pairs whose group is not cached
            // are left out.
            foreach (Raggruppamento r in _Raggruppamenti)
            {
                RaggruppamentoGiudice raggGiudice = null;
                foreach (RaggruppamentoGiudice rg in raggruppamentiGiudiceDB)
                {
                    if (r.ID == rg.ID)
                    {
                        raggGiudice = rg;
                        break;
                    }
                }
                if (raggGiudice != null)
                {
                    raggruppamentiGiudiceFull.Add(raggGiudice);
                }
                else
                {
                    // A group without a pair gets a new entry with the cached name and its ring,
                    // and its Giudice is left unset.
                    raggGiudice = new RaggruppamentoGiudice();
                    raggGiudice.ID = r.ID;
                    raggGiudice.Nome = r.Nome;
                    raggGiudice.Ring = GetRing(r.ID);
                    raggruppamentiGiudiceFull.Add(raggGiudice);
                }
            }
            return raggruppamentiGiudiceFull;
        }

        /// <summary>
        /// Insert an Raggruppamento in the data base.
        /// </summary>
        /// <param name="item">The mew Raggruppamento item</param>
        /// <returns>If the method was succesfull</returns>
        public static bool Insert(RaggruppamentoGiudice item)
        {
            if (Statics.Settings == null) throw new Exception("No config");
            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty) throw new Exception("No config");

            if (item == null) throw new Exception("No item");
            if (item.ID == null) throw new Exception("No item id");

            bool ok = true;
            string connectionString = Statics.Settings.ConnectionString;

            OleDbConnection con = new OleDbConnection(connectionString);

            string comString = "INSERT INTO [Gruppo_Giudice] ([ID_Raggruppamento], [ID_Giudice]) VALUES (?, ?)";

            OleDbCommand command = new OleDbCommand(comString, con);


            command.Parameters.Add("ID_Raggruppamento", OleDbType.Char).Value = item.ID;
            // item.Giudice must be set, since its ID fills the second placeholder; a null Giudice
            // throws before the connection is opened.
            command.Parameters.Add("ID_Giudice", OleDbType.Char).Value = item.Giudice.ID;

            // Open is outside the try, so a connection failure throws; only an OleDbException
            // raised by the insert itself becomes false.
            con.Open();
            try
            {
                command.ExecuteNonQuery();
            }
            catch (OleDbException)
            {
                ok = false;
            }
            finally
            {
                con.Close();
            }
            return ok;
        }

        /// <summary>
        /// Delete an existing Raggruppamento item from the data base.
        /// </summary>
        /// <param name="item">The Raggruppamento item that should be deleted</param>
        /// <returns>If the method was succesfull</returns>
        public static bool Delete(RaggruppamentoGiudice item)
        {
            if (Statics.Settings == null) throw new Exception("No config");
            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty) throw new Exception("No config");

            if (item == null) throw new Exception("No item");
            if (item.ID == null) throw new Exception("No item id");

            bool ok = true;
            string connectionString = Statics.Settings.ConnectionString;

            OleDbConnection con = new OleDbConnection(connectionString);

            // Both IDs must match, so only this one group-to-judge pair is removed and other
            // judges of the same group stay assigned.
            string comString = "DELETE FROM [Gruppo_Giudice] WHERE ID_Raggruppamento = ? AND ID_Giudice = ?";



            OleDbCommand command = new OleDbCommand(comString, con);

            command.Parameters.Add("ID_Raggruppamento", OleDbType.Char).Value = item.ID;
            command.Parameters.Add("ID_Giudice", OleDbType.Char).Value = item.Giudice.ID;



            con.Open();
            try
            {
                // The affected-row count is ignored, so removing a pair that is not stored still
                // returns true.
                command.ExecuteNonQuery();
            }
            catch (OleDbException)
            {
                ok = false;
            }
            finally
            {
                con.Close();
            }
            return ok;
        }


        #endregion

        #region Cacher functions

        /// <summary>
        /// Retreive the Raggruppamento from the cache (Not recomended)
        /// </summary>
        /// <param name="ID"></param>
        /// <returns>Raggruppamento</returns>
        private static Raggruppamento GetRaggruppamentoCache(string ID)
        {
            // The group and judge lookups call FillCache first, so the first of them loads any
            // list that is not loaded yet.
            FillCache();
            // Returns the first group whose ID equals the argument, or null when no group matches.
            if (_Raggruppamenti == null) return null;
            foreach (Raggruppamento item in _Raggruppamenti)
            {
                if (item.ID == ID)
                {
                    return item;
                }
            }
            return null;
        }



        /// <summary>
        /// Retreive the Giudice from the cache (Not recomended)
        /// </summary>
        /// <param name="ID"></param>
        /// <returns>Giudice</returns>
        private static Giudice GetGiudice(string ID)
        {
            // Loads any missing list first, then returns the first judge whose ID equals the
            // argument, or null.
            FillCache();
            if (_Giudici == null) return null;
            foreach (Giudice item in _Giudici)
            {
                if (item.ID == ID)
                {
                    return item;
                }
            }
            return null;
        }



        /// <summary>
        /// Retreive the Ring of a Raggruppamento from the cache (Not recomended)
        /// </summary>
        /// <param name="ID_Raggruppamento"></param>
        /// <returns>Ring</returns>
        private static Ring GetRing(string ID_Raggruppamento)
        {
            // Only the ring list is loaded here. If this called FillCache instead, then while
            // FillCache is filling _Raggruppamenti through GetAllRaggruppamentiValues, that list
            // would still be null and FillCache would start loading it again without end.
            if (_Ring == null) _Ring = GetAllRingValues();
            // Stays null only when RingHandler returned null.
            if (_Ring == null) return null;
            foreach (Ring item in _Ring)
            {
                // Returns the first ring whose ID_Raggruppamenti Contains the group ID. A group
                // named by two rings gets the earlier one in the list, and a group named by none
                // gets null.
                if (item.ID_Raggruppamenti.Contains(ID_Raggruppamento))
                {
                    return item;
                }
            }
            return null;
        }
        #endregion
    }


}
