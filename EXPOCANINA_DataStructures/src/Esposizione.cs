using System;
using System.Xml;
using System.Xml.Serialization;

namespace EXPOCANINA_DataStructures
{
	/// <summary>
	/// Rappresenta i dati relativi ad una esposizione
	/// </summary>
	[Serializable]
	public class Esposizione
	{
		#region Variabili protette della classe
		protected string _Nome = string.Empty;
		protected string _Luogo = string.Empty;
		/// <summary>
		/// The show date defaults to the moment of construction. An XML document without this
		/// element leaves that value in place.
		/// </summary>
		protected DateTime _DataEsposizione = System.DateTime.Now;
		protected string _IntestazioneHeaderDiploma = string.Empty;
		protected string _IntestazioneDiploma = string.Empty;
		#endregion

		/// <summary>
		/// Costruttore classe
		/// </summary>
		public Esposizione() {
		}
		#region Costruttori e metodi ereditati
		/// <summary>
		/// Costruttore copia.
		/// </summary>
		/// <param name="fr">Oggetto da clonare</param>
		protected Esposizione( Esposizione fr )
		{
			CopyData( fr );
		}

		/// <summary>
		/// This builds the new instance through the protected constructor, which passes the source
		/// to CopyData.
		/// </summary>
		public Esposizione Clone()
		{
			return new Esposizione( this );
		}

		protected void CopyData( Esposizione item ) {
		}
		#endregion

		#region Proprietà
		/// <summary>
		/// Nome dell'esposizione
		/// </summary>
		[XmlElement("Nome")]
		public string Nome { get { return _Nome; } set { _Nome = value; } }

		/// <summary>
		/// Luogo dell'esposizione
		/// </summary>
		[XmlElement("Luogo")]
		public string Luogo { get { return _Luogo; } set { _Luogo = value; } }

		/// <summary>
		/// Data dell'esposizione
		/// </summary>
		[XmlElement("_DataEsposizione")]
		public DateTime DataEsposizione { get { return _DataEsposizione; } set { _DataEsposizione = value; } }

		/// <summary>
		/// Intestazione header diploma
		/// </summary>
		[XmlElement("IntestazioneHeaderDiploma")]
		public string IntestazioneHeaderDiploma { get { return _IntestazioneHeaderDiploma; } set { _IntestazioneHeaderDiploma = value; } }

		/// <summary>
		/// Intestazione diploma
		/// </summary>
		[XmlElement("IntestazioneDiploma")]
		public string IntestazioneDiploma { get { return _IntestazioneDiploma; } set { _IntestazioneDiploma = value; } }
		#endregion
	}
}
