/*
 * A placement with an ID, a name and a string Valore; ToString returns Nome.
 */
using System;
namespace EXPOCANINA_DataStructures
{
	[Serializable()]
	public class Posizione
	{ 
		/// <summary>
		/// The defaults describe the unjudged position, ID "NG" with value "0", so a new Posizione,
		/// or one deserialized without these elements, reads as not judged; Valore is a string and
		/// must be parsed for numeric use.
		/// </summary>
		protected string _ID="NG";
		protected string _Nome="Non giudicato";
		protected string _Valore="0";

		public Posizione()
		{
		}

		protected Posizione( Posizione fr)
		{
			CopyData( fr);
		}
		public Posizione Clone()
		{
			return new Posizione(this);
		} 
		protected void CopyData(Posizione item)
		{
		}
		[System.Xml.Serialization.XmlElement("ID")]		
		public string ID
		{
			get { return _ID; }
			set 
			{ 
				 _ID = value;
			}
		}
		[System.Xml.Serialization.XmlElement("Nome")]		
		public string Nome
		{
			get { return _Nome; }
			set 
			{ 
				 _Nome = value;
			}
		}
		[System.Xml.Serialization.XmlElement("Valore")]		
		public string Valore
		{
			get { return _Valore; }
			set 
			{ 
				 _Valore = value;
			}
		}

		public override string ToString()
		{
			return _Nome;
		}
	}
}
