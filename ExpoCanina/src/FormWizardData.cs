namespace ExpoCanina
{
    /// <summary>
    /// Finestra che ospita il wizard delle iscrizioni: proprietario, cane, iscrizione
    /// </summary>
    public class FormWizardData : FormHost
    {
        public ReportWizard reportWizard1 = new ReportWizard();

        public FormWizardData()
        {
            Host(reportWizard1, "Iscrizioni");
        }
    }
}
