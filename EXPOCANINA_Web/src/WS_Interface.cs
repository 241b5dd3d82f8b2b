using System;
using EXPOCANINA_DataStructures;

namespace EXPOCANINA_Web
{
    /// <summary>
    /// Proxy per accedere al servizio WS remoto
    /// </summary>
    public static class WS_Interface
    {

        #region Metodi per Utenti

        private static EXPOCANINA_DataStructures.Settings Settings { get { return Statics.Settings; } }

        private static WebServiceExpoCanina.WebServiceExpoCanina _ws = new WebServiceExpoCanina.WebServiceExpoCanina();

        /// <summary>
        /// Invia richiesta di creazione di un utente al WS remoto
        /// </summary>
        /// <param name="user">Utente da creare</param>
        /// <returns>Esito dell'operazione</returns>
        public static WSOperationResult CreaUtente(User user)
        {
            // create a web service user
            WebServiceExpoCanina.User webServiceUser = new WebServiceExpoCanina.User();

            // fill web service user
            try
            {
                webServiceUser.UserName = user.UserName;
                webServiceUser.Password = StringCryptor.EncryptString(user.Password, Settings.StringCryptorPassPhrase);
                webServiceUser.Nome = user.Nome;
                webServiceUser.Cognome = user.Cognome;
            }
            catch
            {
                throw new WSException("Errore lato client");
            }

            // call
            WebServiceExpoCanina.WSOperationResult res = null;
            try
            {
                res = _ws.CreaUtente(webServiceUser);   
            }
            catch (Exception exc)
            {
                return new WSOperationResult(false, "Errore lato server: " + exc.Message);
            }

            // fill
            WSOperationResult retRes = new WSOperationResult();
            retRes.OperationSuccess = res.OperationSuccess;
            retRes.Message = res.Message;

            // return
            return retRes;

        }

        /// <summary>
        /// Invia richiesta di modifica utente al WS remoto
        /// </summary>
        /// <param name="user">Utente da modificare</param>
        /// <returns>Esito dell'operazione</returns>
        public static WSOperationResult ModificaUtente(User user)
        {
            // create a web service user
            WebServiceExpoCanina.User webServiceUser = new WebServiceExpoCanina.User();

            // fill web service user
            try
            {
                webServiceUser.UserName = user.UserName;
                webServiceUser.Password = StringCryptor.EncryptString(user.Password, Settings.StringCryptorPassPhrase);
                webServiceUser.Nome = user.Nome;
                webServiceUser.Cognome = user.Cognome;
            }
            catch
            {
                throw new WSException("Errore lato client");
            }

            // call
            WebServiceExpoCanina.WSOperationResult res = null;
            try
            {
                res = _ws.ModificaUtente(webServiceUser);
            }
            catch (Exception exc)
            {
                return new WSOperationResult(false, "Errore lato server: " + exc.Message);
            }

            // fill
            WSOperationResult retRes = new WSOperationResult();
            retRes.OperationSuccess = res.OperationSuccess;
            retRes.Message = res.Message;

            // return
            return retRes;

        }

        /// <summary>
        /// Invia richiesta di cancellazione utente al WS remoto
        /// </summary>
        /// <param name="user">Utente da cancellare</param>
        /// <returns>Esito dell'operazione</returns>
        public static WSOperationResult CancellaUtente(User user)
        {
            // create a web service user
            WebServiceExpoCanina.User webServiceUser = new WebServiceExpoCanina.User();

            // fill web service user
            try
            {
                webServiceUser.UserName = user.UserName;
                webServiceUser.Password = StringCryptor.EncryptString(user.Password, Settings.StringCryptorPassPhrase);
                webServiceUser.Nome = user.Nome;
                webServiceUser.Cognome = user.Cognome;
            }
            catch
            {
                throw new WSException("Errore lato client");
            }

            // call
            WebServiceExpoCanina.WSOperationResult res = null;
            try
            {
                res = _ws.CancellaUtente(webServiceUser);
            }
            catch (Exception exc)
            {
                return new WSOperationResult(false, "Errore lato server: " + exc.Message);
            }

            // fill
            WSOperationResult retRes = new WSOperationResult();
            retRes.OperationSuccess = res.OperationSuccess;
            retRes.Message = res.Message;

            // return
            return retRes;

        }

        #endregion

        #region Metodi per Mostre

        /// <summary>
        /// Invia richiesta di creazione di una mostra al WS remoto
        /// </summary>
        /// <param name="user">Utente richiedente</param>
        /// <param name="mostra">Mostra da creare</param>
        /// <returns>Esito dell'operazione (se l'operazione ha successo la proprietà ResultObj sarà valorizzata con la base http del percorso ove verranno messi i dati della mostra)</returns>
        public static WSOperationResult CreaMostra(User user, Mostra mostra)
        {
            // create a web service user
            WebServiceExpoCanina.User webServiceUser = new WebServiceExpoCanina.User();

            // fill web service user
            try
            {
                webServiceUser.UserName = user.UserName;
                webServiceUser.Password = StringCryptor.EncryptString(user.Password, Settings.StringCryptorPassPhrase);
                webServiceUser.Nome = user.Nome;
                webServiceUser.Cognome = user.Cognome;
            }
            catch
            {
                throw new WSException("Errore lato client");
            }

            // create a web service mostra
            WebServiceExpoCanina.Mostra webServiceMostra = new WebServiceExpoCanina.Mostra();

            // fill web service mostra
            try
            {
                webServiceMostra.Data = mostra.Data;
                webServiceMostra.ID = mostra.ID;
                webServiceMostra.Luogo = mostra.Luogo;
                webServiceMostra.Nome = mostra.Nome;
                webServiceMostra.User = webServiceUser;
            }
            catch
            {
                throw new WSException("Errore lato client");
            }

            // call
            WebServiceExpoCanina.WSOperationResult res = null;
            try
            {
                res = _ws.CreaMostra(webServiceUser, webServiceMostra);
            }
            catch (Exception exc)
            {
                return new WSOperationResult(false, "Errore lato server: " + exc.Message);
            }

            // fill
            WSOperationResult retRes = new WSOperationResult();
            retRes.OperationSuccess = res.OperationSuccess;
            retRes.Message = res.Message;
            retRes.ResultObj = res.ResultObj;

            // return
            return retRes;

        }

        /// <summary>
        /// Restituisce la dimensione massima del buffer per il WS
        /// </summary>
        /// <returns>Esito dell'operazione (se successo la variabile ResultObj sarà valorizzata con la dimensione massima del buffer del WS)</returns>
        public static WSOperationResult GetBufferDatiMostra()
        {
            // call
            WebServiceExpoCanina.WSOperationResult res = null;
            try
            {
                res = _ws.GetBufferDatiMostra();
            }
            catch (Exception exc)
            {
                return new WSOperationResult(false, "Errore lato server: " + exc.Message);
            }

            // fill
            WSOperationResult retRes = new WSOperationResult();
            retRes.OperationSuccess = res.OperationSuccess;
            retRes.Message = res.Message;
            retRes.ResultObj = res.ResultObj;

            // return
            return retRes;
        }

        /// <summary>
        /// Aggiorna i dati di una mostra con il buffer passato
        /// </summary>
        /// <param name="user">Utente richiedente</param>
        /// <param name="mostra">Mostra da aggiornare</param>
        /// <param name="buffer">Buffer da aggiornare</param>
        /// <param name="offset">Offset dal quale si scriveranno i dati nel file</param>
        /// <param name="complete">Flag per indicare se è il buffer finale per l'operazione</param>
        /// <returns>Esito dell'operazione</returns>
        public static WSOperationResult AggiornaDatiMostra(User user, Mostra mostra, byte[] buffer, long offset, bool complete)
        {
            // create a web service user
            WebServiceExpoCanina.User webServiceUser = new WebServiceExpoCanina.User();

            // fill web service user
            try
            {
                webServiceUser.UserName = user.UserName;
                webServiceUser.Password = StringCryptor.EncryptString(user.Password, Settings.StringCryptorPassPhrase);
                webServiceUser.Nome = user.Nome;
                webServiceUser.Cognome = user.Cognome;
            }
            catch
            {
                throw new WSException("Errore lato client");
            }

            // create a web service mostra
            WebServiceExpoCanina.Mostra webServiceMostra = new WebServiceExpoCanina.Mostra();

            // fill web service mostra
            try
            {
                webServiceMostra.Data = mostra.Data;
                webServiceMostra.ID = mostra.ID;
                webServiceMostra.Luogo = mostra.Luogo;
                webServiceMostra.Nome = mostra.Nome;
                webServiceMostra.User = webServiceUser;
            }
            catch
            {
                throw new WSException("Errore lato client");
            }

            // call
            WebServiceExpoCanina.WSOperationResult res = null;
            try
            {
                res = _ws.AggiornaDatiMostra(webServiceUser, webServiceMostra, buffer, offset, complete);
            }
            catch (Exception exc)
            {
                return new WSOperationResult(false, "Errore lato server: " + exc.Message);
            }

            // fill
            WSOperationResult retRes = new WSOperationResult();
            retRes.OperationSuccess = res.OperationSuccess;
            retRes.Message = res.Message;

            // return
            return retRes;
        }

        /// <summary>
        /// Invia richiesta di cancellazione di una mostra al WS remoto
        /// </summary>
        /// <param name="user">Utente richiedente</param>
        /// <param name="mostra">Mostra da cancellare</param>
        /// <returns>Esito dell'operazione</returns>
        public static WSOperationResult CancellaMostra(User user, Mostra mostra)
        {
            // create a web service user
            WebServiceExpoCanina.User webServiceUser = new WebServiceExpoCanina.User();

            // fill web service user
            try
            {
                webServiceUser.UserName = user.UserName;
                webServiceUser.Password = StringCryptor.EncryptString(user.Password, Settings.StringCryptorPassPhrase);
                webServiceUser.Nome = user.Nome;
                webServiceUser.Cognome = user.Cognome;
            }
            catch
            {
                throw new WSException("Errore lato client");
            }

            // create a web service mostra
            WebServiceExpoCanina.Mostra webServiceMostra = new WebServiceExpoCanina.Mostra();

            // fill web service mostra
            try
            {
                webServiceMostra.Data = mostra.Data;
                webServiceMostra.ID = mostra.ID;
                webServiceMostra.Luogo = mostra.Luogo;
                webServiceMostra.Nome = mostra.Nome;
                webServiceMostra.User = webServiceUser;
            }
            catch
            {
                throw new WSException("Errore lato client");
            }

            WebServiceExpoCanina.WSOperationResult res = null;
            try
            {
                res = _ws.CancellaMostra(webServiceUser, webServiceMostra);
            }
            catch (Exception exc)
            {
                return new WSOperationResult(false, "Errore lato server: " + exc.Message);
            }

            // fill
            WSOperationResult retRes = new WSOperationResult();
            retRes.OperationSuccess = res.OperationSuccess;
            retRes.Message = res.Message;

            // return
            return retRes;
        }

        /// <summary>
        /// Restituisce la base del'indirizzo http per i dati della mostra
        /// </summary>
        /// <param name="mostra">Mostra richiesta</param>
        /// <returns>Esito dell'operazione (se successo, la proprietà ResultObj sarà valorizzata con la base dell'indirizzo http per i dati della mostra)</returns>
        public static WSOperationResult GetMostraBaseHTTPAddress(Mostra mostra)
        {

            // create a web service user
            WebServiceExpoCanina.User webServiceUser = new WebServiceExpoCanina.User();

            // create a web service mostra
            WebServiceExpoCanina.Mostra webServiceMostra = new WebServiceExpoCanina.Mostra();

            // fill web service mostra
            try
            {
                webServiceMostra.Data = mostra.Data;
                webServiceMostra.ID = mostra.ID;
                webServiceMostra.Luogo = mostra.Luogo;
                webServiceMostra.Nome = mostra.Nome;
                webServiceMostra.User = webServiceUser;
            }
            catch
            {
                throw new WSException("Errore lato client");
            }

            WebServiceExpoCanina.WSOperationResult res = null;
            try
            {
                res = _ws.GetMostraBaseHTTPAddress(webServiceMostra);
            }
            catch (Exception exc)
            {
                return new WSOperationResult(false, "Errore lato server: " + exc.Message);
            }

            // fill
            WSOperationResult retRes = new WSOperationResult();
            retRes.OperationSuccess = res.OperationSuccess;
            retRes.Message = res.Message;
            retRes.ResultObj = res.ResultObj;

            // return
            return retRes;
        }

        #endregion

    }
}
