namespace ExpoCanina
{
    /// <summary>
    /// The entries wizard: the wizard host of ReportWizardGiudici with the owner, dog and entry
    /// pages, over a ReportWizardData.
    /// </summary>
    public class ReportWizard : ReportWizardGiudici
    {
        protected override object NewPagesObject()
        {
            return new ReportWizardData();
        }

        /// <summary>
        /// Pages are built only for a ReportWizardData. Any other object leaves the list empty
        /// and the panel blank.
        /// </summary>
        protected override void AddPages(object wizardobj)
        {
            if (wizardobj is ReportWizardData)
            {
                AddNewPage(new WizardPage_Proprietari());
                AddNewPage(new WizardPage_Cani());
                AddNewPage(new WizardPage_Iscrizioni());
            }
        }
    }
}
