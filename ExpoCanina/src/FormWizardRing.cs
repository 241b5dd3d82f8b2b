namespace ExpoCanina
{
    /// <summary>
    /// Finestra che ospita il wizard dei ring e dei loro raggruppamenti
    /// </summary>
    public class FormWizardRing : FormHost
    {
        public ReportWizardRing reportWizardRing1 = new ReportWizardRing();

        public FormWizardRing()
        {
            Host(reportWizardRing1, "Ring e raggruppamenti");
        }
    }
}
