namespace ExpoCanina {

	#region Using directives

	using System;
	using EXPOCANINA_DataStructures;
	#endregion

	/// <summary>
	/// Dati del wizard dei ring: il ring scelto o creato, null finché non è impostato.
	/// </summary>
	[Serializable()]
	public class ReportWizardDataRing {

		private Ring _Ring;

		public ReportWizardDataRing() {
		}

		public Ring Ring {
			get {
				return _Ring;
			}
			set {
				_Ring = value;
			}
		}
	}
}
