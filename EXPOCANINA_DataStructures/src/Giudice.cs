/*
 * Holds a judge's ID, first name and surname, all written to XML.
 */
using System;
namespace EXPOCANINA_DataStructures
{
	[Serializable()]
	public class Giudice
	{ 
		/// <summary>
		/// ToString is not overridden, so displaying a Giudice shows its type name; build display
		/// text from Nome and Cognome.
		/// </summary>
		protected string _ID=string.Empty;
		protected string _Nome=string.Empty;
		protected string _Cognome=string.Empty;

		public Giudice()
		{
		}

		protected Giudice( Giudice fr)
		{
			CopyData( fr);
		}
		public Giudice Clone()
		{
			return new Giudice(this);
		} 
		protected void CopyData(Giudice item)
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
		[System.Xml.Serialization.XmlElement("Cognome")]		
		public string Cognome
		{
			get { return _Cognome; }
			set 
			{ 
				 _Cognome = value;
			}
		}
	}
}
