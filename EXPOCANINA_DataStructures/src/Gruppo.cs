/*
 * Collects Iscrizione entries under an ID, as Coppia does, and also stores a separate IDIscrizione
 * string; ToString returns ID.
 */
using System;
using System.Collections.Generic;
namespace EXPOCANINA_DataStructures
{
	[Serializable()]
	public class Gruppo
	{ 
		protected string _ID=string.Empty;
		/// <summary>
		/// A single registration ID kept alongside the list; nothing here ties it to any entry in
		/// Iscrizioni.
		/// </summary>
		protected string _IDIscrizione=string.Empty;
		/// <summary>
		/// Null until assigned; serialized as an Iscrizioni element with items under the element
		/// name given in the attribute.
		/// </summary>
		protected List<Iscrizione> _Iscrizioni=null;

		public Gruppo()
		{
		}

		protected Gruppo( Gruppo fr)
		{
			CopyData( fr);
		}
		public Gruppo Clone()
		{
			return new Gruppo(this);
		} 
		protected void CopyData(Gruppo item)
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
		[System.Xml.Serialization.XmlElement("IDIscrizione")]		
		public string IDIscrizione
		{
			get { return _IDIscrizione; }
			set 
			{ 
				 _IDIscrizione = value;
			}
		}
		[System.Xml.Serialization.XmlArrayItem("Iscrzione", typeof(Iscrizione)),System.Xml.Serialization.XmlArray("Iscrizioni")]		
		public List<Iscrizione> Iscrizioni
		{
			get { return _Iscrizioni; }
			set 
			{ 
				 _Iscrizioni = value;
			}
		}

		public override string ToString()
		{
			return _ID;
		}
	}
}
