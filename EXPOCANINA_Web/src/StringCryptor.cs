/*
 * Encrypts and decrypts strings with Triple DES, using a key made from an MD5 hash of the
 * passphrase, ECB mode and PKCS7 padding. EncryptString turns UTF-8 text into Base64 and then
 * URL-encodes it. DecryptString undoes each step in reverse order, so it needs the same
 * passphrase.
 */
using System.Text;
using System.Security.Cryptography;

namespace EXPOCANINA_Web
{
    /// <summary>
    /// Classe per criptare/decriptare stringhe
    /// </summary>
    public static class StringCryptor
    {

        /// <summary>
        /// Cripta una stringa
        /// </summary>
        /// <param name="Message">Stringa da criptare (UTF8)</param>
        /// <param name="Passphrase">Passphrase per la criptazione</param>
        /// <returns>Stringa criptata (base 64, urlencode)</returns>
        public static string EncryptString(string Message, string Passphrase)
        {
            byte[] Results;
            System.Text.UTF8Encoding UTF8 = new System.Text.UTF8Encoding();
            MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider();
            // MD5 yields 16 bytes, which Triple DES takes as a two-part key, so any passphrase
            // length gives a valid key.
            byte[] TDESKey = HashProvider.ComputeHash(UTF8.GetBytes(Passphrase));
            TripleDESCryptoServiceProvider TDESAlgorithm = new TripleDESCryptoServiceProvider();
            TDESAlgorithm.Key = TDESKey;
            // ECB uses no IV, so decryption needs only the passphrase, and equal messages under
            // one passphrase give equal output.
            TDESAlgorithm.Mode = CipherMode.ECB;
            // PKCS7 pads to whole 8-byte blocks: a 5-byte message gives 8 bytes of ciphertext, and
            // an 8-byte message gives 16.
            TDESAlgorithm.Padding = PaddingMode.PKCS7;
            byte[] DataToEncrypt = UTF8.GetBytes(Message);
            try
            {
                ICryptoTransform Encryptor = TDESAlgorithm.CreateEncryptor();
                Results = Encryptor.TransformFinalBlock(DataToEncrypt, 0, DataToEncrypt.Length);
            }
            finally
            {
                // Running in finally clears key material even when the transform throws.
                TDESAlgorithm.Clear();
                HashProvider.Clear();
            }
            string result = System.Convert.ToBase64String(Results);
            // Base64 may contain '+', '/' and '=', which are escaped here so the result can travel
            // in a URL.
            string resultUrlEncoded = System.Web.HttpUtility.UrlEncode(result);
            return resultUrlEncoded;
        }
        /// <summary>
        /// Decripta una stringa
        /// </summary>
        /// <param name="Message">Stringa da decriptare (base 64, url encoded)</param>
        /// <param name="Passphrase">Passphrase per la decriptazione</param>
        /// <returns>Stringa decriptata (UTF8)</returns>
        public static string DecryptString(string Message, string Passphrase)
        {
            // UrlDecode turns '+' into a space. Base64 never contains spaces, so putting '+' back
            // is lossless, even for input that was already decoded once.
            Message = System.Web.HttpUtility.UrlDecode(Message).Replace(" ", "+");
            byte[] Results;
            System.Text.UTF8Encoding UTF8 = new System.Text.UTF8Encoding();
            MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider();
            byte[] TDESKey = HashProvider.ComputeHash(UTF8.GetBytes(Passphrase));
            TripleDESCryptoServiceProvider TDESAlgorithm = new TripleDESCryptoServiceProvider();
            TDESAlgorithm.Key = TDESKey;
            TDESAlgorithm.Mode = CipherMode.ECB;
            TDESAlgorithm.Padding = PaddingMode.PKCS7;
            byte[] DataToDecrypt = System.Convert.FromBase64String(Message);
            try
            {
                ICryptoTransform Decryptor = TDESAlgorithm.CreateDecryptor();
                Results = Decryptor.TransformFinalBlock(DataToDecrypt, 0, DataToDecrypt.Length);
            }
            finally
            {
                TDESAlgorithm.Clear();
                HashProvider.Clear();
            }
            return UTF8.GetString(Results);
        }

    }
}
