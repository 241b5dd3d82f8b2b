namespace ExpoCanina.Output
{
    /// <summary>
    /// Finestra della stampa delle schede di giudizio
    /// </summary>
    public class Form_PrimaVotazioneGenerator : FormHost
    {
        private GUI.UPrimaVotazioneGenerator uPrimaVotazioneGenerator1 = new GUI.UPrimaVotazioneGenerator();

        public Form_PrimaVotazioneGenerator()
        {
            Host(uPrimaVotazioneGenerator1, "Schede di giudizio");
        }
    }
}
