/*
 * Stores and reads the pictures of a ranking in an OLE DB database. Each picture is XML-serialized
 * into a row of Immagini_Classifica and tied either to a registration, through Immagini_Iscrizioni
 * or Immagini_BIS, or to a group, through Immagini_Gruppi. Insert methods write the picture row
 * first and the link row second, each on its own short-lived connection. Lookups read a link table
 * for an image ID, then load and deserialize the picture by that ID. SetClassificaItem and
 * SetClassificaItemBIS replace pictures by deleting old ones before inserting new ones, and
 * GetClassifica rebuilds a ranking from cached registrations and groups plus those pictures.
 */
using EXPOCANINA_DataStructures;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Xml.Serialization;

namespace EXPOCANINA_DataBaseInterop
{
    public static class ClassificaHandler
    {
        /// <summary>
        /// Cache of registrations loaded by FillCache, where null means not loaded yet. Because it
        /// is static, it is shared by every caller in the process until ResetCache clears it.
        /// </summary>
        private static List<Iscrizione> _Iscrizioni = null;
        /// <summary>
        /// Cache of groups, filled and cleared together with _Iscrizioni.
        /// </summary>
        private static List<Raggruppamento> _Raggruppamenti = null;
               
        /// <summary>
        /// Loads each cache only while it is null, so repeated calls cost nothing once loaded. Call
        /// ResetCache first to force a reload from the database.
        /// </summary>
        private static void FillCache()
        {
            if (_Iscrizioni == null)
                _Iscrizioni = IscrizioniHandler.GetIscrizioni();

            if (_Raggruppamenti == null)
                _Raggruppamenti = RaggruppamentiHandler.GetAllRaggruppamentiValues();
        }

        /// <summary>
        /// Drops both caches so the next FillCache reloads them. GetClassifica does this on every
        /// call, so a ranking reflects the registrations and groups as they are now.
        /// </summary>
        public static void ResetCache()
        {
            _Iscrizioni = null;
            _Raggruppamenti = null;
        }

        #region SerializeImageObject
        /// <summary>
        /// Turns item into an XML string using its runtime type. Any failure, including a null
        /// item, is swallowed and yields the empty string. The insert and modify methods then store
        /// that empty string as the picture data.
        /// </summary>
        public static string SerializeData(ImageObject item)
        {
            string serializedXml = "";
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(item.GetType());
                StringWriter stringWriter = new StringWriter();
                xmlSerializer.Serialize(stringWriter, item);
                serializedXml = stringWriter.ToString();
                stringWriter.Close();
                stringWriter.Dispose();
            }
            catch (Exception ex)
            {
                //Just ignore the items
            }
            return serializedXml;
        }
        #endregion

        #region DeserializeimageObject
        /// <summary>
        /// Reads XML back as an ImageObject. It returns null instead of throwing when the text is
        /// null or not valid for that type, and callers treat null as a missing picture.
        /// </summary>
        public static ImageObject DeserializeData(string serializedXml)
        {
            ImageObject item = null;
            try
            {
                XmlSerializer deserializer = new XmlSerializer(typeof(ImageObject));
                StringReader stringReader = new StringReader(serializedXml);
                item = (ImageObject)deserializer.Deserialize(stringReader);
                stringReader.Close();
                stringReader.Dispose();
            }
            catch (Exception ex)
            {
                //Just ignore
            }
            return item;
        }
        #endregion

        #region Insert
        /// <summary>
        /// Saves a picture for a registration in two steps: the serialized picture row in
        /// Immagini_Classifica, then the link row in Immagini_Iscrizioni. The link is written only
        /// when the first insert succeeds. If the link insert fails, the picture row stays and
        /// false is returned. OleDb errors during the inserts give false, while missing config or
        /// null arguments and IDs throw.
        /// </summary>
        public static bool Insert(Iscrizione iscrizione, ImageObject item)
        {
            if (Statics.Settings == null)
                throw new Exception("No config");

            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == String.Empty)
                throw new Exception("No config");

            if (iscrizione == null)
                throw new Exception("No iscrizione");

            // Only null is rejected, so an empty ID passes these checks.
            if (iscrizione.ID == null)
                throw new Exception("No iscrizione id");

            if (item == null)
                throw new Exception("No item");

            if (item.ID == null)
                throw new Exception("No item id");


            // Serialize
            string serializedXml = SerializeData(item);

            // Starts true and is set to false only by an OleDbException from one of the inserts.
            bool success = true;
            string connectionString = Statics.Settings.ConnectionString;
            OleDbConnection myConnection = new OleDbConnection(connectionString);
            // Open is outside the try, so a connection failure propagates as an exception rather
            // than returning false.
            myConnection.Open();
            string queryString = "INSERT INTO [Immagini_Classifica] ([ID_Immagine], [ImageObject]) VALUES (?, ?)";
            OleDbCommand myCommand = new OleDbCommand(queryString, myConnection);
            // OLE DB binds ? placeholders by position, not by name, so parameters must be added in
            // the order their columns appear in the query.
            myCommand.Parameters.Add("ID_Immagine", OleDbType.Char).Value = item.ID;
            myCommand.Parameters.Add("ImageObject", OleDbType.Char).Value = serializedXml;
            try
            {
                myCommand.ExecuteNonQuery();
            }
            catch (OleDbException ex)
            {
                success = false;
            }
            finally
            {
                myConnection.Close();
            }

            // The same connection object is reopened for the link insert, since the finally above
            // has closed it.
            if (success)
            {
                //Try to insert ID...
                myConnection.Open();
                // The link row refers to item.ID, the key the first insert has just stored.
                queryString = "INSERT INTO [Immagini_Iscrizioni] ([ID_Immagine], [ID_Iscrizione]) VALUES (?, ?)";
                myCommand = new OleDbCommand(queryString, myConnection);
                myCommand.Parameters.Add("ID_Immagine", OleDbType.Char).Value = item.ID;
                myCommand.Parameters.Add("ID_Iscrizione", OleDbType.Char).Value = iscrizione.ID;
                try
                {
                    myCommand.ExecuteNonQuery();
                }
                catch (OleDbException ex)
                {
                    success = false;
                }
                finally
                {
                    myConnection.Close();
                }
            }


            return success;
        }

        /// <summary>
        /// Same two-step save as the registration Insert, but the link row goes to Immagini_BIS. A
        /// registration can therefore have one picture linked here and another in
        /// Immagini_Iscrizioni.
        /// </summary>
        public static bool InsertBIS(Iscrizione iscrizione, ImageObject item)
        {
            if (Statics.Settings == null)
                throw new Exception("No config");

            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == String.Empty)
                throw new Exception("No config");

            if (iscrizione == null)
                throw new Exception("No iscrizione");

            if (iscrizione.ID == null)
                throw new Exception("No iscrizione id");

            if (item == null)
                throw new Exception("No item");

            if (item.ID == null)
                throw new Exception("No item id");


            // Serialize
            string serializedXml = SerializeData(item);

            bool success = true;
            string connectionString = Statics.Settings.ConnectionString;
            OleDbConnection myConnection = new OleDbConnection(connectionString);
            myConnection.Open();
            string queryString = "INSERT INTO [Immagini_Classifica] ([ID_Immagine], [ImageObject]) VALUES (?, ?)";
            OleDbCommand myCommand = new OleDbCommand(queryString, myConnection);
            myCommand.Parameters.Add("ID_Immagine", OleDbType.Char).Value = item.ID;
            myCommand.Parameters.Add("ImageObject", OleDbType.Char).Value = serializedXml;
            try
            {
                myCommand.ExecuteNonQuery();
            }
            catch (OleDbException ex)
            {
                success = false;
            }
            finally
            {
                myConnection.Close();
            }

            if (success)
            {
                //Try to insert ID...
                myConnection.Open();
                queryString = "INSERT INTO [Immagini_BIS] ([ID_Immagine], [ID_Iscrizione]) VALUES (?, ?)";
                myCommand = new OleDbCommand(queryString, myConnection);
                myCommand.Parameters.Add("ID_Immagine", OleDbType.Char).Value = item.ID;
                myCommand.Parameters.Add("ID_Iscrizione", OleDbType.Char).Value = iscrizione.ID;
                try
                {
                    myCommand.ExecuteNonQuery();
                }
                catch (OleDbException ex)
                {
                    success = false;
                }
                finally
                {
                    myConnection.Close();
                }
            }


            return success;
        }

        /// <summary>
        /// Same two-step save, linking the picture to a group in Immagini_Gruppi by the group's ID.
        /// </summary>
        public static bool Insert(Raggruppamento raggruppamento, ImageObject item)
        {
            if (Statics.Settings == null)
                throw new Exception("No config");

            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == String.Empty)
                throw new Exception("No config");

            if (raggruppamento == null)
                throw new Exception("No raggruppamento");

            if (raggruppamento.ID == null)
                throw new Exception("No raggruppamento id");

            if (item == null)
                throw new Exception("No item");

            if (item.ID == null)
                throw new Exception("No item id");


            // Serialize
            string serializedXml = SerializeData(item);

            bool success = true;
            string connectionString = Statics.Settings.ConnectionString;
            OleDbConnection myConnection = new OleDbConnection(connectionString);
            myConnection.Open();
            string queryString = "INSERT INTO [Immagini_Classifica] ([ID_Immagine], [ImageObject]) VALUES (?, ?)";
            OleDbCommand myCommand = new OleDbCommand(queryString, myConnection);
            myCommand.Parameters.Add("ID_Immagine", OleDbType.Char).Value = item.ID;
            myCommand.Parameters.Add("ImageObject", OleDbType.Char).Value = serializedXml;
            try
            {
                myCommand.ExecuteNonQuery();
            }
            catch (OleDbException ex)
            {
                success = false;
            }
            finally
            {
                myConnection.Close();
            }

            if (success)
            {
                //Try to insert ID...
                myConnection.Open();
                queryString = "INSERT INTO [Immagini_Gruppi] ([ID_Immagine], [ID_Gruppo]) VALUES (?, ?)";
                myCommand = new OleDbCommand(queryString, myConnection);
                myCommand.Parameters.Add("ID_Immagine", OleDbType.Char).Value = item.ID;
                myCommand.Parameters.Add("ID_Gruppo", OleDbType.Char).Value = raggruppamento.ID;
                try
                {
                    myCommand.ExecuteNonQuery();
                }
                catch (OleDbException ex)
                {
                    success = false;
                }
                finally
                {
                    myConnection.Close();
                }
            }


            return success;
        }
        #endregion

        #region Modify
        /// <summary>
        /// Replaces the stored XML of an existing picture. It returns false without writing when
        /// CheckImageObjectExists finds no row for item.ID or throws. Otherwise it runs one UPDATE
        /// and reports OleDb errors as false. Link tables are not touched, so the picture stays
        /// attached to whatever it was linked to.
        /// </summary>
        public static bool Modify(ImageObject item)
        {
            // Serialize
            if (Statics.Settings == null)
                throw new Exception("No config");

            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == String.Empty)
                throw new Exception("No config");

            if (item == null)
                throw new Exception("No item");

            bool sqlresult;
            try
            {
                // CheckImageObjectExists returns the empty string when no row matches, so a
                // non-empty result means the row exists.
                sqlresult = CheckImageObjectExists(item.ID) != "";
                if (!sqlresult)
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }


            string serializedXml = SerializeData(item);

            bool success = true;


            string connectionString = Statics.Settings.ConnectionString;
            OleDbConnection myConnection = new OleDbConnection(connectionString);
            myConnection.Open();

            string queryString = "UPDATE [Immagini_Classifica] SET [ImageObject] = ? WHERE [ID_Immagine] = ? ";
            OleDbCommand myCommand = new OleDbCommand(queryString, myConnection);
            // Added before the ID because the SET placeholder comes before the WHERE placeholder
            // in the query.
            myCommand.Parameters.Add("ImageObject", OleDbType.Char).Value = serializedXml;
            myCommand.Parameters.Add("ID_Immagine", OleDbType.Char).Value = item.ID;
            try
            {
                myCommand.ExecuteNonQuery();
            }
            catch (OleDbException ex)
            {
                success = false;
            }
            finally
            {
                myConnection.Close();
            }

            return success;
        }
        #endregion

        #region Delete
        /// <summary>
        /// Removes the picture row; the database's relationships remove its link rows in
        /// Immagini_Iscrizioni, Immagini_BIS and Immagini_Gruppi.
        /// </summary>
        public static bool Delete(ImageObject item)
        {
            if (Statics.Settings == null)
                throw new Exception("No config");

            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == String.Empty)
                throw new Exception("No config");

            if (item == null)
                throw new Exception("No item");

            if (item.ID == null)
                throw new Exception("No item id");

            bool success = true;

            string connectionString = Statics.Settings.ConnectionString;
            OleDbConnection myConnection = new OleDbConnection(connectionString);
            myConnection.Open();
            // Deleting an ID with no row is not an error: ExecuteNonQuery affects zero rows and
            // success stays true.
            string queryString = "DELETE FROM [Immagini_Classifica] WHERE ID_Immagine = ?";
            OleDbCommand myCommand = new OleDbCommand(queryString, myConnection);
            myCommand.Parameters.Add("ID_Immagine", OleDbType.Char).Value = item.ID;
            try
            {
                myCommand.ExecuteNonQuery();
            }
            catch (OleDbException ex)
            {
                success = false;
            }
            finally
            {
                myConnection.Close();
            }

            return success;
        }

        /// <summary>
        /// Empties Immagini_Classifica; the database's relationships empty the link tables with it.
        /// </summary>
        public static bool DeleteAll()
        {
            if (Statics.Settings == null)
                throw new Exception("No config");

            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == String.Empty)
                throw new Exception("No config");

            bool success = true;

            string connectionString = Statics.Settings.ConnectionString;
            OleDbConnection myConnection = new OleDbConnection(connectionString);
            myConnection.Open();
            // No WHERE clause, so every picture row is removed in one statement.
            string queryString = "DELETE FROM [Immagini_Classifica]";
            OleDbCommand myCommand = new OleDbCommand(queryString, myConnection);
            try
            {
                myCommand.ExecuteNonQuery();
            }
            catch (OleDbException ex)
            {
                success = false;
            }
            finally
            {
                myConnection.Close();
            }

            return success;
        }
        #endregion

        #region GetImageObject
        /// <summary>
        /// Loads one picture by its ID, or returns null when no row matches or the stored XML does
        /// not deserialize. It fills the cache first, so after ResetCache the first call also loads
        /// registrations and groups.
        /// </summary>
        public static ImageObject GetImmagineImageObject(string ID)
        {
            if (Statics.Settings == null)
                throw new Exception("No config");

            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == String.Empty)
                throw new Exception("No config");

            if (ID == null)
                throw new Exception("No ID");

            FillCache();

            string connectionString = Statics.Settings.ConnectionString;

            ImageObject item = null;

            OleDbConnection myConnection = new OleDbConnection(connectionString);
            try
            {
                OleDbCommand myCommand = new OleDbCommand("Select [ID_Immagine], [ImageObject] from Immagini_Classifica WHERE ID_Immagine = ?", myConnection);
                // AddWithValue infers the parameter type from ID, while the insert and link
                // queries bind IDs as OleDbType.Char.
                myCommand.Parameters.AddWithValue("ID_Immagine", ID);                
                myConnection.Open();

                OleDbDataReader myReader = myCommand.ExecuteReader();

                // If several rows share the ID, the loop keeps the last one read.
                while (myReader.Read())
                {
                    //Get Image

                    string serializedXml = myReader.GetString(1);
                    item = DeserializeData(serializedXml);
                    if (item != null)
                    {
                        // The ID column overwrites whatever ID the XML held, so the returned
                        // object carries the database key.
                        item.ID = myReader.GetString(0);

                    }

                }
                myReader.Close();
            }
            catch (Exception ex)
            {
                // Errors from the query or from reading a column are rethrown, and the finally
                // still closes the connection.
                throw ex;
            }
            finally
            {
                myConnection.Close();
            }

            return item;
        }
        #endregion

        #region GetImageObjects
        /// <summary>
        /// Returns every picture in Immagini_Classifica whose XML deserializes, each with its ID
        /// taken from its row. Rows whose XML fails are skipped, and an empty table gives an empty
        /// list.
        /// </summary>
        public static List<ImageObject> GetImageObjects()
        {
            if (Statics.Settings == null)
                throw new Exception("No config");

            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == String.Empty)
                throw new Exception("No config");

            string connectionString = Statics.Settings.ConnectionString;
            List<ImageObject> tempImageObjects = new List<ImageObject>();

            OleDbConnection myConnection = new OleDbConnection(connectionString);
            try
            {
                OleDbCommand myCommand = new OleDbCommand("Select [ID_Immagine], [ImageObject] from Immagini_Classifica", myConnection);
                myConnection.Open();

                OleDbDataReader myReader = myCommand.ExecuteReader();

                while (myReader.Read())
                {
                    //Get Image
                    ImageObject item = null;

                    string serializedXml = myReader.GetString(1);
                    item = DeserializeData(serializedXml);
                    if (item != null)
                    {
                        item.ID = myReader.GetString(0);

                    }

                    if (item != null)
                    {
                        tempImageObjects.Add(item);
                    }

                }
                myReader.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                myConnection.Close();
            }

            return tempImageObjects;
        }
        #endregion

        #region GetImageObjectsIDInIscrizioni
        /// <summary>
        /// Finds the picture linked to a registration, or returns the empty string when there is no
        /// link. If more than one link row matches, the last one read is returned.
        /// </summary>
        public static string GetImageObjectIDInIscrizioni(string ID_Iscrizione)
        {
            if (Statics.Settings == null)
                throw new Exception("No config");

            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == String.Empty)
                throw new Exception("No config");

            string connectionString = Statics.Settings.ConnectionString;
            string imageID = "";

            OleDbConnection myConnection = new OleDbConnection(connectionString);
            try
            {
                OleDbCommand myCommand = new OleDbCommand("Select [ID_Immagine] from Immagini_Iscrizioni where [ID_Iscrizione] = ?", myConnection);
                myCommand.Parameters.Add("ID_Iscrizione", OleDbType.Char).Value = ID_Iscrizione;
                myConnection.Open();

                OleDbDataReader myReader = myCommand.ExecuteReader();

                while (myReader.Read())
                {
                    //Get Image ID
                    imageID = myReader.GetString(0);
                }
                myReader.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                myConnection.Close();
            }

            return imageID;
        }

        /// <summary>
        /// Same lookup as GetImageObjectIDInIscrizioni, but run against Immagini_BIS.
        /// </summary>
        public static string GetImageObjectIDInBIS(string ID_Iscrizione)
        {
            if (Statics.Settings == null)
                throw new Exception("No config");

            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == String.Empty)
                throw new Exception("No config");

            string connectionString = Statics.Settings.ConnectionString;
            string imageID = "";

            OleDbConnection myConnection = new OleDbConnection(connectionString);
            try
            {
                OleDbCommand myCommand = new OleDbCommand("Select [ID_Immagine] from Immagini_BIS where [ID_Iscrizione] = ?", myConnection);
                myCommand.Parameters.Add("ID_Iscrizione", OleDbType.Char).Value = ID_Iscrizione;
                myConnection.Open();

                OleDbDataReader myReader = myCommand.ExecuteReader();

                while (myReader.Read())
                {
                    //Get Image ID
                    imageID = myReader.GetString(0);
                }
                myReader.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                myConnection.Close();
            }

            return imageID;
        }

        /// <summary>
        /// Lists the picture IDs of every registration link in reader order; an empty table gives
        /// an empty list.
        /// </summary>
        public static List<string> GetImageObjectsIDInIscrizioni()
        {
            if (Statics.Settings == null)
                throw new Exception("No config");

            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == String.Empty)
                throw new Exception("No config");

            string connectionString = Statics.Settings.ConnectionString;
            List<string> imageIDs = new List<string>();

            OleDbConnection myConnection = new OleDbConnection(connectionString);
            try
            {
                OleDbCommand myCommand = new OleDbCommand("Select [ID_Immagine] from Immagini_Iscrizioni", myConnection);
                myConnection.Open();

                OleDbDataReader myReader = myCommand.ExecuteReader();

                while (myReader.Read())
                {
                    //Get Image ID
                    imageIDs.Add(myReader.GetString(0));
                }
                myReader.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                myConnection.Close();
            }

            return imageIDs;
        }
        #endregion

        #region GetImageObjectsIDInRaggruppamenti
        /// <summary>
        /// Lists the picture IDs of every group link in reader order; an empty table gives an empty
        /// list.
        /// </summary>
        public static List<string> GetImageObjectsIDInRaggruppamenti()
        {
            if (Statics.Settings == null)
                throw new Exception("No config");

            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == String.Empty)
                throw new Exception("No config");

            string connectionString = Statics.Settings.ConnectionString;
            List<string> imageIDs = new List<string>();

            OleDbConnection myConnection = new OleDbConnection(connectionString);
            try
            {
                OleDbCommand myCommand = new OleDbCommand("Select [ID_Immagine] from Immagini_Gruppi", myConnection);
                myConnection.Open();

                OleDbDataReader myReader = myCommand.ExecuteReader();

                while (myReader.Read())
                {
                    //Get Image ID
                    imageIDs.Add(myReader.GetString(0));
                }
                myReader.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                myConnection.Close();
            }

            return imageIDs;
        }

        /// <summary>
        /// Finds the picture linked to a group, or returns the empty string when there is none.
        /// With several matching rows, the last one read wins.
        /// </summary>
        public static string GetImageObjectIDInRaggruppamenti(string ID_Gruppo)
        {
            if (Statics.Settings == null)
                throw new Exception("No config");

            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == String.Empty)
                throw new Exception("No config");

            string connectionString = Statics.Settings.ConnectionString;
            string imageID = "";

            OleDbConnection myConnection = new OleDbConnection(connectionString);
            try
            {
                OleDbCommand myCommand = new OleDbCommand("Select [ID_Immagine] from Immagini_Gruppi where [ID_Gruppo] = ?", myConnection);
                myCommand.Parameters.Add("ID_Gruppo", OleDbType.Char).Value = ID_Gruppo;
                myConnection.Open();

                OleDbDataReader myReader = myCommand.ExecuteReader();

                while (myReader.Read())
                {
                    //Get Image ID
                    imageID = myReader.GetString(0);
                }
                myReader.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                myConnection.Close();
            }

            return imageID;
        }
        #endregion

        #region CheckImageObjectExists
        /// <summary>
        /// Returns id itself when a picture row with that ID exists, and the empty string
        /// otherwise. Modify uses this as an existence test.
        /// </summary>
        public static string CheckImageObjectExists(string id)
        {
            if (Statics.Settings == null)
                throw new Exception("No config");

            if (Statics.Settings.ConnectionString == null || Statics.Settings.ConnectionString == String.Empty)
                throw new Exception("No config");

            string connectionString = Statics.Settings.ConnectionString;
            string imageID = "";

            OleDbConnection myConnection = new OleDbConnection(connectionString);
            try
            {
                OleDbCommand myCommand = new OleDbCommand("Select [ID_Immagine] from Immagini_Classifica WHERE ID_Immagine = ?", myConnection);

                myCommand.Parameters.AddWithValue("ID_Immagine", id);
                myConnection.Open();

                OleDbDataReader myReader = myCommand.ExecuteReader();

                while (myReader.Read())
                {
                    //Get Image ID
                    imageID = myReader.GetString(0);
                }
                myReader.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                myConnection.Close();
            }

            return imageID;
        }
        #endregion

        #region SetClassifica
        /// <summary>
        /// Writes the pictures of one ranking entry. The group's old picture is always deleted,
        /// even when item.PictureRaggruppamento is null, so passing no group picture removes the
        /// stored one. For first, second and third place, the old picture is deleted only when a
        /// new one is supplied, so a null picture keeps what is stored. Steps run in order and stop
        /// at the first failure, leaving earlier changes in place. item.Raggruppamento must be
        /// non-null.
        /// </summary>
        public static bool SetClassificaItem(ClassificaItem item)
        {
            if (item == null)
                return false;

            //Elimina item in Raggruppamenti
            string ID_Immagine_Raggruppamenti = GetImageObjectIDInRaggruppamenti(item.Raggruppamento.ID);
            // Starts true so that, when no old group picture exists, the check below lets the
            // insert go ahead.
            bool result = true;
            // Deleting before inserting keeps at most one linked picture per group, so
            // GetImageObjectIDInRaggruppamenti then returns the new one.
            if (ID_Immagine_Raggruppamenti != String.Empty)
            {
                ImageObject obj = new ImageObject();
                obj.ID = ID_Immagine_Raggruppamenti;
                // Delete removes the Immagini_Classifica row and, through the relationship, its
                // Immagini_Gruppi link row.
                result = Delete(obj);
            }

            if (result == false)
                return false;

            //Set Picture Raggruppamento
            if (item.PictureRaggruppamento != null)
                result = Insert(item.Raggruppamento, item.PictureRaggruppamento);

            if (result == false)
                return false;

            //Primo
            if (item.Primo != null)
            {
                // The lookup and delete happen only when a replacement is given; otherwise the
                // current first-place picture stays.
                if (item.PicturePrimo != null)
                {
                    string ID_Immagine_Iscrizioni = GetImageObjectIDInIscrizioni(item.Primo.ID);
                    if (ID_Immagine_Iscrizioni != String.Empty)
                    {
                        ImageObject obj = new ImageObject();
                        obj.ID = ID_Immagine_Iscrizioni;
                        result = Delete(obj);
                    }

                    if (result == false)
                        return false;
                }


                //Set Picture primo
                if (item.PicturePrimo != null)
                    result = Insert(item.Primo, item.PicturePrimo);


                if (result == false)
                    return false;
            }

            //Secondo
            if (item.Secondo != null)
            {
                // Same replace rule as first place, applied to the second-place registration.
                if (item.PictureSecondo != null)
                {
                    string ID_Immagine_Iscrizioni = GetImageObjectIDInIscrizioni(item.Secondo.ID);
                    if (ID_Immagine_Iscrizioni != String.Empty)
                    {
                        ImageObject obj = new ImageObject();
                        obj.ID = ID_Immagine_Iscrizioni;
                        result = Delete(obj);
                    }

                    if (result == false)
                        return false;
                }


                //Set Picture Secondo
                if (item.PictureSecondo != null)
                    result = Insert(item.Secondo, item.PictureSecondo);

                if (result == false)
                    return false;
            }

            //Terzo
            if (item.Terzo != null)
            {
                // Same replace rule, applied to the third-place registration.
                if (item.PictureTerzo != null)
                {
                    string ID_Immagine_Iscrizioni = GetImageObjectIDInIscrizioni(item.Terzo.ID);
                    if (ID_Immagine_Iscrizioni != String.Empty)
                    {
                        ImageObject obj = new ImageObject();
                        obj.ID = ID_Immagine_Iscrizioni;
                        result = Delete(obj);
                    }

                    if (result == false)
                        return false;
                }


                //Set Picture Terzo
                if (item.PictureTerzo != null)
                    result = Insert(item.Terzo, item.PictureTerzo);

                if (result == false)
                    return false;
            }

            // Every false result has already returned, so this is always true.
            return result;
        }

        /// <summary>
        /// Writes only the first-place picture, linked through Immagini_BIS, using the same
        /// delete-then-insert rule as SetClassificaItem. The old link is looked up and deleted only
        /// when a new picture is supplied. The group, second and third fields of item are not read.
        /// </summary>
        public static bool SetClassificaItemBIS(ClassificaItem item)
        {
            if (item == null)
                return false;

            bool result = true;

            //Primo
            if (item.Primo != null)
            {
                if (item.PicturePrimo != null)
                {
                    // Looks in Immagini_BIS, not Immagini_Iscrizioni, so the registration's
                    // picture in the normal ranking is left alone.
                    string ID_Immagine_Iscrizioni = GetImageObjectIDInBIS(item.Primo.ID);
                    if (ID_Immagine_Iscrizioni != String.Empty)
                    {
                        ImageObject obj = new ImageObject();
                        obj.ID = ID_Immagine_Iscrizioni;
                        result = Delete(obj);
                    }

                    if (result == false)
                        return false;
                }


                //Set Picture primo
                if (item.PicturePrimo != null)
                    result = InsertBIS(item.Primo, item.PicturePrimo);


                if (result == false)
                    return false;
            }           

            return result;
        }
        #endregion

        #region GetClassifica
        /// <summary>
        /// Builds a ranking from freshly reloaded registrations and groups. With bis set, it first
        /// fills BestInShow from a registration whose position ID is "BIS", together with its
        /// Immagini_BIS picture. Then, for each group matching ID_Raggruppamento, or for every
        /// group when that is null or empty, it builds one entry. Each entry holds the group
        /// picture and the registrations placed 1R or BIS, 2R and 3R, with their
        /// Immagini_Iscrizioni pictures.
        /// </summary>
        public static Classifica GetClassifica(String ID_Raggruppamento, bool bis)
        {
            Classifica result = new Classifica();

            // Reset before fill forces both caches to reload from the database.
            ResetCache();

            FillCache();

            // Elementi starts empty, so a filter matching no group returns a ranking with no
            // entries.
            result.Elementi = new List<ClassificaItem>();

            if (bis)
            {
                foreach (Iscrizione iscrizione in _Iscrizioni)
                {
                    Posizione pos = iscrizione.Posizione;
                    if (pos != null)
                    {
                        if (pos.ID == "BIS")
                        {
                            // A new item is made for each match, so a later BIS registration in
                            // list order replaces an earlier one entirely, picture included.
                            result.BestInShow = new ClassificaItem();
                            result.BestInShow.ID = "BIS";
                            result.BestInShow.Primo = iscrizione;
                            // This picture comes from Immagini_BIS, separate from any picture the
                            // same registration has in Immagini_Iscrizioni.
                            string ID = GetImageObjectIDInBIS(iscrizione.ID);
                            if (ID != String.Empty) //Check if the record actually exists
                            {
                                ImageObject img = GetImmagineImageObject(ID);
                                if (img != null)
                                {
                                    result.BestInShow.PicturePrimo = img;
                                }
                            }
                        }
                    }
                }
            }

            // counter feeds entry IDs of the form C<n>. It rises by one for each registration
            // outside the group being scanned and by one after each entry. Example with groups G1
            // and G2, registration a in G1, and b and c in G2: G1 gets C3, counter becomes 4, a
            // raises it to 5, and G2 gets C5.
            int counter = 1;
            foreach (Raggruppamento raggruppamento in _Raggruppamenti)
            {
                // Groups skipped by this filter do not advance counter.
                if (ID_Raggruppamento == null || ID_Raggruppamento == "" || ID_Raggruppamento == raggruppamento.ID)
                {
                    //Is indentro oppure se non ho specificato un raggruppamento...
                    ClassificaItem item = new ClassificaItem();
                    item.Raggruppamento = raggruppamento;
                    string ID = GetImageObjectIDInRaggruppamenti(raggruppamento.ID);
                    if (ID != String.Empty) //Check if the record actually exists
                    {
                        ImageObject img = GetImmagineImageObject(ID);
                        if (img != null)
                        {
                            item.PictureRaggruppamento = img;
                        }
                    }
                    foreach (Iscrizione iscrizione in _Iscrizioni)
                    {
                        // Every cached registration needs a non-null Raggruppamento, or this
                        // comparison throws.
                        if (iscrizione.Raggruppamento.ID != raggruppamento.ID)
                        {
                            counter += 1;
                            continue;
                        }

                        Posizione pos = iscrizione.Posizione;
                        if (pos != null)
                        {
                            // Registrations with no position, or with any other position ID, are
                            // left out of the entry.
                            if (pos.ID == "BIS" || pos.ID == "1R" || pos.ID == "2R" || pos.ID == "3R")
                            {
                                // A BIS registration also fills first place in its own group. When
                                // several registrations share a place, the last in list order sets
                                // the registration, but a picture is set only when one is found,
                                // so an earlier picture can remain.
                                if (pos.ID == "1R" || pos.ID == "BIS")
                                {
                                    item.Primo = iscrizione;
                                }

                                if (pos.ID == "2R")
                                {
                                    item.Secondo = iscrizione;
                                }

                                if (pos.ID == "3R")
                                {
                                    item.Terzo = iscrizione;
                                }

                                // A missing link or an unreadable picture leaves the picture field
                                // unset rather than failing the whole ranking.
                                string imageID = GetImageObjectIDInIscrizioni(iscrizione.ID);
                                if (imageID != String.Empty) //Check if the record actually exists
                                {
                                    ImageObject img = GetImmagineImageObject(imageID);
                                    if (img != null)
                                    {
                                        if (pos.ID == "1R" || pos.ID == "BIS")
                                        {
                                            item.PicturePrimo = img;
                                        }

                                        if (pos.ID == "2R" )
                                        {
                                            item.PictureSecondo = img;
                                        }

                                        if (pos.ID == "3R")
                                        {
                                            item.PictureTerzo = img;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Assigned after the registration scan, so the increments for registrations in
                    // other groups are already included.
                    item.ID = "C" + counter.ToString();
                    result.Elementi.Add(item);
                    counter += 1;
                }
            }

            return result;
        }

        /// <summary>
        /// Linear search of the group cache by ID. It returns null when the cache is not loaded or
        /// no group matches, and it never loads the cache itself.
        /// </summary>
        private static Raggruppamento GetRaggruppamento(string ID)
        {
            if (_Raggruppamenti != null)
            {
                foreach(Raggruppamento item in _Raggruppamenti)
                {
                    if (item.ID == ID)
                        return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Same lookup over the registration cache, with the same null results.
        /// </summary>
        private static Iscrizione GetIscrizione(string ID)
        {
            if (_Iscrizioni != null)
            {
                foreach (Iscrizione item in _Iscrizioni)
                {
                    if (item.ID == ID)
                        return item;
                }
            }

            return null;
        }
        #endregion
    }
}
