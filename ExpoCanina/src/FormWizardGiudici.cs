namespace ExpoCanina
{
    /// <summary>
    /// Finestra che ospita il wizard dei giudici e dei raggruppamenti che giudicano
    /// </summary>
    public class FormWizardGiudici : FormHost
    {
        public ReportWizardGiudici reportWizardGiudici1 = new ReportWizardGiudici();

        public FormWizardGiudici()
        {
            Host(reportWizardGiudici1, "Giudici e raggruppamenti");
        }
    }
}
