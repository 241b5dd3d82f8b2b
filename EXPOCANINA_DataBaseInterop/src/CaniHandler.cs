/*
 * Stores and reads dog records in the Cani table through OleDb, using the connection string held
 * in Statics.Settings. Each data method first checks that the settings and connection string
 * exist, then opens its own connection, runs one parameterized command and closes the connection
 * in a finally block. Reads turn each row into a Cane, looking up breed and sex through
 * PairQueryHandler and the owner through ProprietariHandler; birth dates are kept as tick counts
 * stored as text. A static breed list is loaded lazily and kept until ResetCache is called. Modify
 * calls CheckCaneExists before it updates.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;

using EXPOCANINA_DataStructures;

namespace EXPOCANINA_DataBaseInterop
{
	public static class CaniHandler
	{
		// Attenzione, se modificano i record del db devo fare ResetCache
		private static List<Razza> _Razze;

		/// <summary>
		/// Queries the database only while the cache is null, so repeated calls cost one load until
		/// ResetCache runs again.
		/// </summary>
		private static void FillCache ()
		{
			if (_Razze == null) {
				_Razze = PairQueryHandler.GetRazzeValues ("Razze", "ID_Razza", "Nome");
			}
		}

		/// <summary>
		/// Needs no settings or connection; the next FillCache call reloads the list from Razze.
		/// </summary>
		public static void ResetCache ()
		{
			_Razze = null;
		}

		/// <summary>
		/// Missing settings, item or ID throw; a missing breed returns false before any database
		/// work. An OleDbException during the insert also returns false, while other exceptions
		/// propagate.
		/// </summary>
		public static bool Insert (Cane item)
		{
			if (Statics.Settings == null)
				throw new Exception ("No config");
			if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
				throw new Exception ("No config");
			if (item == null)
				throw new Exception ("No item");
			if (item.ID == null)
				throw new Exception ("No item id");
			if (item.Razza == null)
				return false;

			bool result = true;
			
			// create a connection
			string connString = Statics.Settings.ConnectionString;
			// A null Proprietario or Sex on the item throws a NullReferenceException while the
			// parameters are built, not a false result.
			OleDbConnection conn = new OleDbConnection (connString);
			
			// OleDb binds ? placeholders by position, not by name, so the Parameters.Add calls
			// below must follow this column order exactly.
			string insertString = @"INSERT INTO [Cani]
									([ID_Cane],
									[Nome],
									[ID_Razza],
									[ID_Proprietario],
									[ID_Sex],
									[DataNascita],
									[Tatuaggio],
									[MicroChip],
									[LOI]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)";

			OleDbCommand cmd = new OleDbCommand (insertString, conn);
			cmd.Parameters.Add ("ID_Cane", OleDbType.Char).Value = item.ID;
			cmd.Parameters.Add ("Nome", OleDbType.Char).Value = item.Nome;
			cmd.Parameters.Add ("ID_Razza", OleDbType.Char).Value = item.Razza.ID;
			cmd.Parameters.Add ("ID_Proprietario", OleDbType.Char).Value = item.Proprietario.ID;
			cmd.Parameters.Add ("ID_Sex", OleDbType.Char).Value = item.Sex.IDSex;
			// The date is saved as its tick count in text, e.g. 2020-01-01 00:00 becomes
			// "637134336000000000"; the read methods rebuild it with long.Parse.
			cmd.Parameters.Add ("DataNascita", OleDbType.Char).Value = item.DataNascita.Ticks.ToString ();
			cmd.Parameters.Add ("Tatuaggio", OleDbType.Char).Value = item.Tatuaggio;
			cmd.Parameters.Add ("MicroChip", OleDbType.Char).Value = item.MicroChip;
			cmd.Parameters.Add ("LOI", OleDbType.Char).Value = item.LOI;
			// Open sits outside the try, so a connection failure escapes as an exception instead
			// of making the method return false.
			conn.Open ();
			try {
				cmd.ExecuteNonQuery ();
			} catch (OleDbException) {
				result = false;
			} finally {
				// close the connection
				conn.Close ();
			}
			
			return result;
		}

		/// <summary>
		/// Returns false when the dog has no breed, when no row has this ID, when the existence
		/// check fails, or when the update is rejected.
		/// </summary>
		public static bool Modify (Cane item)
		{
			if (Statics.Settings == null)
				throw new Exception ("No config");
			if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
				throw new Exception ("No config");
			if (item == null)
				throw new Exception ("No item");
			// Unlike Insert, a null item ID is not rejected here; CheckCaneExists throws on it and
			// the catch below turns that into false.
			if (item.Razza == null)
				return false;

			// Checking for existing fields
			try {
				// An empty string from CheckCaneExists means no row has this ID, so nothing is
				// updated.
				if (CheckCaneExists (item.ID) == "")
					return false;
			} catch {
				return false;
			}

			bool result = true;
			
			// create a connection
			string connString = Statics.Settings.ConnectionString;
			OleDbConnection conn = new OleDbConnection (connString);
			
			// The WHERE placeholder comes last, which is why ID_Cane is the last parameter added
			// below.
			string updateString = "UPDATE [Cani] SET [Nome] = ? ,[ID_Razza] = ?,[ID_Proprietario] = ?,[ID_Sex] = ?,[DataNascita] = ?,[Tatuaggio] = ?,[Microchip] = ?,[LOI] = ? WHERE [ID_Cane] = ? ";
			OleDbCommand cmd = new OleDbCommand (updateString, conn);
			cmd.Parameters.Add ("Nome", OleDbType.Char).Value = item.Nome;
			cmd.Parameters.Add ("ID_Razza", OleDbType.Char).Value = item.Razza.ID;
			cmd.Parameters.Add ("ID_Proprietario", OleDbType.Char).Value = item.Proprietario.ID;
			cmd.Parameters.Add ("ID_Sex", OleDbType.Char).Value = item.Sex.IDSex;
			cmd.Parameters.Add ("DataNascita", OleDbType.Char).Value = item.DataNascita.Ticks.ToString ();
			cmd.Parameters.Add ("Tatuaggio", OleDbType.Char).Value = item.Tatuaggio;
			cmd.Parameters.Add ("MicroChip", OleDbType.Char).Value = item.MicroChip;
			cmd.Parameters.Add ("LOI", OleDbType.Char).Value = item.LOI;
			cmd.Parameters.Add ("ID_Cane", OleDbType.Char).Value = item.ID;
			conn.Open ();
			try {
				cmd.ExecuteNonQuery ();
			} catch (OleDbException) {
				result = false;
			} finally {
				// close the connection
				conn.Close ();
			}


			return result;
		}

		/// <summary>
		/// Returns true even when no row matches the ID, since the affected row count from
		/// ExecuteNonQuery is ignored; only an OleDbException gives false.
		/// </summary>
		public static bool Delete (Cane item)
		{
			if (Statics.Settings == null)
				throw new Exception ("No config");
			if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
				throw new Exception ("No config");
			if (item == null)
				throw new Exception ("No item");
			if (item.ID == null)
				throw new Exception ("No item id");

			bool result = true;

			// create a connection
			string connString = Statics.Settings.ConnectionString;
			OleDbConnection conn = new OleDbConnection (connString);
			// The connection is opened before the try, so a failure to open propagates to the
			// caller.
			conn.Open ();

			string deleteString = "DELETE FROM [Cani] WHERE ID_Cane = ?";
			
			OleDbCommand cmd = new OleDbCommand (deleteString, conn);
			cmd.Parameters.Add ("ID_Cane", OleDbType.Char).Value = item.ID;
			try {
				cmd.ExecuteNonQuery ();
			} catch (OleDbException) {
				result = false;
			} finally {
				// close the connection
				conn.Close ();
			}
			
			return result;
		}

		/// <summary>
		/// Returns a new empty Cane, never null, when no row matches; if several rows matched, the
		/// last one read would overwrite the fields.
		/// </summary>
		public static Cane GetCaneByID (string ID)
		{
			if (Statics.Settings == null)
				throw new Exception ("No config");
			if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
				throw new Exception ("No config");
			if (ID == null)
				throw new Exception ("No ID");

			FillCache ();

			// create a connection
			string connString = Statics.Settings.ConnectionString;

			Cane result = new Cane ();

			OleDbConnection conn = new OleDbConnection (connString);
			try {
				OleDbCommand cmd = new OleDbCommand ("Select DISTINCT [ID_Cane], [Nome], [ID_Razza], [ID_Proprietario], [ID_Sex], [DataNascita], [Tatuaggio], [MicroChip], [LOI] from Cani " +
					"WHERE ID_Cane = ?", conn);
				cmd.Parameters.AddWithValue ("ID_Cane", ID);
				conn.Open ();

				OleDbDataReader reader = cmd.ExecuteReader ();

				while (reader.Read()) {
					result.ID = reader.GetString (0);
					result.Nome = reader.GetString (1);
					// Breed and sex come from PairQueryHandler, and the owner costs one more
					// lookup through ProprietariHandler for each row.
					result.Razza = PairQueryHandler.GetRazza (reader.GetString (2));
					result.Proprietario = ProprietariHandler.GetProprietario (reader.GetString (3));
					result.Sex = PairQueryHandler.GetSex (reader.GetString (4));
					// A text value that is not a whole number makes long.Parse throw, and the
					// exception reaches the caller.
					result.DataNascita = new DateTime (long.Parse (reader.GetString (5)));
					result.Tatuaggio = reader.GetString (6);
					result.MicroChip = reader.GetString (7);
					result.LOI = reader.GetString (8);
				}

				reader.Close ();
			} catch (Exception ex) {
				throw ex;
			}finally{
				conn.Close ();
			}
			
			return result;
		}

		/// <summary>
		/// Returns the ID of the first row matching both owner and name, or an empty string when
		/// none matches; the other fields are filled but only the ID leaves the method.
		/// </summary>
		public static string GetCaneByNomeIdProprietario (string nome, string idProprietario)
		{
			if (Statics.Settings == null)
				throw new Exception ("No config");
			if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
				throw new Exception ("No config");
			
			FillCache ();
			
			// create a connection
			string connString = Statics.Settings.ConnectionString;
			
			Cane result = new Cane ();
			
			OleDbConnection conn = new OleDbConnection (connString);
			try {
				OleDbCommand cmd = new OleDbCommand ("Select DISTINCT [ID_Cane], [Nome], [ID_Razza], [ID_Proprietario], [ID_Sex], [DataNascita], [Tatuaggio], [MicroChip], [LOI] from Cani " +
					"WHERE ID_Proprietario = ? AND Nome = ?", conn);
				cmd.Parameters.AddWithValue ("ID_Proprietario", idProprietario);
				cmd.Parameters.AddWithValue ("Nome", nome);
				conn.Open ();
				
				OleDbDataReader reader = cmd.ExecuteReader ();
				
				while (reader.Read()) {
					result.ID = reader.GetString (0);
					result.Nome = reader.GetString (1);
					result.Razza = PairQueryHandler.GetRazza (reader.GetString (2));
					result.Proprietario = ProprietariHandler.GetProprietario (reader.GetString (3));
					result.Sex = PairQueryHandler.GetSex (reader.GetString (4));
					result.DataNascita = new DateTime (long.Parse (reader.GetString (5)));
					result.Tatuaggio = reader.GetString (6);
					result.MicroChip = reader.GetString (7);
					result.LOI = reader.GetString (8);
					// Returning from inside the loop still runs the finally block, so the
					// connection is closed.
					return result.ID;
				}
				
				reader.Close ();
			} catch (Exception ex) {
				throw ex;
			}finally{
				conn.Close ();
			}
			
			return "";
		}

		/// <summary>
		/// Reads every row of Cani into a list; the list is empty, not null, when the table has no
		/// rows.
		/// </summary>
		public static List<Cane> GetCani ()
		{
			if (Statics.Settings == null)
				throw new Exception ("No config");
			if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
				throw new Exception ("No config");
			
			FillCache ();
			
			// create a connection
			string connString = Statics.Settings.ConnectionString;
			
			List<Cane> result = new List<Cane> ();
			
			OleDbConnection conn = new OleDbConnection (connString);
			try {
				OleDbCommand cmd = new OleDbCommand ("Select DISTINCT [ID_Cane], [Nome], [ID_Razza], [ID_Proprietario], [ID_Sex], [DataNascita], [Tatuaggio], [MicroChip], [LOI] from Cani", conn);
				conn.Open ();
				
				OleDbDataReader reader = cmd.ExecuteReader ();
				
				while (reader.Read()) {
					Cane cane = new Cane();
					cane.ID = reader.GetString (0);
					cane.Nome = reader.GetString (1);
					cane.Razza = PairQueryHandler.GetRazza (reader.GetString (2));
					cane.Proprietario = ProprietariHandler.GetProprietario (reader.GetString (3));
					cane.Sex = PairQueryHandler.GetSex (reader.GetString (4));
					cane.DataNascita = new DateTime (long.Parse (reader.GetString (5)));
					cane.Tatuaggio = reader.GetString (6);
					cane.MicroChip = reader.GetString (7);
					cane.LOI = reader.GetString (8);
					result.Add (cane);
				}
				
				reader.Close ();
			} catch (Exception ex) {
				throw ex;
			}finally{
				conn.Close ();
			}
			
			return result;
		}

		/// <summary>
		/// Same mapping as the overload above, limited to rows whose ID_Proprietario equals the
		/// argument.
		/// </summary>
		public static List<Cane> GetCani (string proprietario)
		{
			if (Statics.Settings == null)
				throw new Exception ("No config");
			if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
				throw new Exception ("No config");
			
			FillCache ();
			
			// create a connection
			string connString = Statics.Settings.ConnectionString;
			
			List<Cane> result = new List<Cane> ();
			
			OleDbConnection conn = new OleDbConnection (connString);
			try {
				OleDbCommand cmd = new OleDbCommand ("Select DISTINCT [ID_Cane], [Nome], [ID_Razza], [ID_Proprietario], [ID_Sex], [DataNascita], [Tatuaggio], [MicroChip], [LOI] from Cani" +
					" WHERE ID_Proprietario = ?", conn);
				cmd.Parameters.AddWithValue ("ID_Proprietario", proprietario);
				conn.Open ();

				OleDbDataReader reader = cmd.ExecuteReader ();

				while (reader.Read()) {
					Cane cane = new Cane();
					cane.ID = reader.GetString (0);
					cane.Nome = reader.GetString (1);
					cane.Razza = PairQueryHandler.GetRazza (reader.GetString (2));
					cane.Proprietario = ProprietariHandler.GetProprietario (reader.GetString (3));
					cane.Sex = PairQueryHandler.GetSex (reader.GetString (4));
					cane.DataNascita = new DateTime (long.Parse (reader.GetString (5)));
					cane.Tatuaggio = reader.GetString (6);
					cane.MicroChip = reader.GetString (7);
					cane.LOI = reader.GetString (8);
					result.Add (cane);
				}
				
				reader.Close ();
			} catch (Exception ex) {
				throw ex;
			}finally{
				conn.Close ();
			}
			
			return result;
		}

		/// <summary>
		/// Returns the stored ID when a row exists and an empty string otherwise; callers such as
		/// Modify test for that empty value.
		/// </summary>
		public static string CheckCaneExists (string id)
		{
			if (Statics.Settings == null)
				throw new Exception ("No config");
			if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == string.Empty)
				throw new Exception ("No config");
			if (id == null)
				throw new Exception ("No nome");

			// create a connection
			string connString = Statics.Settings.ConnectionString;

			string result = "";

			OleDbConnection conn = new OleDbConnection (connString);
			try {
				OleDbCommand cmd = new OleDbCommand ("Select DISTINCT [ID_Cane] from Cani " +
					"WHERE ID_Cane = ?", conn);
				cmd.Parameters.AddWithValue ("ID_Cane", id);
				conn.Open ();

				OleDbDataReader reader = cmd.ExecuteReader ();

				while (reader.Read ()) {
					result = reader.GetString (0);
				}

				reader.Close ();
			} catch (Exception ex) {
				throw ex;
			}finally{
				conn.Close ();
			}
			
			return result;
		}

		#region private

		/// <summary>
		/// Linear search of the cached breeds by exact, case-sensitive string comparison of the ID;
		/// returns null when the cache is still empty or no breed matches.
		/// </summary>
		private static Razza GetRazza (string ID)
		{
			FillCache ();
			if (_Razze != null) {
				foreach (Razza item in _Razze) {
					if (item.ID == ID)
						return item;
				}
			}
			return null;
		}

		#endregion

	}
}
