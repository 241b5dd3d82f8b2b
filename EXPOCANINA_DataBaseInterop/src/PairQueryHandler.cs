/*
 * Reads lookup rows from an OLE DB database into lists of ID and name pairs or small domain
 * objects, opening one connection per call with the connection string in Statics.Settings. Each
 * list method checks the caller's table and column names with IsSafeName, builds a SELECT DISTINCT
 * of two or three columns, and copies each row through reader.GetString. The single-item methods
 * query a fixed table, binding the ID as a parameter. Missing configuration throws, but connection
 * and query failures are swallowed: list methods return what was read so far, and single-item
 * methods return null only when the connection cannot be opened. Razze lookups call
 * GetRaggruppamento for each row, so they open further connections.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Text;
using EXPOCANINA_DataStructures;

namespace EXPOCANINA_DataBaseInterop
{
    /// <summary>
    /// Holds no state: every method builds, opens and closes its own OleDbConnection, so the order
    /// of calls does not matter. The only method-to-method calls are GetRazzeValues and GetRazza
    /// calling GetRaggruppamento.
    /// </summary>
    public static class PairQueryHandler
    {
        /// <summary>
        /// Accepts only non-empty strings made entirely of letters, digits and underscores, as
        /// judged by char.IsLetterOrDigit, which also counts non-Latin Unicode letters. For
        /// example, "ID_Razza" passes, while "Nome Razza" (space) and "a]b" (bracket) fail. A
        /// rejected bracket cannot close the [ ] quoting around column names early, and the table
        /// name, which is not bracketed, gets the same restriction.
        /// </summary>
        private static bool IsSafeName(string name)
        {
            // string.IsNullOrEmpty is evaluated first and short-circuits, so a null name returns
            // false instead of throwing inside All.
            return !string.IsNullOrEmpty(name) && name.All(ch => char.IsLetterOrDigit(ch) || ch == '_');
        }

        /// <summary>
        /// Returns every distinct (first column, second column) pair of the named table as string
        /// pairs, in whatever order the provider yields them, since there is no ORDER BY. Both
        /// columns must hold strings: GetString on a number or DBNull throws, which ends the loop
        /// and leaves only the rows read before it.
        /// </summary>
        public static List<KeyValuePair<string, string>> GetValues(string tablename, string IDName, string LiteralName)
        {
            // Missing configuration is the only failure that leaves this method as an exception,
            // and it is checked before any connection object is built.
            if (Statics.Settings == null)
                throw new Exception("No config");
            // An empty connection string is treated like a null one, so both raise the same "No
            // config" exception.
            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
                throw new Exception("No config");
            string connstring = Statics.Settings.ConnectionString;
            // Each call owns this connection and closes it further down; nothing is shared between
            // calls.
            OleDbConnection conn = new OleDbConnection(connstring);
            // Set to false by a rejected name or by a query exception; once it is false the query
            // step is skipped.
            bool ok = true;
            List<KeyValuePair<string, string>> ret = new List<KeyValuePair<string, string>>();
            try
            {
                // If Open fails, the still-empty list is returned at once, so an unreachable
                // database yields the same result as an empty table.
                conn.Open();
            }
            catch (Exception e)
            {
                
                return ret;
            }

            // Names are checked only after the connection has been opened. An invalid name
            // therefore still opens and closes a connection, then returns an empty list without
            // running any query.
            if (!IsSafeName(tablename) || !IsSafeName(IDName) || !IsSafeName(LiteralName))
                ok = false;
            if (ok)
                try
                {
                    // With IDName "ID_Categoria", LiteralName "Nome" and tablename "Categorie",
                    // this builds: Select DISTINCT [ID_Categoria],[Nome] from Categorie. DISTINCT
                    // collapses only repeated pairs, so two rows with the same ID but different
                    // names are both kept.
                    var cmd = new OleDbCommand("Select DISTINCT [" + IDName + "],[" + LiteralName + "] from " + tablename, conn);
                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        // Column 0 becomes the pair's Key and column 1 its Value. Duplicate keys
                        // are allowed because the result is a list, not a dictionary.
                        KeyValuePair<string, string> kp = new KeyValuePair<string, string>(reader.GetString(0), reader.GetString(1));
                        ret.Add(kp);
                    }
                    reader.Close();
                }
                catch (Exception e)
                {
                    
                    // Any exception from the command, the reader or GetString lands here, and the
                    // pairs added before it stay in ret.
                    ok = false;
                }
            try
            {
                // Runs on every path after a successful Open, including after a query exception,
                // so the connection is released either way; an exception from Close is ignored.
                conn.Close();
            }
            catch (Exception e)
            {
                
            }
            // The caller receives ret whether ok is true or false: filled, partly filled or empty.
            if (!ok)
                return ret;
            return ret;
        }

        /// <summary>
        /// Same flow as GetValues, but each row fills a Sex object, with column 0 going to IDSex
        /// and column 1 to Nome. Here the caller picks the table and columns, unlike GetSex, which
        /// reads the fixed Sex table.
        /// </summary>
        public static List<Sex> GetSexValues(string tablename, string IDName, string LiteralName)
        {
            if (Statics.Settings == null)
                throw new Exception("No config");
            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
                throw new Exception("No config");
            string connstring = Statics.Settings.ConnectionString;
            OleDbConnection conn = new OleDbConnection(connstring);
            bool ok = true;
            List<Sex> ret = new List<Sex>();
            try
            {
                conn.Open();
            }
            catch (Exception e)
            {

                // Open failure gives an empty list here, not null.
                return ret;
            }

            if (!IsSafeName(tablename) || !IsSafeName(IDName) || !IsSafeName(LiteralName))
                ok = false;
            if (ok)
                try
                {
                    var cmd = new OleDbCommand("Select DISTINCT [" + IDName + "],[" + LiteralName + "] from " + tablename, conn);
                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        EXPOCANINA_DataStructures.Sex kp = new EXPOCANINA_DataStructures.Sex();
                        kp.IDSex = reader.GetString(0);
                        kp.Nome = reader.GetString(1);
                        ret.Add(kp);
                    }
                    reader.Close();
                }
                catch (Exception e)
                {

                    // A failing row leaves the Sex objects from earlier rows in the list.
                    ok = false;
                }
            try
            {
                conn.Close();
            }
            catch (Exception e)
            {

            }
            if (!ok)
                return ret;
            return ret;
        }

        /// <summary>
        /// Looks up one Sex row by ID in the fixed Sex table, reading SexID and Description.
        /// Returns null only when the connection cannot be opened. Otherwise it returns a new Sex
        /// whose fields stay at their defaults if no row matches or the query fails.
        /// </summary>
        public static EXPOCANINA_DataStructures.Sex GetSex(string ID)
        {
            if (Statics.Settings == null)
                throw new Exception("No config");
            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
                throw new Exception("No config");
            string connstring = Statics.Settings.ConnectionString;
            OleDbConnection conn = new OleDbConnection(connstring);
            bool ok = true;
            // Created before the query, so a missing row still returns this object rather than
            // null.
            EXPOCANINA_DataStructures.Sex ret = new EXPOCANINA_DataStructures.Sex();
            try
            {
                conn.Open();
            }
            catch (Exception e)
            {

                // Unlike the list methods, open failure gives null here, so callers must check for
                // null before reading IDSex or Nome.
                return null;
            }

            // The caller supplies no names here, so no IsSafeName check is made and ok is still
            // true at this point.
            if (ok)
                try
                {
                    // The ? is an OLE DB positional placeholder. The value is bound from
                    // Parameters by position, not by the "SexID" name, so the ID text is never
                    // spliced into the SQL.
                    var cmd = new OleDbCommand("Select DISTINCT [SexID],[Description] from Sex WHERE SexID = ?", conn);
                    cmd.Parameters.AddWithValue("SexID", ID);
                    var reader = cmd.ExecuteReader();
                    // If several distinct rows match, each one overwrites the fields, and the last
                    // row read is what the caller gets.
                    while (reader.Read())
                    {
                        ret.IDSex = reader.GetString(0);
                        ret.Nome = reader.GetString(1);
                    }
                    reader.Close();
                }
                catch (Exception e)
                {

                    // On query failure the object is still returned, unfilled or partly filled,
                    // rather than null.
                    ok = false;
                }
            try
            {
                conn.Close();
            }
            catch (Exception e)
            {

            }
            if (!ok)
                return ret;
            return ret;
        }

        /// <summary>
        /// Same flow as GetValues with Country objects: column 0 sets ID and column 1 sets Nome.
        /// </summary>
        public static List<Country> GetCountryValues(string tablename, string IDName, string LiteralName)
        {
            if (Statics.Settings == null)
                throw new Exception("No config");
            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
                throw new Exception("No config");
            string connstring = Statics.Settings.ConnectionString;
            OleDbConnection conn = new OleDbConnection(connstring);
            bool ok = true;
            List<Country> ret = new List<Country>();
            try
            {
                conn.Open();
            }
            catch (Exception e)
            {

                // An unreachable database yields an empty list.
                return ret;
            }

            if (!IsSafeName(tablename) || !IsSafeName(IDName) || !IsSafeName(LiteralName))
                ok = false;
            if (ok)
                try
                {
                    var cmd = new OleDbCommand("Select DISTINCT [" + IDName + "],[" + LiteralName + "] from " + tablename, conn);
                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        EXPOCANINA_DataStructures.Country kp = new EXPOCANINA_DataStructures.Country();
                        kp.ID = reader.GetString(0);
                        kp.Nome = reader.GetString(1);
                        ret.Add(kp);
                    }
                    reader.Close();
                }
                catch (Exception e)
                {

                    ok = false;
                }
            try
            {
                conn.Close();
            }
            catch (Exception e)
            {

            }
            if (!ok)
                return ret;
            return ret;
        }

        /// <summary>
        /// Filtered variant: the caller names the table and columns, but the filter column
        /// CountryID is fixed in the SQL text. The chosen table must have a CountryID column, or
        /// the query throws and an empty list comes back.
        /// </summary>
        public static List<Region> GetRegionValues(string tablename, string IDName, string LiteralName, string countryID)
        {
            if (Statics.Settings == null)
                throw new Exception("No config");
            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
                throw new Exception("No config");
            string connstring = Statics.Settings.ConnectionString;
            OleDbConnection conn = new OleDbConnection(connstring);
            bool ok = true;
            List<Region> ret = new List<Region>();
            try
            {
                conn.Open();
            }
            catch (Exception e)
            {

                return ret;
            }

            if (!IsSafeName(tablename) || !IsSafeName(IDName) || !IsSafeName(LiteralName))
                ok = false;
            if (ok)
                try
                {
                    // Only the countryID value goes through the placeholder; for example,
                    // countryID "IT" keeps rows whose CountryID equals "IT".
                    var cmd = new OleDbCommand("Select DISTINCT [" + IDName + "],[" + LiteralName + "] from " + tablename + " WHERE CountryID = ?", conn);
                    cmd.Parameters.AddWithValue("CountryID", countryID);
                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        EXPOCANINA_DataStructures.Region kp = new EXPOCANINA_DataStructures.Region();
                        kp.ID = reader.GetString(0);
                        kp.Nome = reader.GetString(1);
                        ret.Add(kp);
                    }
                    reader.Close();
                }
                catch (Exception e)
                {

                    ok = false;
                }
            try
            {
                conn.Close();
            }
            catch (Exception e)
            {

            }
            if (!ok)
                return ret;
            return ret;
        }

        /// <summary>
        /// Unfiltered overload: returns every distinct region pair in the named table, whatever its
        /// country.
        /// </summary>
        public static List<Region> GetRegionValues(string tablename, string IDName, string LiteralName)
        {
            if (Statics.Settings == null)
                throw new Exception("No config");
            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
                throw new Exception("No config");
            string connstring = Statics.Settings.ConnectionString;
            OleDbConnection conn = new OleDbConnection(connstring);
            bool ok = true;
            List<Region> ret = new List<Region>();
            try
            {
                conn.Open();
            }
            catch (Exception e)
            {

                return ret;
            }

            if (!IsSafeName(tablename) || !IsSafeName(IDName) || !IsSafeName(LiteralName))
                ok = false;
            if (ok)
                try
                {
                    var cmd = new OleDbCommand("Select DISTINCT [" + IDName + "],[" + LiteralName + "] from " + tablename, conn);
                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        EXPOCANINA_DataStructures.Region kp = new EXPOCANINA_DataStructures.Region();
                        kp.ID = reader.GetString(0);
                        kp.Nome = reader.GetString(1);
                        ret.Add(kp);
                    }
                    reader.Close();
                }
                catch (Exception e)
                {

                    ok = false;
                }
            try
            {
                conn.Close();
            }
            catch (Exception e)
            {

            }
            if (!ok)
                return ret;
            return ret;
        }

        /// <summary>
        /// Filters by both CountryID and RegionID, whose column names are fixed in the SQL, while
        /// the selected columns and table come from the caller.
        /// </summary>
        public static List<City> GetCityValues(string tablename, string IDName, string LiteralName, string countryID, string regionID)
        {
            if (Statics.Settings == null)
                throw new Exception("No config");
            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
                throw new Exception("No config");
            string connstring = Statics.Settings.ConnectionString;
            OleDbConnection conn = new OleDbConnection(connstring);
            bool ok = true;
            List<City> ret = new List<City>();
            try
            {
                conn.Open();
            }
            catch (Exception e)
            {

                return ret;
            }

            if (!IsSafeName(tablename) || !IsSafeName(IDName) || !IsSafeName(LiteralName))
                ok = false;
            if (ok)
                try
                {
                    var cmd = new OleDbCommand("Select DISTINCT [" + IDName + "],[" + LiteralName + "] from " + tablename + " WHERE CountryID = ? AND RegionID = ?", conn);
                    // OLE DB binds ? placeholders in the order parameters are added, so CountryID
                    // must be added before RegionID. Swapping these two lines would compare the
                    // country value against RegionID.
                    cmd.Parameters.AddWithValue("CountryID", countryID);
                    cmd.Parameters.AddWithValue("RegionID", regionID);
                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        EXPOCANINA_DataStructures.City kp = new EXPOCANINA_DataStructures.City();
                        kp.ID = reader.GetString(0);
                        kp.Nome = reader.GetString(1);
                        ret.Add(kp);
                    }
                    reader.Close();
                }
                catch (Exception e)
                {

                    ok = false;
                }
            try
            {
                conn.Close();
            }
            catch (Exception e)
            {

            }
            if (!ok)
                return ret;
            return ret;
        }

        /// <summary>
        /// Unfiltered overload returning every distinct city pair of the table, without any country
        /// or region filter.
        /// </summary>
        public static List<City> GetCityValues(string tablename, string IDName, string LiteralName)
        {
            if (Statics.Settings == null)
                throw new Exception("No config");
            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
                throw new Exception("No config");
            string connstring = Statics.Settings.ConnectionString;
            OleDbConnection conn = new OleDbConnection(connstring);
            bool ok = true;
            List<City> ret = new List<City>();
            try
            {
                conn.Open();
            }
            catch (Exception e)
            {

                return ret;
            }

            if (!IsSafeName(tablename) || !IsSafeName(IDName) || !IsSafeName(LiteralName))
                ok = false;
            if (ok)
                try
                {
                    var cmd = new OleDbCommand("Select DISTINCT [" + IDName + "],[" + LiteralName + "] from " + tablename, conn);
                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        EXPOCANINA_DataStructures.City kp = new EXPOCANINA_DataStructures.City();
                        kp.ID = reader.GetString(0);
                        kp.Nome = reader.GetString(1);
                        ret.Add(kp);
                    }
                    reader.Close();
                }
                catch (Exception e)
                {

                    ok = false;
                }
            try
            {
                conn.Close();
            }
            catch (Exception e)
            {

            }
            if (!ok)
                return ret;
            return ret;
        }

        /// <summary>
        /// Same flow as GetValues, filling Raggruppamento objects with ID from column 0 and Nome
        /// from column 1.
        /// </summary>
        public static List<Raggruppamento> GetRaggruppamentiValues(string tablename, string IDName, string LiteralName)
        {
            if (Statics.Settings == null)
                throw new Exception("No config");
            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
                throw new Exception("No config");
            string connstring = Statics.Settings.ConnectionString;
            OleDbConnection conn = new OleDbConnection(connstring);
            bool ok = true;
            List<Raggruppamento> ret = new List<Raggruppamento>();
            try
            {
                conn.Open();
            }
            catch (Exception e)
            {

                return ret;
            }

            if (!IsSafeName(tablename) || !IsSafeName(IDName) || !IsSafeName(LiteralName))
                ok = false;
            if (ok)
                try
                {
                    var cmd = new OleDbCommand("Select DISTINCT [" + IDName + "],[" + LiteralName + "] from " + tablename, conn);
                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        EXPOCANINA_DataStructures.Raggruppamento kp = new EXPOCANINA_DataStructures.Raggruppamento();
                        kp.ID = reader.GetString(0);
                        kp.Nome = reader.GetString(1);
                        ret.Add(kp);
                    }
                    reader.Close();
                }
                catch (Exception e)
                {

                    ok = false;
                }
            try
            {
                conn.Close();
            }
            catch (Exception e)
            {

            }
            if (!ok)
                return ret;
            return ret;
        }

        /// <summary>
        /// Fetches one Raggruppamento by ID from the fixed Raggruppamenti table. Returns null when
        /// the connection cannot be opened, and that null is what GetRazzeValues and GetRazza then
        /// store in Razza.Raggruppamento. A missing row yields an object with unset fields.
        /// </summary>
        public static Raggruppamento GetRaggruppamento(string ID)
        {
            if (Statics.Settings == null)
                throw new Exception("No config");
            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
                throw new Exception("No config");
            string connstring = Statics.Settings.ConnectionString;
            OleDbConnection conn = new OleDbConnection(connstring);
            bool ok = true;
            EXPOCANINA_DataStructures.Raggruppamento ret = new EXPOCANINA_DataStructures.Raggruppamento();
            try
            {
                conn.Open();
            }
            catch (Exception e)
            {

                // Open failure gives null here, while a query failure below still returns the
                // object.
                return null;
            }

            if (ok)
                try
                {
                    // The ID is bound positionally through the single ? placeholder.
                    var cmd = new OleDbCommand("Select DISTINCT [ID_Raggruppamento],[Nome] from Raggruppamenti WHERE ID_Raggruppamento = ?", conn);
                    cmd.Parameters.AddWithValue("ID_Raggruppamento", ID);
                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        ret.ID = reader.GetString(0);
                        ret.Nome = reader.GetString(1);
                    }
                    reader.Close();
                }
                catch (Exception e)
                {

                    ok = false;
                }
            try
            {
                conn.Close();
            }
            catch (Exception e)
            {

            }
            if (!ok)
                return ret;
            return ret;
        }

        /// <summary>
        /// Reads a third column, the fixed [ID_Raggruppamento], besides the two caller-chosen ones,
        /// so the table must have that column. Each row's Raggruppamento is resolved by calling
        /// GetRaggruppamento while this reader is still open, which opens and closes one extra
        /// connection per row: 20 rows cost 21 connections.
        /// </summary>
        public static List<Razza> GetRazzeValues(string tablename, string IDName, string LiteralName)
        {
            if (Statics.Settings == null)
                throw new Exception("No config");
            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
                throw new Exception("No config");
            string connstring = Statics.Settings.ConnectionString;
            OleDbConnection conn = new OleDbConnection(connstring);
            bool ok = true;
            List<Razza> ret = new List<Razza>();
            try
            {
                conn.Open();
            }
            catch (Exception e)
            {

                return ret;
            }

            if (!IsSafeName(tablename) || !IsSafeName(IDName) || !IsSafeName(LiteralName))
                ok = false;
            if (ok)
                try
                {
                    // DISTINCT now covers all three columns, so the same ID paired with two
                    // different groups gives two Razza entries.
                    var cmd = new OleDbCommand("Select DISTINCT [" + IDName + "],[" + LiteralName + "], [ID_Raggruppamento] from " + tablename, conn);
                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        EXPOCANINA_DataStructures.Razza kp = new EXPOCANINA_DataStructures.Razza();
                        kp.ID = reader.GetString(0);
                        kp.Nome = reader.GetString(1);
                        // If the nested lookup cannot open its connection, Raggruppamento becomes
                        // null and the row is still added. An exception from GetString(2) ends the
                        // loop instead.
                        kp.Raggruppamento = GetRaggruppamento(reader.GetString(2));
                        ret.Add(kp);
                    }
                    reader.Close();
                }
                catch (Exception e)
                {

                    ok = false;
                }
            try
            {
                conn.Close();
            }
            catch (Exception e)
            {

            }
            if (!ok)
                return ret;
            return ret;
        }

        /// <summary>
        /// Loads one Razza by ID from the fixed Razze table and resolves its group through
        /// GetRaggruppamento. A successful lookup therefore uses two connections, the second opened
        /// while the first reader is open.
        /// </summary>
        public static EXPOCANINA_DataStructures.Razza GetRazza(string ID)
        {
            if (Statics.Settings == null)
                throw new Exception("No config");
            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
                throw new Exception("No config");
            string connstring = Statics.Settings.ConnectionString;
            OleDbConnection conn = new OleDbConnection(connstring);
            bool ok = true;
            EXPOCANINA_DataStructures.Razza ret = new EXPOCANINA_DataStructures.Razza();
            try
            {
                conn.Open();
            }
            catch (Exception e)
            {

                // Open failure gives null, while a missing row gives a Razza with unset fields.
                return null;
            }

            if (ok)
                try
                {
                    var cmd = new OleDbCommand("Select DISTINCT [ID_Razza],[Nome],[ID_Raggruppamento] from Razze WHERE ID_Razza = ?", conn);
                    cmd.Parameters.AddWithValue("ID_Razza", ID);
                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        ret.ID = reader.GetString(0);
                        ret.Nome = reader.GetString(1);
                        // Runs once per matching row, so with several matches the last row's group
                        // is kept.
                        ret.Raggruppamento = GetRaggruppamento(reader.GetString(2));
                    }
                    reader.Close();
                }
                catch (Exception e)
                {

                    ok = false;
                }
            try
            {
                conn.Close();
            }
            catch (Exception e)
            {

            }
            if (!ok)
                return ret;
            return ret;
        }

        /// <summary>
        /// Same flow as GetValues, filling Categoria objects with ID and Nome.
        /// </summary>
        public static List<Categoria> GetCategoriaValues(string tablename, string IDName, string LiteralName)
        {
            if (Statics.Settings == null)
                throw new Exception("No config");
            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
                throw new Exception("No config");
            string connstring = Statics.Settings.ConnectionString;
            OleDbConnection conn = new OleDbConnection(connstring);
            bool ok = true;
            List<Categoria> ret = new List<Categoria>();
            try
            {
                conn.Open();
            }
            catch (Exception e)
            {

                return ret;
            }

            if (!IsSafeName(tablename) || !IsSafeName(IDName) || !IsSafeName(LiteralName))
                ok = false;
            if (ok)
                try
                {
                    var cmd = new OleDbCommand("Select DISTINCT [" + IDName + "],[" + LiteralName + "] from " + tablename, conn);
                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        EXPOCANINA_DataStructures.Categoria kp = new EXPOCANINA_DataStructures.Categoria();
                        kp.ID = reader.GetString(0);
                        kp.Nome = reader.GetString(1);
                        ret.Add(kp);
                    }
                    reader.Close();
                }
                catch (Exception e)
                {

                    ok = false;
                }
            try
            {
                conn.Close();
            }
            catch (Exception e)
            {

            }
            if (!ok)
                return ret;
            return ret;
        }

        /// <summary>
        /// Single lookup in the fixed Categorie table by ID_Categoria. Returns null only when Open
        /// fails; otherwise it returns a Categoria that keeps default fields when no row matches.
        /// </summary>
        public static EXPOCANINA_DataStructures.Categoria GetCategoria(string ID)
        {
            if (Statics.Settings == null)
                throw new Exception("No config");
            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
                throw new Exception("No config");
            string connstring = Statics.Settings.ConnectionString;
            OleDbConnection conn = new OleDbConnection(connstring);
            bool ok = true;
            EXPOCANINA_DataStructures.Categoria ret = new EXPOCANINA_DataStructures.Categoria();
            try
            {
                conn.Open();
            }
            catch (Exception e)
            {

                return null;
            }

            if (ok)
                try
                {
                    // The ID goes through the positional ? placeholder; the parameter name
                    // "ID_Categoria" is not used for matching.
                    var cmd = new OleDbCommand("Select DISTINCT [ID_Categoria],[Nome] from Categorie WHERE ID_Categoria = ?", conn);
                    cmd.Parameters.AddWithValue("ID_Categoria", ID);
                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        ret.ID = reader.GetString(0);
                        ret.Nome = reader.GetString(1);
                    }
                    reader.Close();
                }
                catch (Exception e)
                {

                    ok = false;
                }
            try
            {
                conn.Close();
            }
            catch (Exception e)
            {

            }
            if (!ok)
                return ret;
            return ret;
        }

        /// <summary>
        /// Same flow as GetValues, filling Giudizio objects with ID and Nome.
        /// </summary>
        public static List<Giudizio> GetGiudizioValues(string tablename, string IDName, string LiteralName)
        {
            if (Statics.Settings == null)
                throw new Exception("No config");
            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
                throw new Exception("No config");
            string connstring = Statics.Settings.ConnectionString;
            OleDbConnection conn = new OleDbConnection(connstring);
            bool ok = true;
            List<Giudizio> ret = new List<Giudizio>();
            try
            {
                conn.Open();
            }
            catch (Exception e)
            {

                return ret;
            }

            if (!IsSafeName(tablename) || !IsSafeName(IDName) || !IsSafeName(LiteralName))
                ok = false;
            if (ok)
                try
                {
                    var cmd = new OleDbCommand("Select DISTINCT [" + IDName + "],[" + LiteralName + "] from " + tablename, conn);
                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        EXPOCANINA_DataStructures.Giudizio kp = new EXPOCANINA_DataStructures.Giudizio();
                        kp.ID = reader.GetString(0);
                        kp.Nome = reader.GetString(1);
                        ret.Add(kp);
                    }
                    reader.Close();
                }
                catch (Exception e)
                {

                    ok = false;
                }
            try
            {
                conn.Close();
            }
            catch (Exception e)
            {

            }
            if (!ok)
                return ret;
            return ret;
        }

        /// <summary>
        /// Adds the fixed [ValorePosizione] column as a third field, read with GetString, so it
        /// must be a text column. A numeric or null value would make GetString throw and stop the
        /// list at the rows already read.
        /// </summary>
        public static List<Posizione> GetPosizioneValues(string tablename, string IDName, string LiteralName)
        {
            if (Statics.Settings == null)
                throw new Exception("No config");
            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
                throw new Exception("No config");
            string connstring = Statics.Settings.ConnectionString;
            OleDbConnection conn = new OleDbConnection(connstring);
            bool ok = true;
            List<Posizione> ret = new List<Posizione>();
            try
            {
                conn.Open();
            }
            catch (Exception e)
            {

                return ret;
            }

            if (!IsSafeName(tablename) || !IsSafeName(IDName) || !IsSafeName(LiteralName))
                ok = false;
            if (ok)
                try
                {
                    // DISTINCT applies to the whole triple (ID, name, ValorePosizione), so one ID
                    // can appear once for each different value.
                    var cmd = new OleDbCommand("Select DISTINCT [" + IDName + "],[" + LiteralName + "],[ValorePosizione] from " + tablename, conn);
                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        EXPOCANINA_DataStructures.Posizione kp = new EXPOCANINA_DataStructures.Posizione();
                        kp.ID = reader.GetString(0);
                        kp.Nome = reader.GetString(1);
                        // Valore keeps the column's text as it is; no numeric conversion happens
                        // here.
                        kp.Valore = reader.GetString(2);
                        ret.Add(kp);
                    }
                    reader.Close();
                }
                catch (Exception e)
                {

                    ok = false;
                }
            try
            {
                conn.Close();
            }
            catch (Exception e)
            {

            }
            if (!ok)
                return ret;
            return ret;
        }
    }
}
