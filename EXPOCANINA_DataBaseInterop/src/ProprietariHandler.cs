/*
 * Reads and writes owner records in the Proprietari table through OleDb, using the connection
 * string from Statics.Settings, which every public method checks first and throws on when it is
 * missing or empty. Insert, Modify and Delete send positional ? parameters and turn an
 * OleDbException into a false result. The read methods turn the stored Sex, City, Region and
 * Country IDs back into objects by scanning four lookup lists. Those lists are static fields
 * loaded by FillCache from PairQueryHandler, so GetProprietario and GetProprietari call it before
 * reading any row. Birth dates are kept as the text of their DateTime tick count and parsed back
 * when read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;
using EXPOCANINA_DataStructures;

namespace EXPOCANINA_DataBaseInterop
{
    public static class ProprietariHandler
    {
        /// <summary>
        /// Lookup lists shared by every caller for the life of the process; each stays null until
        /// FillCache loads it, and is then reused by the Get lookups below without being queried
        /// again.
        /// </summary>
        private static List<Sex> _Sex;
        private static List<Country> _Country;
        private static List<Region> _Region;
        private static List<City> _City;

        #region Internal functions

        /// <summary>
        /// Cache all the data
        /// </summary>
        private static void FillCache()
        {

            // Each list is loaded only while it is still null, so once a list is filled these
            // queries do not run again for it.
            if (_Sex == null)
            {
                _Sex = EXPOCANINA_DataBaseInterop.PairQueryHandler.GetSexValues("Sex", "SexID", "Description");

            }
            if (_Country == null)
            {
                _Country = EXPOCANINA_DataBaseInterop.PairQueryHandler.GetCountryValues("Nations", "CountryID", "Name");

            }
            if (_Region == null)
            {
                _Region = EXPOCANINA_DataBaseInterop.PairQueryHandler.GetRegionValues("Regions", "RegionID", "Name");


            }
            if (_City == null)
            {

                _City = EXPOCANINA_DataBaseInterop.PairQueryHandler.GetCityValues("City", "CityID", "CityName");
            }
        }

        public static void ResetCache()
        {
        }


        #endregion


        #region External functions
        /// <summary>
        /// Insert an Proprietario in the data base.
        /// </summary>
        /// <param name="item">The mew Proprietario item</param>
        /// <returns>If the method was succesfull</returns>
        public static bool Insert(Proprietario item)
        {
            // A missing configuration or item throws rather than returning false; the false result
            // is kept for database errors while the statement runs.
            if (Statics.Settings == null) throw new Exception("No config");
            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty) throw new Exception("No config");

            if (item == null) throw new Exception("No item");
            if (item.ID == null) throw new Exception("No item id");

            bool ok = true;
            string connectionString = Statics.Settings.ConnectionString;

            OleDbConnection con = new OleDbConnection(connectionString);

            // OleDb binds ? placeholders by position, not by name, so the Parameters.Add calls
            // below must follow this exact column order; the names passed to Add only label the
            // parameters.
            string comString = "INSERT INTO [Proprietari] ([ID_Proprietario], [Nome], [Cognome], [Indirizzo], [CAP], [Sex_ID], [City_ID], [Region_ID], [Country_ID], [Notes], [DataNascita], [Email]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

            OleDbCommand command = new OleDbCommand(comString, con);


            command.Parameters.Add("ID_Proprietario", OleDbType.Char).Value = item.ID;
            command.Parameters.Add("Nome", OleDbType.Char).Value = item.Nome;
            command.Parameters.Add("Cognome", OleDbType.Char).Value = item.Cognome;
            command.Parameters.Add("Indirizzo", OleDbType.Char).Value = item.Indirizzo;
            command.Parameters.Add("CAP", OleDbType.Char).Value = item.CAP;
            // Sex, City, Region and Country must all be set on the item, because their IDs are
            // read here, and a null one throws before the connection is opened.
            command.Parameters.Add("Sex_ID", OleDbType.Char).Value = item.Sex.IDSex;
            command.Parameters.Add("City_ID", OleDbType.Char).Value = item.City.ID;
            command.Parameters.Add("Region_ID", OleDbType.Char).Value = item.Region.ID;
            command.Parameters.Add("Country_ID", OleDbType.Char).Value = item.Country.ID;
            command.Parameters.Add("Notes", OleDbType.Char).Value = item.Notes;
            // The birth date is stored as its tick count written as text. For example, a DateTime
            // of 0 ticks becomes "0". GetProprietario and GetProprietari reverse this with
            // long.Parse, so the column must hold only such numbers.
            command.Parameters.Add("DataNascita", OleDbType.Char).Value = item.DataNascita.Ticks.ToString();
            command.Parameters.Add("Email", OleDbType.Char).Value = item.Email;

            // Open sits outside the try, so a connection failure throws to the caller instead of
            // giving false; once the connection is open, the finally closes it on every path.
            con.Open();
            try
            {
                // Only OleDbException becomes false; any other exception still reaches the caller
                // after the finally has closed the connection.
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
        /// Modify an  Proprietario item in the data base.
        /// </summary>
        /// <param name="item">The modified Proprietario item</param>
        /// <returns>If the method was succesfull</returns>
        public static bool Modify(Proprietario item)
        {
            if (Statics.Settings == null) throw new Exception("No config");
            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty) throw new Exception("No config");

            if (item == null) throw new Exception("No item");

            try
            {
                // The owner must already be stored under item.ID; an unknown ID reads back as "".
                bool check = GetProprietario(item.ID).ID != "";
                if (!check) return false;
            }
            catch
            {
                // Any failure of the existence check, including a null ID, is reported as false
                // instead of being thrown.
                return false;
            }

            bool ok = true;
            string connectionString = Statics.Settings.ConnectionString;

            OleDbConnection con = new OleDbConnection(connectionString);

            // The SET values come first and the ID last, matching the order of the ? placeholders,
            // so ID_Proprietario has to be the last parameter added below.
            string comString = "UPDATE [Proprietari] SET [Nome] = ?, [Cognome] = ? ,[Indirizzo] = ?,[CAP] = ?,[Sex_ID] = ?,[City_ID] = ?,[Region_ID] = ?,[Country_ID] = ?,[Notes] = ?,[DataNascita] = ?,[Email] = ? WHERE [ID_Proprietario] = ? ";

            OleDbCommand command = new OleDbCommand(comString, con);

            command.Parameters.Add("Nome", OleDbType.Char).Value = item.Nome;
            command.Parameters.Add("Cognome", OleDbType.Char).Value = item.Cognome;
            command.Parameters.Add("Indirizzo", OleDbType.Char).Value = item.Indirizzo;
            command.Parameters.Add("CAP", OleDbType.Char).Value = item.CAP;
            command.Parameters.Add("Sex_ID", OleDbType.Char).Value = item.Sex.IDSex;
            command.Parameters.Add("City_ID", OleDbType.Char).Value = item.City.ID;
            command.Parameters.Add("Region_ID", OleDbType.Char).Value = item.Region.ID;
            command.Parameters.Add("Country_ID", OleDbType.Char).Value = item.Country.ID;
            command.Parameters.Add("Notes", OleDbType.Char).Value = item.Notes;
            command.Parameters.Add("DataNascita", OleDbType.Char).Value = item.DataNascita.Ticks.ToString();
            command.Parameters.Add("Email", OleDbType.Char).Value = item.Email;
            command.Parameters.Add("ID_Proprietario", OleDbType.Char).Value = item.ID;

            // As in Insert, a failure to open throws instead of returning false. The affected-row
            // count is not read, so an update that matches no row still returns true.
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
        /// Delete an existing Proprietario item from the data base.
        /// </summary>
        /// <param name="item">The Proprietario item that should be deleted</param>
        /// <returns>If the method was succesfull</returns>
        public static bool Delete(Proprietario item)
        {
            if (Statics.Settings == null) throw new Exception("No config");
            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty) throw new Exception("No config");

            if (item == null) throw new Exception("No item");
            if (item.ID == null) throw new Exception("No item id");

            bool ok = true;
            string connectionString = Statics.Settings.ConnectionString;

            OleDbConnection con = new OleDbConnection(connectionString);
            // The connection opens here, before the command is built and outside the try, so a
            // connection failure throws instead of returning false.
            con.Open();

            string comString = "DELETE FROM [Proprietari] WHERE ID_Proprietario = ?";

            OleDbCommand command = new OleDbCommand(comString, con);

            command.Parameters.Add("ID_Proprietario", OleDbType.Char).Value = item.ID;

            try
            {
                // The affected-row count is ignored, so deleting an ID that is not stored still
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


        /// <summary>
        /// Returns the owner stored under ID. When no row matches, it returns a new Proprietario
        /// whose fields were not set from the database, and Modify relies on that result to detect
        /// a missing owner.
        /// </summary>
        public static Proprietario GetProprietario(string ID)
        {

            if (Statics.Settings == null) throw new Exception("No config");
            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty) throw new Exception("No config");
            if (ID == null) throw new Exception("No ID");

            // The lookup lists must be loaded before rows are read, because GetSex, GetCity,
            // GetRegion and GetCountry return null while their list is null.
            FillCache();

            string connectionString = Statics.Settings.ConnectionString;
            Proprietario item = new Proprietario();
            OleDbConnection con = new OleDbConnection(connectionString);

            OleDbCommand command = new OleDbCommand("Select DISTINCT [ID_Proprietario], [Nome], [Cognome], [Indirizzo], [CAP], [Sex_ID], [City_ID], [Region_ID], [Country_ID], [Notes], [DataNascita], [Email] from Proprietari WHERE ID_Proprietario = ?", con);

            // AddWithValue infers the parameter type from the string; the one ? in the WHERE
            // clause is bound by position.
            command.Parameters.AddWithValue("ID_Proprietario", ID);


            try
            {
                con.Open();
                OleDbDataReader reader = command.ExecuteReader();
                // Each row overwrites the same item, so if several rows matched, the last one read
                // would be returned.
                while (reader.Read())
                {
                    // GetString expects a text value in each column; a database null in any of the
                    // twelve columns throws, and the catch passes it on after the finally closes
                    // the connection.
                    item.ID = reader.GetString(0);
                    item.Nome = reader.GetString(1);
                    item.Cognome = reader.GetString(2);
                    item.Indirizzo = reader.GetString(3);
                    item.CAP = reader.GetString(4);
                    // An ID missing from its lookup list gives null here, not an error, so Sex,
                    // City, Region or Country can be null on the returned item and must be checked
                    // before Insert or Modify reuses it.
                    item.Sex = GetSex(reader.GetString(5));
                    item.City = GetCity(reader.GetString(6));
                    item.Region = GetRegion(reader.GetString(7));
                    item.Country = GetCountry(reader.GetString(8));
                    item.Notes = reader.GetString(9);
                    // Reverses the tick-count text written by Insert and Modify; text that is not
                    // a whole number makes long.Parse throw.
                    item.DataNascita = new DateTime(long.Parse(reader.GetString(10)));
                    item.Email = reader.GetString(11);

                }
                reader.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {

                con.Close();
            }
            return item;
        }


        /// <summary>
        /// Returns every owner sorted by Cognome, then Nome, building one Proprietario per row with
        /// the same column mapping and lookup rules as GetProprietario; an empty table gives an
        /// empty list.
        /// </summary>
        public static List<Proprietario> GetProprietari()
        {
            if (Statics.Settings == null) throw new Exception("No config");
            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty) throw new Exception("No config");

            // Loads the lookup lists first for the same reason as in GetProprietario.
            FillCache();

            string connectionString = Statics.Settings.ConnectionString;
            List<Proprietario> items = new List<Proprietario>();
            OleDbConnection con = new OleDbConnection(connectionString);

            OleDbCommand command = new OleDbCommand("Select DISTINCT [ID_Proprietario], [Nome], [Cognome], [Indirizzo], [CAP], [Sex_ID], [City_ID], [Region_ID], [Country_ID], [Notes], [DataNascita], [Email] from Proprietari ORDER BY [Cognome] ASC, [Nome] ASC", con);


            try
            {
                con.Open();
                OleDbDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    Proprietario item = new Proprietario();
                    item.ID = reader.GetString(0);
                    item.Nome = reader.GetString(1);
                    item.Cognome = reader.GetString(2);
                    item.Indirizzo = reader.GetString(3);
                    item.CAP = reader.GetString(4);
                    item.Sex = GetSex(reader.GetString(5));
                    item.City = GetCity(reader.GetString(6));
                    item.Region = GetRegion(reader.GetString(7));
                    item.Country = GetCountry(reader.GetString(8));
                    item.Notes = reader.GetString(9);
                    item.DataNascita = new DateTime(long.Parse(reader.GetString(10)));
                    item.Email = reader.GetString(11);
                    items.Add(item);


                }
                reader.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {

                con.Close();
            }
            return items;
        }

        /// <summary>
        /// Looks for an owner whose Nome and Cognome both equal the given values and returns that
        /// owner's ID, or the empty string when none matches, so callers test the result against ""
        /// rather than null.
        /// </summary>
        public static string CheckProprietarioExists(string nome, string cognome)
        {
            if (Statics.Settings == null) throw new Exception("No config");
            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty) throw new Exception("No config");

            if (nome == null) throw new Exception("No nome");
            if (cognome == null) throw new Exception("No cognome");

            string connectionString = Statics.Settings.ConnectionString;
            string ID = "";
            OleDbConnection con = new OleDbConnection(connectionString);

            OleDbCommand command = new OleDbCommand("Select DISTINCT [ID_Proprietario] from Proprietari WHERE Nome = ? AND Cognome = ?", con);

            command.Parameters.AddWithValue("Nome", nome);
            command.Parameters.AddWithValue("Cognome", cognome);

            try
            {
                con.Open();
                OleDbDataReader reader = command.ExecuteReader();
                // When several owners share the same name, each row overwrites ID, so the last one
                // read is returned.
                while (reader.Read())
                {
                    ID = reader.GetString(0);
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {

                con.Close();
            }
            return ID;
        }



        #endregion

        #region Cacher functions

        /// <summary>
        /// Retreive the Sex from the cache (Not recomended)
        /// </summary>
        /// <param name="ID"></param>
        /// <returns>Sex</returns>
        private static Sex GetSex(string ID)
        {
            // Scans the cached list and returns the first entry whose IDSex equals ID, using C#
            // string equality, which is case-sensitive. It returns null when the list is not
            // loaded or no entry matches, and callers store that null as it is.
            if (_Sex == null) return null;
            foreach (Sex item in _Sex)
            {
                if (item.IDSex == ID)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Retreive the Country from the cache (Not recomended)
        /// </summary>
        /// <param name="ID"></param>
        /// <returns>Country</returns>
        private static Country GetCountry(string ID)
        {
            // Same first-match scan as GetSex, comparing Country.ID; null when the list is
            // unloaded or nothing matches.
            if (_Country == null) return null;
            foreach (Country item in _Country)
            {
                if (item.ID == ID)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Retreive the Region from the cache (Not recomended)
        /// </summary>
        /// <param name="ID"></param>
        /// <returns>Region</returns>
        private static Region GetRegion(string ID)
        {
            // Same first-match scan, comparing Region.ID; null when the list is unloaded or
            // nothing matches.
            if (_Region == null) return null;
            foreach (Region item in _Region)
            {
                if (item.ID == ID)
                {
                    return item;
                }
            }
            return null;
        }


        /// <summary>
        /// Retreive the City from the cache (Not recomended)
        /// </summary>
        /// <param name="ID"></param>
        /// <returns>City</returns>
        private static City GetCity(string ID)
        {
            // Same first-match scan, comparing City.ID; null when the list is unloaded or nothing
            // matches.
            if (_City == null) return null;
            foreach (City item in _City)
            {
                if (item.ID == ID)
                {
                    return item;
                }
            }
            return null;
        }


        #endregion
    }
}
