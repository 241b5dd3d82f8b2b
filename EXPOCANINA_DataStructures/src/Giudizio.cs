using System;
using System.Xml;
using System.Xml.Serialization;

namespace EXPOCANINA_DataStructures
{
	/// <summary>
	/// Rappresenta i dati relativi ad un giudizio
	/// </summary>
	[Serializable]
	public class Giudizio
	{
		#region Variabili protette della classe
		/// <summary>
		/// A fresh judgement reads as "NG" / "Non giudicato", so an entry whose judgement object
		/// exists but was never set still shows a value.
		/// </summary>
		protected string _ID = "NG";
		protected string _Nome = "Non giudicato";
		#endregion

		/// <summary>
		/// Costruttore classe
		/// </summary>
		public Giudizio() {
		}

		#region Costruttori e metodi ereditati
		/// <summary>
		/// Costruttore copia.
		/// </summary>
		/// <param name="fr">Oggetto da clonare</param>
		protected Giudizio( Giudizio fr )
		{
			CopyData( fr );
		}

		public Giudizio Clone()
		{
			return new Giudizio( this );
		}

		protected void CopyData( Giudizio item ) {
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
		/// The display text is Nome alone, so lists and printouts that show the object show the
		/// name, not the ID.
		/// </summary>
		public override string ToString()
		{
			return _Nome;
		}
		#endregion
	}
}
