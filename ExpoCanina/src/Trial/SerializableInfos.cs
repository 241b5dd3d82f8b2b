using System;

namespace ExpoCanina.Trial
{
    /// <summary>
    /// Dati di registrazione salvati nel file di chiave
    /// </summary>
    [Serializable]
    public class SerializableInfos
    {
        public string Serial = string.Empty;
        public string ActivationKey = string.Empty;
        public string Name = string.Empty;
        public string Society = string.Empty;
    }
}
