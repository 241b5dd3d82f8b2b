namespace ExpoCanina.Output
{
    /// <summary>
    /// Finestra delle classifiche
    /// </summary>
    public class Form_ClassificaGenerator : FormHost
    {
        private GUI.UClassificaGenerator uClassificaGenerator1 = new GUI.UClassificaGenerator();

        public Form_ClassificaGenerator()
        {
            Host(uClassificaGenerator1, "Classifiche");
        }
    }
}
