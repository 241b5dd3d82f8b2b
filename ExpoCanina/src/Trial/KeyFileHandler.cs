using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace ExpoCanina.Trial
{
    /// <summary>
    /// Scrive e legge il file di chiave
    /// </summary>
    public static class KeyFileHandler
    {
        public static void WriteFile(string fileName, object info)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Create))
            {
                new BinaryFormatter().Serialize(stream, info);
            }
        }

        /// <summary>
        /// Null quando il file non c'è; un file illeggibile lancia un'eccezione
        /// </summary>
        public static object ReadFile(string fileName)
        {
            if (!File.Exists(fileName))
                return null;
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                return new BinaryFormatter().Deserialize(stream);
            }
        }
    }
}
