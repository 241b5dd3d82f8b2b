using System;

namespace EXPOCANINA_Web
{
    /// <summary>
    /// Errore nella preparazione di una chiamata al web service
    /// </summary>
    public class WSException : Exception
    {
        public WSException(string message) : base(message)
        {
        }
    }
}
