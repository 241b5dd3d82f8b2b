namespace ExpoCanina
{
    /// <summary>
    /// Finestra delle votazioni
    /// </summary>
    public class FormPrimaVotazione : FormHost
    {
        private GUI.UPrimaVotazione uPrimaVotazione1 = new GUI.UPrimaVotazione();

        public FormPrimaVotazione()
        {
            Host(uPrimaVotazione1, "Votazioni");
        }
    }
}
