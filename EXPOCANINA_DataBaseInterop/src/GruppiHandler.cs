/*
 * Manages groups, stored in the Gruppi table as one row per pair of group ID and entry
 * (Iscrizione) ID, so a group exists only while it has rows. Reads rebuild Gruppo objects by
 * collecting rows that share an ID_Gruppo and resolving each entry ID through GetIscrizione, which
 * first searches the static _Iscrizioni list loaded from IscrizioniHandler and shared until
 * ResetCache clears it. Insert replaces a group's rows by deleting and rewriting them, taking a
 * new "G" plus number ID from GetGroupID when the group has no rows yet. InGruppoCon returns the
 * other entries sharing a group with a given entry.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.Collections.Generic;
using EXPOCANINA_DataStructures;

namespace EXPOCANINA_DataBaseInterop
{
    public static class GruppiHandler
    {
        /// <summary>
        /// Holds every entry returned by IscrizioniHandler.GetIscrizioni; null means not loaded
        /// yet, and the same Iscrizione objects are handed to every Gruppo built from the cache.
        /// </summary>
        private static List<Iscrizione> _Iscrizioni = null;

        /// <summary>
        /// Loads the entries only when the cache is empty; entries added to the database later
        /// are read one by one until ResetCache.
        /// </summary>
        private static void FillCache()
        {
            if (_Iscrizioni == null)
                _Iscrizioni = IscrizioniHandler.GetIscrizioni();
        }
        /// <summary>
        /// Call this after entries change, or group lookups will keep returning the old Iscrizione
        /// objects.
        /// </summary>
        public static void ResetCache()
        {
            _Iscrizioni = null;
        }

        /// <summary>
        /// Metodo per l'inserimento di un gruppo nel database
        /// </summary>
        /// <param name="item">Gruppo</param>
        /// <returns></returns>
        public static bool Insert(Gruppo item)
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

            // Starts from the caller's ID, which is kept when that group already has rows.
            string id_gruppo = item.ID;

            // GetGruppo returns a Gruppo with an empty list, not null, when no row carries this
            // ID, so a Count of 0 marks the group as not yet stored.
            Gruppo gruppo = GetGruppo(item.ID);

            if (gruppo.Iscrizioni.Count == 0)
            {
                // Example: with G1 and G2 stored and an item whose ID has no rows, the entries are
                // written under G3; the new ID is set only on the local gruppo, so item.ID keeps
                // its old value.
                id_gruppo = GetGroupID();
                gruppo.ID = id_gruppo;
            }

            gruppo.ID = id_gruppo;
            // The stored entries are replaced wholesale by the caller's list, so entries
            // previously in the group but absent from item.Iscrizioni are dropped.
            gruppo.Iscrizioni = item.Iscrizioni;

            // Removes every row under item.ID before writing; for a new group this matches nothing
            // and returns true, while a failed delete stops Insert before any row is written.
            ret = Delete(item);

            if (ret == false)
                return ret;

            string connString = Statics.Settings.ConnectionString;

            OleDbConnection conn = new OleDbConnection(connString);

            try
            {
                conn.Open();
                // An empty item.Iscrizioni writes no rows, which leaves the group with no rows at
                // all, so a later GetGruppo sees it as not stored.
                foreach (Iscrizione iscrizione in gruppo.Iscrizioni)
                {
                    string insertSql =
                        "INSERT INTO [Gruppi] ([ID_Gruppo], " +
                                               "[ID_Iscrizione]) " +
                        "VALUES (?, ?)";

                    OleDbCommand oleDbCommand = new OleDbCommand(insertSql, conn);

                    // Parameters follow the placeholder order: group ID first, then entry ID.
                    oleDbCommand.Parameters.Add("ID_Gruppo", OleDbType.Char).Value = gruppo.ID;
                    oleDbCommand.Parameters.Add("ID_Iscrizione", OleDbType.Char).Value = iscrizione.ID;

                    try
                    {
                        oleDbCommand.ExecuteNonQuery();
                    }
                    catch (OleDbException)
                    {
                        // On any failed row, the method reports failure, removes the rows already
                        // written under gruppo.ID and stops.
                        ret = false;
                        Delete(gruppo);
                        break;
                    }
                }
            }
            finally
            {
                conn.Close();
            }

            return ret;
        }

        /// <summary>
        /// Metodo per l'eliminazione di un Gruppo dal database
        /// </summary>
        /// <param name="item">Gruppo</param>
        /// <returns></returns>
        public static bool Delete(Gruppo item)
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

            // One statement removes all of the group's rows; the affected-row count is not read,
            // so a group with no rows still returns true.
            string deleteSql =
                "DELETE FROM [Gruppi] WHERE ID_Gruppo = ?";

            OleDbCommand oleDbCommand = new OleDbCommand(deleteSql, conn);

            oleDbCommand.Parameters.Add("ID_Gruppo", OleDbType.Char).Value = item.ID;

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
        /// Metodo per ottenere la lista di Gruppi
        /// </summary>
        /// <returns></returns>
        public static List<Gruppo> GetGruppi()
        {
            if (Statics.Settings == null)
                throw new Exception("No config");
            else if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == String.Empty)
                throw new Exception("No config");

            FillCache();

            string connString = Statics.Settings.ConnectionString;
            // Keyed by group ID, so rows of one group are merged into a single Gruppo, with
            // entries in the order the reader returns them.
            Dictionary<string, Gruppo> _Gruppi = new Dictionary<string, Gruppo>();
            OleDbConnection conn = new OleDbConnection(connString);
            try
            {
                OleDbCommand cmd = new OleDbCommand("Select DISTINCT [ID_Gruppo], [ID_Iscrizione] from Gruppi", conn);
                conn.Open();
                OleDbDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    string gruppoID = reader.GetString(0);
                    string iscrizioneID = reader.GetString(1);

                    // Each entry is resolved from the cache when present, so building all groups
                    // costs the cached load plus one extra query per entry not in the cache.
                    Iscrizione iscrizione = GetIscrizione(iscrizioneID);

                    if (!_Gruppi.ContainsKey(gruppoID))
                    {
                        Gruppo _gruppo = new Gruppo();
                        _gruppo.ID = gruppoID;
                        _gruppo.Iscrizioni = new List<Iscrizione>();
                        _gruppo.Iscrizioni.Add(iscrizione);
                        _Gruppi.Add(gruppoID, _gruppo);
                    }
                    else
                    {
                        Gruppo _gruppo = null;
                        // The key was just found by ContainsKey, so TryGetValue succeeds here and
                        // _gruppo is not null.
                        _Gruppi.TryGetValue(gruppoID, out _gruppo);
                        _gruppo.ID = gruppoID;
                        _gruppo.Iscrizioni.Add(iscrizione);
                    }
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

            // The dictionary values are copied into a list; an empty Gruppi table gives an empty
            // list.
            List<Gruppo> _GruppiList = new List<Gruppo>();

            foreach (Gruppo gruppo in _Gruppi.Values)
            {
                _GruppiList.Add(gruppo);
            }

            return _GruppiList;
        }

        /// <summary>
        /// Metodo per ottenere un Gruppo dalla stringa dell'ID
        /// </summary>
        /// <param name="ID_Gruppo">ID del Gruppo</param>
        /// <returns></returns>
        public static Gruppo GetGruppo(string ID_Gruppo)
        {
            if (Statics.Settings == null)
                throw new Exception("No config");
            else if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == String.Empty)
                throw new Exception("No config");

            FillCache();

            string connString = Statics.Settings.ConnectionString;
            OleDbConnection conn = new OleDbConnection(connString);
            // With no matching row the Gruppo keeps its empty list and an ID that is never
            // assigned, which Insert detects through Count.
            Gruppo _gruppo = new Gruppo();
            _gruppo.Iscrizioni = new List<Iscrizione>();
            try
            {
                OleDbCommand cmd = new OleDbCommand("Select DISTINCT [ID_Gruppo], [ID_Iscrizione] from Gruppi WHERE ID_Gruppo = ?", conn);
                cmd.Parameters.AddWithValue("ID_Gruppo", ID_Gruppo);
                conn.Open();
                OleDbDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    _gruppo.ID = reader.GetString(0);
                    _gruppo.Iscrizioni.Add(GetIscrizione(reader.GetString(1)));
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

            return _gruppo;
        }

        public static string GetGroupID()
        {
            if (Statics.Settings == null)
                throw new Exception("No config");
            else if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == String.Empty)
                throw new Exception("No config");

            string connString = Statics.Settings.ConnectionString;
            string ID_Gruppo = "";
            OleDbConnection conn = new OleDbConnection(connString);
            try
            {
                conn.Open();
                // Tries G1, G2, G3 and so on on one open connection, stopping at the first ID with
                // no row. Example: with G1, G2 and G4 stored, G1 and G2 return a row, G3 returns
                // none, so G3 is returned and the gap is reused before G5.
                for (int i = 1; i < Int32.MaxValue; i++)
                {
                    ID_Gruppo = "G" + i;
                    OleDbCommand cmd = new OleDbCommand("Select DISTINCT [ID_Gruppo] from Gruppi WHERE ID_Gruppo = ?", conn);
                    cmd.Parameters.AddWithValue("ID_Gruppo", ID_Gruppo);
                    OleDbDataReader reader = cmd.ExecuteReader();
                    bool exists = false;
                    while (reader.Read())
                    {
                        // A found row only confirms the candidate is taken; the loop then moves on
                        // to the next number.
                        ID_Gruppo = reader.GetString(0);
                        exists = true;
                    }
                    reader.Close();
                    if (!exists)
                        break;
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

            return ID_Gruppo;
        }

        public static List<Iscrizione> InGruppoCon(Iscrizione iscrizione)
        {
            if (Statics.Settings == null)
                throw new Exception("No config");
            else if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == String.Empty)
                throw new Exception("No config");


            List<Iscrizione> _ret = new List<Iscrizione>();

            // Only entries whose Raggruppamento has the ID "Gruppi" can belong to a group; any
            // other gets an empty list without touching the database or the cache.
            if (iscrizione.Raggruppamento.ID != "Gruppi")
                return _ret;

            FillCache();

            string connString = Statics.Settings.ConnectionString;
            OleDbConnection conn = new OleDbConnection(connString);
            string ID_Gruppo = "";
            try
            {
                // If the entry appears under several groups, the last row read decides which group
                // is used.
                OleDbCommand cmd = new OleDbCommand("Select DISTINCT [ID_Gruppo], [ID_Iscrizione] from Gruppi WHERE ID_Iscrizione = ?", conn);
                cmd.Parameters.AddWithValue("ID_Iscrizione", iscrizione.ID);
                // This connection stays open for the second query below and is closed either on
                // the early return or in the later finally block.
                conn.Open();
                OleDbDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    string _GruppoId = reader.GetString(0);
                    ID_Gruppo = _GruppoId;
                }
                reader.Close();
            }
            catch (Exception e)
            {
                throw e;
            }

            // An entry with no row in Gruppi belongs to no group, so the result is empty.
            if (ID_Gruppo == "")
            {
                conn.Close();
                return _ret;
            }

            try
            {
                OleDbCommand cmd = new OleDbCommand("Select DISTINCT [ID_Gruppo], [ID_Iscrizione] from Gruppi WHERE ID_Gruppo = ?", conn);
                cmd.Parameters.AddWithValue("ID_Gruppo", ID_Gruppo);
                OleDbDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    string _ID_Gruppo = reader.GetString(0);
                    string _ID_Iscrizione = reader.GetString(1);

                    Iscrizione _iscrizione = GetIscrizione(_ID_Iscrizione);

                    // The entry passed in is skipped by ID comparison. Example: for group G3
                    // holding entries A, B and C, asking with B returns A and C.
                    if (_iscrizione.ID != iscrizione.ID)
                    {
                        _ret.Add(_iscrizione);
                    }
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

            return _ret;
        }

        /// <summary>
        /// Linear search of the cached entries by ID, then the database when the ID is not found.
        /// </summary>
        private static Iscrizione GetIscrizione(string ID)
        {
            FillCache();

            // If FillCache left the cache null, the search goes straight to the database.
            if (_Iscrizioni != null)
            {
                foreach (Iscrizione iscrizione in _Iscrizioni)
                {
                    // Returns the first cached entry whose ID is equal as a string.
                    if (iscrizione.ID == ID)
                        return iscrizione;
                }
            }

            // An entry added after the cache was loaded is read from the database.
            return IscrizioniHandler.GetIscrizione(ID);
        }
    }
}
