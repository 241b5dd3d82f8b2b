namespace ExpoCanina.Output
{
    /// <summary>
    /// Finestra della stampa dei diplomi
    /// </summary>
    public class Form_DiplomiGenerator : FormHost
    {
        private GUI.UDiplomiGenerator uDiplomiGenerator1 = new GUI.UDiplomiGenerator();

        public Form_DiplomiGenerator()
        {
            Host(uDiplomiGenerator1, "Diplomi");
        }
    }
}
