namespace ExpoCanina
{
    /// <summary>
    /// The rings wizard: ReportWizard with the ring pages, over a ReportWizardDataRing.
    /// </summary>
    public class ReportWizardRing : ReportWizard
    {
        protected override object NewPagesObject()
        {
            return new ReportWizardDataRing();
        }

        /// <summary>
        /// Pages are built only for a ReportWizardDataRing. Any other object leaves the list empty
        /// and the panel blank.
        /// </summary>
        protected override void AddPages(object wizardobj)
        {
            if (wizardobj is ReportWizardDataRing)
            {
                //prima pagina = FIRST RING PAGE..
                AddNewPage(new WizardPage_FirstRing());

                //seconda pagina = RING PAGE...
                AddNewPage(new WizardPage_Ring());

                //terza pagina =ring Raggruppamento
                AddNewPage(new WizardPage_RingRaggruppamento());
                AddNewPage(new WizardPage_LastRing());
            }
        }
    }
}
