using System;
using System.Xml;
using System.Xml.Serialization;

namespace EXPOCANINA_DataStructures
{
	/// <summary>
	/// Rappresenta i dati relativi all'iscrizione di
	/// un cane all'esposizione
	/// </summary>
	[Serializable]
	public class Iscrizione
	{
		#region Variabili protette della classe
		/// <summary>
		/// The object parts of an entry start as null and the text fields as empty strings, so a
		/// new entry has no dog, group, class, judgement or placing until they are assigned.
		/// </summary>
		protected Cane _Cane = null;
		protected Raggruppamento _Raggruppamento = null;
		protected Categoria _Categoria = null;
		/// <summary>
		/// This stays null until a judgement is assigned. GiudizioStr holds the judgement as text
		/// on its own and is stored independently of this object.
		/// </summary>
		protected Giudizio _Giudizio = null;
		protected Posizione _Posizione = null;
		protected string _ID = string.Empty;
		protected string _Progressivo = string.Empty;
		protected string _Note = string.Empty;
		protected string _RingOnore = string.Empty;
		/// <summary>
		/// Each award is kept as free text rather than a flag, so an empty string is what a fresh
		/// entry carries for an award not given.
		/// </summary>
		protected string _CACIB = string.Empty;
		protected string _CACIBRIS = string.Empty;
		protected string _CAC = string.Empty;
		protected string _CACRIS = string.Empty;
		protected string _BOB = string.Empty;
		/// <summary>
		/// This holds the judgement as plain text and is written to its own XML element, separate
		/// from the Giudizio object.
		/// </summary>
		protected string _GiudizioStr = string.Empty;
		#endregion

		/// <summary>
		/// Costruttore classe
		/// </summary>
		public Iscrizione() {
		}

		#region Costruttori e metodi ereditati
		/// <summary>
		/// Costruttore copia.
		/// </summary>
		/// <param name="fr">Oggetto da clonare</param>
		protected Iscrizione( Iscrizione fr )
		{
			CopyData( fr );
		}

		/// <summary>
		/// This builds the new instance through the protected constructor, which passes the source
		/// to CopyData.
		/// </summary>
		public Iscrizione Clone()
		{
			return new Iscrizione( this );
		}

		protected void CopyData( Iscrizione item ) {
		}
		#endregion

		#region Proprietà
		/// <summary>
		/// ID (Numero e anno di iscrizione)
		/// </summary>
		[XmlElement("ID")]
		public string ID { get { return _ID; } set { _ID = value; } }

		/// <summary>
		/// Progressivo anno di iscrizione
		/// Lungo 8 cifre (anno + incremento automatico in SQL)
		/// </summary>
		[XmlElement("Progressivo")]
		public string Progressivo { get { return _Progressivo; } set { _Progressivo = value; } }

		/// <summary>
		/// Soggetto in esposizione
		/// </summary>
		[XmlElement("Cane")]
		public Cane Cane { get { return _Cane; } set { _Cane = value; } }

		/// <summary>
		/// Raggruppamento
		/// </summary>
		[XmlElement("Raggruppamento")]
		public Raggruppamento Raggruppamento { get { return _Raggruppamento; } set { _Raggruppamento = value; } }

		/// <summary>
		/// Categoria
		/// </summary>
		[XmlElement("Categoria")]
		public Categoria Categoria { get { return _Categoria; } set { _Categoria = value; } }

		/// <summary>
		/// Giudizio
		/// </summary>
		[XmlElement("Giudizio")]
		public Giudizio Giudizio { get { return _Giudizio; } set { _Giudizio = value; } }

		/// <summary>
		/// Posizione
		/// </summary>
		[XmlElement("Posizione")]
		public Posizione Posizione { get { return _Posizione; } set { _Posizione = value; } }

		/// <summary>
		/// Note per il giudice
		/// </summary>
		[XmlElement("Note")]
		public string Note { get { return _Note; } set { _Note = value; } }

		/// <summary>
		/// Ring d'Onore
		/// </summary>
		[XmlElement("RingOnore")]
		public string RingOnore { get { return _RingOnore; } set { _RingOnore = value; } }

		/// <summary>
		/// CACIB
		/// </summary>
		[XmlElement("CACIB")]
		public string CACIB { get { return _CACIB; } set { _CACIB = value; } }

		/// <summary>
		/// CACIB Riserva
		/// </summary>
		[XmlElement("CACIBRIS")]
		public string CACIBRIS { get { return _CACIBRIS; } set { _CACIBRIS = value; } }

		/// <summary>
		/// CAC
		/// </summary>
		[XmlElement("CAC")]
		public string CAC { get { return _CAC; } set { _CAC = value; } }

		/// <summary>
		/// CAC Riserva
		/// </summary>
		[XmlElement("CACRIS")]
		public string CACRIS { get { return _CACRIS; } set { _CACRIS = value; } }

		/// <summary>
		/// BOB
		/// </summary>
		[XmlElement("BOB")]
		public string BOB { get { return _BOB; } set { _BOB = value; } }

		/// <summary>
		/// Giudizio solo per stringa
		/// </summary>
		[XmlElement("GiudizioStr")]
		public string GiudizioStr { get { return _GiudizioStr; } set { _GiudizioStr = value; } }
		#endregion
	}
}
