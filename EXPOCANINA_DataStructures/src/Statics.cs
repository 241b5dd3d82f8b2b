/*
 * Holds one process-wide Settings instance, created empty on first use of the class and
 * replaceable through the setter.
 */
namespace EXPOCANINA_DataStructures
{
    public static class Statics
    {
        private static Settings _Settings = new Settings();
        public static Settings Settings
        {
            get { return _Settings; }
            set { _Settings = value; }
        }
    }
}
