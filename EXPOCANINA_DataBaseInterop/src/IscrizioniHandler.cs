/*
 * Reads and writes rows of the Iscrizioni table through OleDb, turning each row into an Iscrizione
 * and each Iscrizione back into command parameters. Every public method first checks that
 * Statics.Settings and its ConnectionString are present, then opens its own connection and closes
 * it in a finally block, so no connection is shared between calls. The read methods call FillCache
 * before mapping rows, which loads the Categorie, Giudizi and Posizioni lookup lists once into
 * static fields; the ID columns are then resolved against those lists in memory. ResetCache
 * empties the lists so that the next read reloads them, and the write methods report an
 * OleDbException as false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using EXPOCANINA_DataStructures;
using System.Data.OleDb;

namespace EXPOCANINA_DataBaseInterop
{
    /// <summary>
    /// The only state kept between calls is the three lookup lists below; everything else is read
    /// from Statics.Settings on each call, so the settings must be loaded before any method here is
    /// used.
    /// </summary>
    public static class IscrizioniHandler
    {
        #region Data
        /// <summary>
        /// Category lookup list filled by FillCache; null means not loaded yet, and while it is
        /// null GetCategoria resolves every ID to null.
        /// </summary>
        static List<Categoria> _Categorie = null;
        /// <summary>
        /// Judgement lookup list filled by FillCache; null means not loaded yet, and while it is
        /// null GetGiudizio resolves every ID to null.
        /// </summary>
        static List<Giudizio> _Giudizi = null;
        /// <summary>
        /// Position lookup list filled by FillCache; null means not loaded yet, and while it is
        /// null GetPosizione resolves every ID to null.
        /// </summary>
        static List<Posizione> _Posizioni = null;
        #endregion

        #region Private methods
        /// <summary>
        /// Ricarica le liste
        /// </summary>
        static void FillCache()
        {
            // Each list is loaded only while its field is null, so after the first read call these
            // three tables are not queried again until ResetCache sets the fields back to null.
            if (_Categorie == null)
            {
                // PairQueryHandler receives the table name, the key column and the name column,
                // and builds the typed list from them.
                _Categorie = PairQueryHandler.GetCategoriaValues(
                    "Categorie",
                    "ID_Categoria",
                    "Nome");
            }

            if (_Giudizi == null)
            {
                _Giudizi = PairQueryHandler.GetGiudizioValues(
                    "Giudizi",
                    "ID_Giudizio",
                    "Nome");
            }

            // Posizioni takes its display text from NomePosizione, while the other two tables use
            // a column called Nome.
            if (_Posizioni == null)
            {
                _Posizioni = PairQueryHandler.GetPosizioneValues(
                    "Posizioni",
                    "ID_Posizione",
                    "NomePosizione");
            }
        }

        /// <summary>
        /// Cerca nella lista di Categoria un elemento con l'ID dato
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        private static Categoria GetCategoria(string ID)
        {
            // Linear scan using string equality, which is ordinal and case-sensitive; the first
            // match wins, so a duplicate ID in the list hides later entries. Null is returned both
            // when the cache is not loaded and when no entry matches, and the read methods store
            // that null in the Iscrizione without checking it.
            if (_Categorie != null)
            {
                foreach (Categoria item in _Categorie)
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
        /// Cerca nella lista di Posizioni un elemento con l'ID dato
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        private static Posizione GetPosizione(string ID)
        {
            // Same search as GetCategoria, over the Posizioni cache: first match by exact ID, null
            // when the list is unloaded or has no such entry.
            if (_Posizioni != null)
            {
                foreach (Posizione item in _Posizioni)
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
        /// Cerca nella lista di Giudizi un elemento con l'ID dato
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        private static Giudizio GetGiudizio(string ID)
        {
            // Same search as GetCategoria, over the Giudizi cache: first match by exact ID, null
            // when the list is unloaded or has no such entry.
            if (_Giudizi != null)
            {
                foreach (Giudizio item in _Giudizi)
                {
                    if (item.ID == ID)
                    {
                        return item;
                    }
                }
            }

            return null;
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Metodo per ricaricare la cache
        /// </summary>
        public static void ResetCache()
        {
            // Only the three lookup caches are dropped and nothing is reloaded here; the next read
            // method that calls FillCache queries all three tables again. Call this after those
            // tables change so that new or renamed entries are picked up.
            _Categorie = null;
            _Giudizi = null;
            _Posizioni = null;
        }

        /// <summary>
        /// Restituisce il prossimo progressivo libero
        /// </summary>
        /// <returns></returns>
        public static string GetNextProgressivo()
        {
            // Same configuration check as in every public method: a missing settings object or a
            // null or empty connection string throws before any connection is created.
            if (Statics.Settings == null)
            {
                throw new Exception("No config");
            }

            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
            {
                throw new Exception("No config");
            }

            string connectionString = Statics.Settings.ConnectionString;

            // Holds the number currently being probed and becomes the return value when the loop
            // breaks.
            string progressivo = "";

            OleDbConnection connection = new OleDbConnection(connectionString);

            try
            {
                connection.Open();

                // Probes 1, 2, 3 and so on with one query per number, stopping at the first number
                // that has no matching row. Example: if Progressivo holds 1, 2 and 4, the probes
                // for 1 and 2 find rows, the probe for 3 finds none, and "3" is returned even
                // though 4 is taken, so gaps are filled before higher numbers are used. With n
                // consecutive numbers taken this costs n + 1 queries.
                for (int i = 1; i < int.MaxValue; i++)
                {

                // The counter is sent as its decimal text, so a stored value only counts as taken
                // if it equals that text.
                progressivo = i.ToString();

                    // A new command is built for every probe but all of them run on the single
                    // connection opened above.
                    OleDbCommand selectCommand =
                        new OleDbCommand("Select DISTINCT " +
                        "[Progressivo] from Iscrizioni WHERE Progressivo = ?",
                        connection);

                    selectCommand.Parameters.AddWithValue("Progressivo", progressivo);


                    OleDbDataReader reader = selectCommand.ExecuteReader();

                    bool found = false;

                    while (reader.Read())
                    {
                        // When a row matches, progressivo briefly holds the stored value, but the
                        // next iteration overwrites it with the next counter value, so only the
                        // unmatched number survives the break.
                        progressivo = reader.GetString(0);
                        found = true;
                    }
                    // An OleDb connection allows one open reader at a time, so the reader has to
                    // be closed before the next probe executes its own.
                    reader.Close();

                    if (!found)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Every error is passed on to the caller; this method has no failure value of its
                // own.
                throw ex;
            }

            finally
            {
                // Runs after the break and after a thrown error alike, so the connection is
                // released in both cases.
                connection.Close();
            }

            return progressivo;
        }

        /// <summary>
        /// Metodo per inserire un dato nella tabella Iscrizioni
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static bool Insert(Iscrizione item)
        {
            if (Statics.Settings == null)
            {
                throw new Exception("No config");
            }

            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
            {
                throw new Exception("No config");
            }

            // A null item or a null item ID throws; only errors raised by the database produce a
            // false return.
            if (item == null)
            {
                throw new Exception("No item");
            }

            if (item.ID == null)
            {
                throw new Exception("No item id");
            }

            bool returnValue = true;

            string connectionString = Statics.Settings.ConnectionString;

            OleDbConnection connection = new OleDbConnection(connectionString);

            // The fifteen ? placeholders are positional: OleDb ignores parameter names and binds
            // values in the order the parameters are added, so the Add calls below must follow
            // this column list exactly.
            string insert =
                "INSERT INTO [Iscrizioni] (" +
                "[ID_Iscrizione], [ID_Cane], [ID_Raggruppamento], [ID_Categoria], [Note], [ID_Giudizio], [ID_Posizione], " +
                "[RINGONORE], [CACIB], [CACIBRIS], [CAC], [CACRIS], [BOB], [Giudizio], [Progressivo] " +
                ") " +
                "VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

            OleDbCommand insertCommand = new OleDbCommand(insert, connection);

            // Every value is sent as OleDbType.Char. The nested Cane, Raggruppamento, Categoria,
            // Giudizio and Posizione references are dereferenced while building the parameters, so
            // if any of them is null a NullReferenceException is thrown before the connection
            // opens.
            insertCommand.Parameters.Add("ID_Iscrizione", OleDbType.Char).Value = item.ID;
            insertCommand.Parameters.Add("ID_Cane", OleDbType.Char).Value = item.Cane.ID;
            insertCommand.Parameters.Add("ID_Raggruppamento", OleDbType.Char).Value = item.Raggruppamento.ID;
            insertCommand.Parameters.Add("ID_Categoria", OleDbType.Char).Value = item.Categoria.ID;
            insertCommand.Parameters.Add("Note", OleDbType.Char).Value = item.Note;
            insertCommand.Parameters.Add("ID_Giudizio", OleDbType.Char).Value = item.Giudizio.ID;
            insertCommand.Parameters.Add("ID_Posizione", OleDbType.Char).Value = item.Posizione.ID;

            insertCommand.Parameters.Add("RINGONORE", OleDbType.Char).Value = item.RingOnore;
            insertCommand.Parameters.Add("CACIB", OleDbType.Char).Value = item.CACIB;
            insertCommand.Parameters.Add("CACIBRIS", OleDbType.Char).Value = item.CACIBRIS;
            insertCommand.Parameters.Add("CAC", OleDbType.Char).Value = item.CAC;
            insertCommand.Parameters.Add("CACRIS", OleDbType.Char).Value = item.CACRIS;
            insertCommand.Parameters.Add("BOB", OleDbType.Char).Value = item.BOB;
            insertCommand.Parameters.Add("Giudizio", OleDbType.Char).Value = item.GiudizioStr;
            insertCommand.Parameters.Add("Progressivo", OleDbType.Char).Value = item.Progressivo;

            // Opening happens before the try, so a connection failure throws to the caller instead
            // of returning false.
            connection.Open();
            try
            {
                // Any rejection by the provider surfaces as OleDbException and becomes false;
                // exceptions of other types still propagate, and the finally block closes the
                // connection either way.
                insertCommand.ExecuteNonQuery();
            }
            catch (OleDbException)
            {
                returnValue = false;
            }

            finally
            {
                connection.Close();
            }

            return returnValue;
        }

        /// <summary>
        /// Metodo per modificare un dato nella tabella Iscrizioni
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static bool Modify(Iscrizione item)
        {
            if (Statics.Settings == null)
            {
                throw new Exception("No config");
            }

            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
            {
                throw new Exception("No config");
            }

            if (item == null)
            {
                throw new Exception("No item");
            }

            try
            {
                // CheckIscrizioniExists returns an empty string when no row has this ID, so
                // updating a missing record returns false without running the UPDATE. Any
                // exception raised by the check, including a configuration or connection error
                // inside it, is also turned into false.
                if (CheckIscrizioniExists(item.ID) == "")
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

            bool returnValue = true;

            string connectionString = Statics.Settings.ConnectionString;

            OleDbConnection connection = new OleDbConnection(connectionString);

            // The key placeholder in the WHERE clause comes last, so ID_Iscrizione must be the
            // last parameter added; ID_Iscrizione itself is not among the updated columns.
            string modify =
                "UPDATE [Iscrizioni] SET " +
                "[ID_Cane] = ? ," +
                "[ID_Raggruppamento] = ?," +
                "[ID_Categoria] = ?," +
                "[Note] = ?," +
                "[ID_Giudizio] = ?," +
                "[ID_Posizione] = ?," +
                "[RINGONORE] = ?, " +
                "[CACIB] = ?, " +
                "[CACIBRIS] = ?, " +
                "[CAC] = ?, " +
                "[CACRIS] = ?, " +
                "[BOB] = ?, " +
                "[Giudizio] = ?, " +
                "[Progressivo] = ? " +
                "WHERE [ID_Iscrizione] = ? ";

            OleDbCommand modifyCommand = new OleDbCommand(modify, connection);

            // Positional binding again: these fourteen SET values and then the key must be added
            // in the same order as the placeholders in the statement above.
            modifyCommand.Parameters.Add("ID_Cane", OleDbType.Char).Value = item.Cane.ID;
            modifyCommand.Parameters.Add("ID_Raggruppamento", OleDbType.Char).Value = item.Raggruppamento.ID;
            modifyCommand.Parameters.Add("ID_Categoria", OleDbType.Char).Value = item.Categoria.ID;
            modifyCommand.Parameters.Add("Note", OleDbType.Char).Value = item.Note;
            modifyCommand.Parameters.Add("ID_Giudizio", OleDbType.Char).Value = item.Giudizio.ID;
            modifyCommand.Parameters.Add("ID_Posizione", OleDbType.Char).Value = item.Posizione.ID;

            modifyCommand.Parameters.Add("RINGONORE", OleDbType.Char).Value = item.RingOnore;
            modifyCommand.Parameters.Add("CACIB", OleDbType.Char).Value = item.CACIB;
            modifyCommand.Parameters.Add("CACIBRIS", OleDbType.Char).Value = item.CACIBRIS;
            modifyCommand.Parameters.Add("CAC", OleDbType.Char).Value = item.CAC;
            modifyCommand.Parameters.Add("CACRIS", OleDbType.Char).Value = item.CACRIS;
            modifyCommand.Parameters.Add("BOB", OleDbType.Char).Value = item.BOB;
            modifyCommand.Parameters.Add("Giudizio", OleDbType.Char).Value = item.GiudizioStr;
            modifyCommand.Parameters.Add("Progressivo", OleDbType.Char).Value = item.Progressivo;
            modifyCommand.Parameters.Add("ID_Iscrizione", OleDbType.Char).Value = item.ID;

            // The connection is opened outside the try, so a connection failure throws rather than
            // returning false.
            connection.Open();
            try
            {
                // The affected-row count is not examined; true means only that no OleDbException
                // was raised.
                modifyCommand.ExecuteNonQuery();
            }
            catch (OleDbException)
            {
                returnValue = false;
            }
            finally
            {
                connection.Close();
            }

            return returnValue;
        }

        /// <summary>
        /// Metodo per rimuovere un dato dalla tabella Iscrizioni
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static bool Delete(Iscrizione item)
        {
            if (Statics.Settings == null)
            {
                throw new Exception("No config");
            }

            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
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

            bool returnValue = true;

            string connectionString = Statics.Settings.ConnectionString;

            OleDbConnection connection = new OleDbConnection(connectionString);

            // The connection is opened before the command is built and outside the try, so a
            // failure to connect throws to the caller.
            connection.Open();

            string delete =
                "DELETE FROM [Iscrizioni] " +
                "WHERE ID_Iscrizione = ?";

            OleDbCommand deleteCommand = new OleDbCommand(delete, connection);

            // The single placeholder in the WHERE clause takes the registration ID.
            deleteCommand.Parameters.Add("ID_Iscrizione", OleDbType.Char).Value = item.ID;

            try
            {
                // True is returned even when no row has this ID, because the count returned by
                // ExecuteNonQuery is discarded.
                deleteCommand.ExecuteNonQuery();
            }
            catch (OleDbException)
            {
                returnValue = false;
            }
            finally
            {
                connection.Close();
            }

            return returnValue;
        }

        /// <summary>
        /// Metodo per rimuovere tutti i dati dalla tabella Iscrizioni
        /// </summary>
        /// <returns></returns>
        public static bool DeleteAll()
        {
            if (Statics.Settings == null)
            {
                throw new Exception("No config");
            }

            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
            {
                throw new Exception("No config");
            }

            bool returnValue = true;

            string connectionString = Statics.Settings.ConnectionString;

            OleDbConnection connection = new OleDbConnection(connectionString);

            connection.Open();

            // No WHERE clause, so every row of Iscrizioni is removed in one statement. The lookup
            // caches are left as they are because they hold other tables.
            string delete =
                "DELETE FROM [Iscrizioni]";

            OleDbCommand deleteCommand = new OleDbCommand(delete, connection);

            try
            {
                // A provider error becomes false, while a failed Open above throws because it sits
                // outside the try.
                deleteCommand.ExecuteNonQuery();
            }
            catch (OleDbException)
            {
                returnValue = false;
            }
            finally
            {
                connection.Close();
            }

            return returnValue;
        }

        /// <summary>
        /// Metodo per ottenere un Iscrzione dato il suo ID
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static Iscrizione GetIscrizione(string ID)
        {
            if (Statics.Settings == null)
            {
                throw new Exception("No config");
            }

            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
            {
                throw new Exception("No config");
            }

            // A null ID throws before FillCache or any query runs.
            if (ID == null)
            {
                throw new Exception("No ID");
            }

            // The lookup lists must be loaded before rows are mapped; otherwise GetCategoria,
            // GetGiudizio and GetPosizione would resolve every ID to null.
            FillCache();

            string connectionString = Statics.Settings.ConnectionString;

            // Created before the query, so when no row matches the caller receives an Iscrizione
            // with unset fields rather than null.
            Iscrizione item = new Iscrizione();

            OleDbConnection connection = new OleDbConnection(connectionString);

            try
            {
                // Progressivo is ninth in this SELECT (index 8), unlike its last position in the
                // INSERT, so the GetString indices below follow this list and not the insert
                // order.
                OleDbCommand selectCommand =
                    new OleDbCommand("Select DISTINCT " +
                    "[ID_Iscrizione], [ID_Cane], [ID_Raggruppamento], [ID_Categoria], [Note], [ID_Giudizio], [ID_Posizione], " +
                    "[RINGONORE], [Progressivo], [CACIB], [CACIBRIS], [CAC], [CACRIS], [BOB], [Giudizio] from Iscrizioni " +
                    "WHERE ID_Iscrizione = ?",
                    connection);

                selectCommand.Parameters.AddWithValue("ID_Iscrizione", ID);
                
                connection.Open();

                OleDbDataReader reader = selectCommand.ExecuteReader();

                // If several rows match, each one overwrites the same item and the last row read
                // wins.
                while (reader.Read())
                {
                    // GetString throws on a DBNull column, so a row with any null field makes the
                    // whole call fail and the exception is rethrown. Cane and Raggruppamento are
                    // resolved by calls into CaniHandler and PairQueryHandler for each row, while
                    // Categoria, Giudizio and Posizione come from the cached lists.
                    item.ID = reader.GetString(0);
                    item.Cane = CaniHandler.GetCaneByID(reader.GetString(1));
                    item.Raggruppamento = PairQueryHandler.GetRaggruppamento(reader.GetString(2));
                    item.Categoria = GetCategoria(reader.GetString(3));
                    item.Note = reader.GetString(4);
                    item.Giudizio = GetGiudizio(reader.GetString(5));
                    item.Posizione = GetPosizione(reader.GetString(6));
                    item.RingOnore = reader.GetString(7);
                    item.Progressivo = reader.GetString(8);
                    item.CACIB = reader.GetString(9);
                    item.CACIBRIS = reader.GetString(10);
                    item.CAC = reader.GetString(11);
                    item.CACRIS = reader.GetString(12);
                    item.BOB = reader.GetString(13);
                    item.GiudizioStr = reader.GetString(14);
                    
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                // Every error, including a DBNull read, is passed on unchanged after the finally
                // block closes the connection.
                throw ex;
            }

            finally
            {
                connection.Close();
            }

            return item;
        }

        /// <summary>
        /// Metodo per ottenere l'ID di un Iscrzione dato il suo Cane e raggruppamento
        /// </summary>
        /// <param name="ID_Proprietario"></param>
        /// <param name="ID_Cane"></param>
        /// <param name="ID_Raggruppamento"></param>
        /// <returns></returns>
        public static string GetIscrizione(string ID_Proprietario, string ID_Cane, string ID_Raggruppamento)
        {
            if (Statics.Settings == null)
            {
                throw new Exception("No config");
            }

            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
            {
                throw new Exception("No config");
            }

            // The lookup caches are loaded here even though only the first column of the result is
            // read.
            FillCache();

            string connectionString = Statics.Settings.ConnectionString;

            string item = "";

            OleDbConnection connection = new OleDbConnection(connectionString);

            try
            {
                // The result rows are filtered on the dog ID and the raggruppamento ID, and only
                // their first column, the registration ID, is read below.
                OleDbCommand selectCommand =
                    new OleDbCommand("Select DISTINCT " +
                    "[ID_Iscrizione], [ID_Cane], [ID_Raggruppamento], [ID_Categoria], [Note], [ID_Giudizio], [ID_Posizione], " +
                    "[RINGONORE], [Progressivo], [CACIB], [CACIBRIS], [CAC], [CACRIS], [BOB], [Giudizio] from Iscrizioni " +
                    "WHERE ID_Cane = ? AND ID_Raggruppamento = ?",
                    connection);

                // The two values are bound in the order of the two placeholders, dog first, then
                // raggruppamento.
                selectCommand.Parameters.AddWithValue("ID_Cane", ID_Cane);
                selectCommand.Parameters.AddWithValue("ID_Raggruppamento", ID_Raggruppamento);

                connection.Open();

                OleDbDataReader reader = selectCommand.ExecuteReader();

                // Returns the ID of the last matching row, or the empty string when none matches.
                while (reader.Read())
                {
                    item = reader.GetString(0);

                }
                reader.Close();
            }
            catch (Exception)
            {
            }

            finally
            {
                // The empty catch above swallows every error, so an empty result can mean either
                // no match or a failed query; the connection is still closed here.
                connection.Close();
            }

            return item;
        }

        /// <summary>
        /// Metodo per ottenere una lista di Iscrizioni
        /// </summary>
        /// <returns></returns>
        public static List<Iscrizione> GetIscrizioni()
        {
            if (Statics.Settings == null)
            {
                throw new Exception("No config");
            }

            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
            {
                throw new Exception("No config");
            }

            // Loads the lookup caches before the unfiltered SELECT, which returns all rows in
            // whatever order the provider yields them.
            FillCache();

            string connectionString = Statics.Settings.ConnectionString;

            List<Iscrizione> returnValue = new List<Iscrizione>();

            OleDbConnection connection = new OleDbConnection(connectionString);

            try
            {
                OleDbCommand selectCommand =
                    new OleDbCommand("Select DISTINCT " +
                    "[ID_Iscrizione], [ID_Cane], [ID_Raggruppamento], [ID_Categoria], [Note], [ID_Giudizio], [ID_Posizione], " +
                    "[RINGONORE], [Progressivo], [CACIB], [CACIBRIS], [CAC], [CACRIS], [BOB], [Giudizio] " +
                    "from Iscrizioni",
                    connection);

                connection.Open();

                OleDbDataReader reader = selectCommand.ExecuteReader();

                // One new Iscrizione per row, mapped with the same column indices as in the
                // single-ID lookup; a DBNull in any column aborts the whole list.
                while (reader.Read())
                {
                    Iscrizione item = new Iscrizione();
                    item.ID = reader.GetString(0);
                    item.Cane = CaniHandler.GetCaneByID(reader.GetString(1));
                    item.Raggruppamento = PairQueryHandler.GetRaggruppamento(reader.GetString(2));
                    item.Categoria = GetCategoria(reader.GetString(3));
                    item.Note = reader.GetString(4);
                    item.Giudizio = GetGiudizio(reader.GetString(5));
                    item.Posizione = GetPosizione(reader.GetString(6));
                    item.RingOnore = reader.GetString(7);
                    item.Progressivo = reader.GetString(8);
                    item.CACIB = reader.GetString(9);
                    item.CACIBRIS = reader.GetString(10);
                    item.CAC = reader.GetString(11);
                    item.CACRIS = reader.GetString(12);
                    item.BOB = reader.GetString(13);
                    item.GiudizioStr = reader.GetString(14);

                    returnValue.Add(item);
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                // The partly filled list is discarded when an error is rethrown; callers get
                // either the full list or an exception.
                throw ex;
            }

            finally
            {
                connection.Close();
            }

            return returnValue;
        }

        /// <summary>
        /// Metodo per ottenere una lista di Iscrizioni
        /// </summary>
        /// <returns></returns>
        public static List<Iscrizione> GetIscrizioniGruppi()
        {
            if (Statics.Settings == null)
            {
                throw new Exception("No config");
            }

            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
            {
                throw new Exception("No config");
            }

            FillCache();

            string connectionString = Statics.Settings.ConnectionString;

            List<Iscrizione> returnValue = new List<Iscrizione>();

            OleDbConnection connection = new OleDbConnection(connectionString);

            try
            {
                OleDbCommand selectCommand =
                    new OleDbCommand("Select DISTINCT " +
                    "[ID_Iscrizione], [ID_Cane], [ID_Raggruppamento], [ID_Categoria], [Note], [ID_Giudizio], [ID_Posizione], " +
                    "[RINGONORE], [Progressivo], [CACIB], [CACIBRIS], [CAC], [CACRIS], [BOB], [Giudizio] " +
                    "from Iscrizioni WHERE ID_Raggruppamento = ? ORDER BY Progressivo",
                    connection);

                // The fixed text Gruppi is compared with ID_Raggruppamento, so only rows whose
                // raggruppamento ID is exactly that string are returned, sorted by Progressivo.
                selectCommand.Parameters.AddWithValue("ID_Raggruppamento", "Gruppi");

                connection.Open();

                OleDbDataReader reader = selectCommand.ExecuteReader();

                while (reader.Read())
                {
                    Iscrizione item = new Iscrizione();
                    item.ID = reader.GetString(0);
                    item.Cane = CaniHandler.GetCaneByID(reader.GetString(1));
                    item.Raggruppamento = PairQueryHandler.GetRaggruppamento(reader.GetString(2));
                    item.Categoria = GetCategoria(reader.GetString(3));
                    item.Note = reader.GetString(4);
                    item.Giudizio = GetGiudizio(reader.GetString(5));
                    item.Posizione = GetPosizione(reader.GetString(6));
                    item.RingOnore = reader.GetString(7);
                    item.Progressivo = reader.GetString(8);
                    item.CACIB = reader.GetString(9);
                    item.CACIBRIS = reader.GetString(10);
                    item.CAC = reader.GetString(11);
                    item.CACRIS = reader.GetString(12);
                    item.BOB = reader.GetString(13);
                    item.GiudizioStr = reader.GetString(14);

                    returnValue.Add(item);
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                // Errors are rethrown after the finally block closes the connection, so no partial
                // list is returned.
                throw ex;
            }

            finally
            {
                connection.Close();
            }

            return returnValue;
        }
        /// <summary>
        /// Metodo per ottenere una lista di Iscrizioni
        /// </summary>
        /// <returns></returns>
        public static List<Iscrizione> GetIscrizioniCoppie()
        {
            if (Statics.Settings == null)
            {
                throw new Exception("No config");
            }

            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
            {
                throw new Exception("No config");
            }

            FillCache();

            string connectionString = Statics.Settings.ConnectionString;

            List<Iscrizione> returnValue = new List<Iscrizione>();

            OleDbConnection connection = new OleDbConnection(connectionString);

            try
            {
                OleDbCommand selectCommand =
                    new OleDbCommand("Select DISTINCT " +
                    "[ID_Iscrizione], [ID_Cane], [ID_Raggruppamento], [ID_Categoria], [Note], [ID_Giudizio], [ID_Posizione], " +
                    "[RINGONORE], [Progressivo], [CACIB], [CACIBRIS], [CAC], [CACRIS], [BOB], [Giudizio] " +
                    "from Iscrizioni WHERE ID_Raggruppamento = ? ORDER BY Progressivo",
                    connection);

                // The fixed text Coppie is compared with ID_Raggruppamento, so only rows whose
                // raggruppamento ID is exactly that string are returned, sorted by Progressivo.
                selectCommand.Parameters.AddWithValue("ID_Raggruppamento", "Coppie");

                connection.Open();

                OleDbDataReader reader = selectCommand.ExecuteReader();

                while (reader.Read())
                {
                    Iscrizione item = new Iscrizione();
                    item.ID = reader.GetString(0);
                    item.Cane = CaniHandler.GetCaneByID(reader.GetString(1));
                    item.Raggruppamento = PairQueryHandler.GetRaggruppamento(reader.GetString(2));
                    item.Categoria = GetCategoria(reader.GetString(3));
                    item.Note = reader.GetString(4);
                    item.Giudizio = GetGiudizio(reader.GetString(5));
                    item.Posizione = GetPosizione(reader.GetString(6));
                    item.RingOnore = reader.GetString(7);
                    item.Progressivo = reader.GetString(8);
                    item.CACIB = reader.GetString(9);
                    item.CACIBRIS = reader.GetString(10);
                    item.CAC = reader.GetString(11);
                    item.CACRIS = reader.GetString(12);
                    item.BOB = reader.GetString(13);
                    item.GiudizioStr = reader.GetString(14);

                    returnValue.Add(item);
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                // Errors are rethrown after the finally block closes the connection, so no partial
                // list is returned.
                throw ex;
            }

            finally
            {
                connection.Close();
            }

            return returnValue;
        }
        /// <summary>
        /// Metodo per ottenere una lista di Iscrizioni dato l'id del Cane
        /// </summary>
        /// <param name="id_cane"></param>
        /// <returns></returns>
        public static List<Iscrizione> GetIscrizioni(string id_cane)
        {
            if (Statics.Settings == null)
            {
                throw new Exception("No config");
            }

            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
            {
                throw new Exception("No config");
            }

            FillCache();

            string connectionString = Statics.Settings.ConnectionString;

            List<Iscrizione> returnValue = new List<Iscrizione>();

            OleDbConnection connection = new OleDbConnection(connectionString);

            try
            {
                // Filters on ID_Cane, returning every registration of one dog, which can span
                // several raggruppamenti; an unknown dog gives an empty list.
                OleDbCommand selectCommand =
                    new OleDbCommand("Select DISTINCT " +
                    "[ID_Iscrizione], [ID_Cane], [ID_Raggruppamento], [ID_Categoria], [Note], [ID_Giudizio], [ID_Posizione], " +
                    "[RINGONORE], [Progressivo], [CACIB], [CACIBRIS], [CAC], [CACRIS], [BOB], [Giudizio] " +
                    "from Iscrizioni WHERE ID_Cane = ?",
                    connection);

                selectCommand.Parameters.AddWithValue("ID_Iscrizione", id_cane);

                connection.Open();

                OleDbDataReader reader = selectCommand.ExecuteReader();

                // Each row is mapped the same way as in the other list methods, and a DBNull in
                // any column aborts the whole list.
                while (reader.Read())
                {
                    Iscrizione item = new Iscrizione();
                    item.ID = reader.GetString(0);
                    item.Cane = CaniHandler.GetCaneByID(reader.GetString(1));
                    item.Raggruppamento = PairQueryHandler.GetRaggruppamento(reader.GetString(2));
                    item.Categoria = GetCategoria(reader.GetString(3));
                    item.Note = reader.GetString(4);
                    item.Giudizio = GetGiudizio(reader.GetString(5));
                    item.Posizione = GetPosizione(reader.GetString(6));
                    item.RingOnore = reader.GetString(7);
                    item.Progressivo = reader.GetString(8);
                    item.CACIB = reader.GetString(9);
                    item.CACIBRIS = reader.GetString(10);
                    item.CAC = reader.GetString(11);
                    item.CACRIS = reader.GetString(12);
                    item.BOB = reader.GetString(13);
                    item.GiudizioStr = reader.GetString(14);

                    returnValue.Add(item);
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            finally
            {
                connection.Close();
            }

            return returnValue;
        }

        /// <summary>
        /// Metodo per verificare se un elemento è gia presente nel database
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string CheckIscrizioniExists(string id)
        {
            if (Statics.Settings == null)
            {
                throw new Exception("No config");
            }

            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
            {
                throw new Exception("No config");
            }

            string connectionString = Statics.Settings.ConnectionString;

            // The empty string is the not-found value; Modify compares the result with it to
            // decide whether the record exists.
            string returnValue = "";

            OleDbConnection connection = new OleDbConnection(connectionString);

            try
            {
                OleDbCommand selectCommand =
                    new OleDbCommand("Select DISTINCT " +
                    "[ID_Iscrizione] from Iscrizioni " +
                    "WHERE ID_Iscrizione = ?",
                    connection);

                selectCommand.Parameters.AddWithValue("ID_Iscrizione", id);

                connection.Open();

                OleDbDataReader reader = selectCommand.ExecuteReader();

                // When a row matches, its stored ID is returned; otherwise the value stays the
                // empty string.
                while (reader.Read())
                {
                    returnValue = reader.GetString(0);
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                // Unlike the three-argument GetIscrizione, errors here are rethrown, and Modify
                // turns them into a false result.
                throw ex;
            }

            finally
            {
                connection.Close();
            }

            return returnValue;
        }
        #endregion
    }
}
