/*
 * Holds a single Giudice chosen in a report wizard as a serializable data object, and creates
 * copies of itself through a protected copy constructor that hands the source object to CopyData.
 */
namespace ExpoCanina {

		#region Using directives

		using System;
    using EXPOCANINA_DataStructures;
		#endregion

	/// <summary>
	/// Summary description for ReportWizardDataGiudici.
	/// </summary>
	[Serializable()]
    public class ReportWizardDataGiudici {

    #region Fields
    private Giudice _Giudice;
    #endregion




		public ReportWizardDataGiudici() {
		}
		protected ReportWizardDataGiudici(ReportWizardDataGiudici fr) {
			CopyData(fr);
		}

		/// <summary>
		/// Builds the copy through the protected constructor, so whatever CopyData transfers
		/// decides what the clone shares with this instance.
		/// </summary>
		public ReportWizardDataGiudici Clone() {
			ReportWizardDataGiudici WizardData = new ReportWizardDataGiudici(this);
		
			return WizardData;
		}
		protected void CopyData(ReportWizardDataGiudici fr) {
		}

    public Giudice Giudice
    {
      get {
        return _Giudice;
      }
      set {
        _Giudice = value;
      }
    }
	}
}
