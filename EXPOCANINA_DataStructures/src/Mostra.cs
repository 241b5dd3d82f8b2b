/*
 * Describes a show: ID, place, name, date and the User attached to it, all written to XML.
 */
using System;
namespace EXPOCANINA_DataStructures
{
	[Serializable()]
	public class Mostra
	{ 
		protected string _ID=string.Empty;
		protected string _Luogo=string.Empty;
		protected string _Nome=string.Empty;
		protected User _User;
		/// <summary>
		/// Set to the construction time, so a deserialized Mostra without a Data element keeps that
		/// time.
		/// </summary>
		protected DateTime _Data=DateTime.Now;

		public Mostra()
		{
		}

		protected Mostra( Mostra fr)
		{
			CopyData( fr);
		}
		public Mostra Clone()
		{
			return new Mostra(this);
		} 
		protected void CopyData(Mostra item)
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
		[System.Xml.Serialization.XmlElement("Luogo")]		
		public string Luogo
		{
			get { return _Luogo; }
			set 
			{ 
				 _Luogo = value;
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
		[System.Xml.Serialization.XmlElement("Data")]		
		public DateTime Data
		{
			get { return _Data; }
			set 
			{ 
				 _Data = value;
			}
		}
		/// <summary>
		/// The nested User is serialized in full, including its UserName and Password elements.
		/// </summary>
		[System.Xml.Serialization.XmlElement("User")]		
		public User User
		{
			get { return _User; }
			set 
			{ 
				 _User = value;
			}
		}
	}
}
