using System;
using System.Xml;
using System.Xml.Serialization;

namespace EXPOCANINA_DataStructures
{
	/// <summary>
	/// Rappresenta i dati relativi ad un cinofilo
	/// </summary>
	[Serializable]
	public class Proprietario
	{
		#region Variabili protette della classe
		/// <summary>
		/// The object parts of the owner start as null, so sex, city, region and country are absent
		/// until set.
		/// </summary>
		protected Sex _Sex = null;
		protected City _City = null;
		protected Region _Region = null;
		protected Country _Country = null;
		protected string _ID = string.Empty;
		protected string _Nome = string.Empty;
		protected string _Cognome = string.Empty;
		protected string _Indirizzo = string.Empty;
		protected string _CAP = string.Empty;
		protected string _Notes = string.Empty;
		/// <summary>
		/// The birth date defaults to the moment of construction, so an owner read from XML without
		/// this element keeps that time instead of a blank date.
		/// </summary>
		protected DateTime _DataNascita = System.DateTime.Now;
		protected string _Email = string.Empty;
		#endregion

		/// <summary>
		/// Costruttore classe
		/// </summary>
		public Proprietario() {
		}

		#region Costruttori e metodi ereditati
		/// <summary>
		/// Costruttore copia.
		/// </summary>
		/// <param name="fr">Oggetto da clonare</param>
		protected Proprietario( Proprietario fr )
		{
			CopyData( fr );
		}

		/// <summary>
		/// This builds the new instance through the protected constructor, which passes the source
		/// to CopyData.
		/// </summary>
		public Proprietario Clone()
		{
			return new Proprietario( this );
		}

		protected void CopyData( Proprietario item ) {
		}
		#endregion

		#region Proprietà
		/// <summary>
		/// ID
		/// </summary>
		[XmlElement("ID")]
		public string ID { get { return _ID; } set { _ID = value; } }

		/// <summary>
		/// Nome
		/// </summary>
		[XmlElement("Nome")]
		public string Nome { get { return _Nome; } set { _Nome = value; } }

		/// <summary>
		/// Cognome
		/// </summary>
		[XmlElement("Cognome")]
		public string Cognome { get { return _Cognome; } set { _Cognome = value; } }

		/// <summary>
		/// Indirizzo completo (via, n°)
		/// </summary>
		[XmlElement("Indirizzo")]
		public string Indirizzo { get { return _Indirizzo; } set { _Indirizzo = value; } }

		/// <summary>
		/// CAP
		/// </summary>
		[XmlElement("CAP")]
		public string CAP { get { return _CAP; } set { _CAP = value; } }

		/// <summary>
		/// Sesso (M/F)
		/// </summary>
		[XmlElement("Sex")]
		public Sex Sex { get { return _Sex; } set { _Sex = value; } }

		/// <summary>
		/// Paese di residenza
		/// </summary>
		[XmlElement("City")]
		public City City { get { return _City; } set { _City = value; } }

		/// <summary>
		/// Stato di residenza
		/// </summary>
		[XmlElement("Region")]
		public Region Region { get { return _Region; } set { _Region = value; } }

		/// <summary>
		/// Nazionalità
		/// </summary>
		[XmlElement("Country")]
		public Country Country { get { return _Country; } set { _Country = value; } }

		/// <summary>
		/// Note
		/// </summary>
		[XmlElement("Notes")]
		public string Notes { get { return _Notes; } set { _Notes = value; } }

		/// <summary>
		/// Data di nascita
		/// </summary>
		[XmlElement("DataNascita")]
		public DateTime DataNascita { get { return _DataNascita; } set { _DataNascita = value; } }

		/// <summary>
		/// Email
		/// </summary>
		[XmlElement("Email")]
		public string Email { get { return _Email; } set { _Email = value; } }
		#endregion
	}
}
