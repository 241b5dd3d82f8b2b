/*
 * Holds one dog's record: identifiers, name, owner, sex, breed, birth date, and the tattoo,
 * microchip and LOI strings, each behind a plain get/set property with an XML element name. The
 * owner and breed are marked XmlIgnore, so XmlSerializer writes and reads only the other fields,
 * and after deserialization Proprietario and Razza stay null until code sets them.
 */
using System;
namespace EXPOCANINA_DataStructures
{
	[Serializable()]
	public class Cane
	{ 
		/// <summary>
		/// String fields start empty, not null, so callers can read them without a null check.
		/// </summary>
		protected string _ID=string.Empty;
		protected string _Nome=string.Empty;
		protected Proprietario _Proprietario;
		protected Sex _Sex;
		protected Razza _Razza;
		/// <summary>
		/// Set to the clock at construction, so a deserialized record whose XML lacks DataNascita
		/// keeps the time the object was built.
		/// </summary>
		protected DateTime _DataNascita=DateTime.Now;
		protected string _Tatuaggio=string.Empty;
		protected string _MicroChip=string.Empty;
		protected string _LOI=string.Empty;

		public Cane()
		{
		}

		protected Cane( Cane fr)
		{
			CopyData( fr);
		}
		public Cane Clone()
		{
			return new Cane(this);
		} 
		protected void CopyData(Cane item)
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
		[System.Xml.Serialization.XmlIgnore()]		
		public Proprietario Proprietario
		{
			get { return _Proprietario; }
			set 
			{ 
				 _Proprietario = value;
			}
		}
		[System.Xml.Serialization.XmlElement("Sex")]		
		public Sex Sex
		{
			get { return _Sex; }
			set 
			{ 
				 _Sex = value;
			}
		}
		[System.Xml.Serialization.XmlIgnore()]		
		public Razza Razza
		{
			get { return _Razza; }
			set 
			{ 
				 _Razza = value;
			}
		}
		[System.Xml.Serialization.XmlElement("DataNascita")]        
        public DateTime DataNascita
		{
			get { return _DataNascita; }
			set 
			{ 
				 _DataNascita = value;
			}
		}
		[System.Xml.Serialization.XmlElement("Tatuaggio")]		
		public string Tatuaggio
		{
			get { return _Tatuaggio; }
			set 
			{ 
				 _Tatuaggio = value;
			}
		}
		[System.Xml.Serialization.XmlElement("MicroChip")]		
		public string MicroChip
		{
			get { return _MicroChip; }
			set 
			{ 
				 _MicroChip = value;
			}
		}
		[System.Xml.Serialization.XmlElement("LOI")]		
		public string LOI
		{
			get { return _LOI; }
			set 
			{ 
				 _LOI = value;
			}
		}
	}
}
