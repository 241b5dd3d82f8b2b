namespace ExpoCanina
{
    /// <summary>
    /// Finestra che ospita il wizard dei ring e dei loro raggruppamenti
    /// </summary>
    public class FormWizardRing : FormHost
    {
        public ReportWizardRing reportWizardGiudici1 = new ReportWizardRing();

        public FormWizardRing()
        {
            Host(reportWizardGiudici1, "Ring e raggruppamenti");
        }
    }
}
