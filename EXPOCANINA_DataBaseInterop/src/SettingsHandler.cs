/*
 * Keeps the program's settings as one XML string in the Data column of the Settings row whose ID
 * is "1". Save serializes Statics.Settings.Project with XmlSerializer and writes it through
 * SetData; Load reads it through GetData, deserializes it and replaces Statics.Settings.Project
 * only when a Project comes back. Save and Load turn every exception into false, while SetData and
 * GetData throw when Statics.Settings or its connection string is missing.
 */
using System;
using System.Data.OleDb;
using System.Data;
using EXPOCANINA_DataStructures;
using System.Xml.Serialization;
using System.Xml;

namespace EXPOCANINA_DataBaseInterop
{
    /// <summary>
    /// Questa classe serve per gestire le impostazioni in app
    /// </summary>
    public static class SettingsHandler
    {
        /// <summary>
        /// Setta serializedXmlproject come impostazioni di expocanina
        /// </summary>
        /// <param name="data">SerializedXmlproject</param>
        /// <returns></returns>
        public static bool SetData(string data)
        {
            if (Statics.Settings == null)
                throw new Exception("No config");
            else if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == String.Empty)
                throw new Exception("No config");
            else if (data == null)
                throw new Exception("No item");

            bool ret = true;

            string connString = Statics.Settings.ConnectionString;

            OleDbConnection conn = new OleDbConnection(connString);

            conn.Open();

            // Only an update is run, so the row with ID "1" must already exist; with no such row
            // nothing changes and ret still stays true, since the affected-row count is not read.
            string updateSql =
                "UPDATE [Settings] SET [Data] = ? " +
                "WHERE [ID] = ? ";

            OleDbCommand oleDbCommand = new OleDbCommand(updateSql, conn);

            // Parameters follow the placeholder order: Data first, then the ID.
            oleDbCommand.Parameters.Add("Data", OleDbType.Char).Value = data;
            oleDbCommand.Parameters.Add("ID", OleDbType.Char).Value = "1";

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
        /// Metodo per ottenere dati serializzati dal database
        /// </summary>
        /// <returns></returns>
        public static string GetData()
        {
            if (Statics.Settings == null)
                throw new Exception("No config");
            else if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == String.Empty)
                throw new Exception("No config");


            string connString = Statics.Settings.ConnectionString;
            string _project = "";
            OleDbConnection conn = new OleDbConnection(connString);
            try
            {
                OleDbCommand cmd = new OleDbCommand("Select [Data] from Settings WHERE ID = ?", conn);
                cmd.Parameters.AddWithValue("ID", "1");
                conn.Open();
                OleDbDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    // A NULL Data value converts to "" through DBNull.ToString, which Load treats
                    // the same as having no stored settings.
                    _project = reader.GetValue(0).ToString();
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

            return _project;
        }

        /// <summary>
        /// Serializza project
        /// </summary>
        /// <param name="project">Progetto</param>
        /// <returns></returns>
        public static string SerializeData(Project project)
        {
            string data = "";
            try
            {
                // The serializer is built from the runtime type of project, so a subclass
                // serializes its own members too; a null project throws at GetType and the catch
                // leaves "".
                XmlSerializer _Serializer = new XmlSerializer(project.GetType());
                System.IO.StringWriter Writer = new System.IO.StringWriter();
                _Serializer.Serialize(Writer, project);
                data = Writer.ToString();
                Writer.Close();
                Writer.Dispose();
            }
            catch (Exception)
            { }
            // Any failure leaves data as "", which Save reads as nothing to store.
            return data;
        }

        /// <summary>
        /// Deserializza project
        /// </summary>
        /// <param name="serializedXml">SerializedXmlProject</param>
        /// <returns></returns>
        public static Project DeserializeData(string serializedXml)
        {
            Project data = null;
            try
            {
                XmlSerializer _Deserializer = new System.Xml.Serialization.XmlSerializer(typeof(Project));
                System.IO.StringReader Reader = new System.IO.StringReader(serializedXml);
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // DTDs are prohibited and no resolver is set, so a document containing a DTD fails
                // to parse, the exception is caught and null is returned.
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                using (XmlReader xmlReader = XmlReader.Create(Reader, readerSettings))
                {
                    data = (Project)_Deserializer.Deserialize(xmlReader);
                }
                Reader.Close();
                Reader.Dispose();
            }
            catch (Exception)
            { }

            // Null signals any parse or type error, which Load treats as failure.
            return data;
        }

        /// <summary>
        /// Salva la configurazione corrente sul database
        /// </summary>
        /// <returns></returns>
        public static bool Save()
        {
            try
            {
                // If Statics.Settings is null this dereference throws and the catch returns false.
                string data = SerializeData(Statics.Settings.Project);
                if (data != "")
                {
                    return SetData(data);
                }
                return false;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Carica la configurazione corrente dal database
        /// </summary>
        /// <returns></returns>
        public static bool Load()
        {
            try
            {
                string data = GetData();
                // "" means no row or a NULL value; Load then returns false and keeps the current
                // Project.
                if (data != "")
                {
                    Project _project = DeserializeData(data);
                    if (_project == null)
                        return false;

                    // Assigned only after a successful parse, so an unreadable stored document
                    // never clears the settings already in memory.
                    Statics.Settings.Project = _project;
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
    }
}
