/*
 * Holds a city's ID and name; ToString returns Nome, so any text display of a City shows its name.
 */
using System;
namespace EXPOCANINA_DataStructures
{
	[Serializable()]
	public class City
	{ 
		/// <summary>
		/// Equals is not overridden, so two City objects compare equal only when they are the same
		/// instance.
		/// </summary>
		protected string _ID=string.Empty;
		protected string _Nome=string.Empty;

		public City()
		{
		}

		protected City( City fr)
		{
			CopyData( fr);
		}
		public City Clone()
		{
			return new City(this);
		} 
		protected void CopyData(City item)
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

		public override string ToString()
		{
			return _Nome;
		}
	}
}
