namespace ExpoCanina
{
    /// <summary>
    /// Finestra dei gruppi
    /// </summary>
    public class FormGruppi : FormHost
    {
        private GUI.UGruppi uGruppi1 = new GUI.UGruppi();

        public FormGruppi()
        {
            Host(uGruppi1, "Gruppi");
        }
    }
}
