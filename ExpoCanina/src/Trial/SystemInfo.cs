using System;

namespace ExpoCanina.Trial
{
    /// <summary>
    /// Identità della macchina da cui si ricava il numero di serie
    /// </summary>
    public static class SystemInfo
    {
        /// <summary>
        /// Nome della macchina, numero di processori e sistema operativo
        /// </summary>
        public static string GetSystemInfo()
        {
            return Environment.MachineName + "|" + Environment.ProcessorCount + "|" + Environment.OSVersion.Platform;
        }
    }
}
