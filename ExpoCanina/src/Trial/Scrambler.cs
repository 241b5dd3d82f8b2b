using System;
using System.Security.Cryptography;
using System.Text;

namespace ExpoCanina.Trial
{
    /// <summary>
    /// Trasformazioni da cui TrialManager ricava il numero di serie e il codice di attivazione
    /// </summary>
    public static class Scrambler
    {
        /// <summary>
        /// Impronta SHA-256 del testo, in esadecimale maiuscolo
        /// </summary>
        public static string ScrambleFinal(string text)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? string.Empty));
                return BitConverter.ToString(hash).Replace("-", "");
            }
        }

        /// <summary>
        /// I primi 16 caratteri del testo
        /// </summary>
        public static string Trimto16(string text)
        {
            return text.Length > 16 ? text.Substring(0, 16) : text;
        }

        public static string MakePassword(string serial)
        {
            char[] reversed = serial.ToCharArray();
            Array.Reverse(reversed);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < reversed.Length; i++)
                sb.Append(i % 2 == 0 ? char.ToLowerInvariant(reversed[i]) : reversed[i]).Append(i);
            return sb.ToString();
        }
    }
}
