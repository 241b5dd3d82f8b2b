using System;
using EXPOCANINA_DataStructures;

namespace ExpoCanina
{
    [Serializable]
    public class ReportWizardData
    {

        private EXPOCANINA_DataStructures.Proprietario _Proprietario;
        private EXPOCANINA_DataStructures.Cane _Cane;
        private EXPOCANINA_DataStructures.Iscrizione _Iscrizione;

        public Proprietario Proprietario
        {
            get { return _Proprietario; }
            set { _Proprietario = value; }
        }

        public Cane Cane
        {
            get { return _Cane; }
            set { _Cane = value; }
        }

        public Iscrizione Iscrizione
        {
            get { return _Iscrizione; }
            set { _Iscrizione = value; }
        }


        public ReportWizardData()
        {
        }
        protected ReportWizardData(ReportWizardData fr)
        {
            CopyData(fr);
        }
        public ReportWizardData Clone()
        {
            return new ReportWizardData(this);
        }
        protected void CopyData(ReportWizardData fr)
        {
        }
    }

}
