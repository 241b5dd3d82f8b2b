/*
 * Holds a country's ID and name; ToString returns Nome for display.
 */
using System;
namespace EXPOCANINA_DataStructures
{
	[Serializable()]
	public class Country
	{ 
		/// <summary>
		/// Equals is not overridden, so two Country objects with the same ID are equal only if they
		/// are the same instance.
		/// </summary>
		protected string _ID=string.Empty;
		protected string _Nome=string.Empty;

		public Country()
		{
		}

		protected Country( Country fr)
		{
			CopyData( fr);
		}
		public Country Clone()
		{
			return new Country(this);
		} 
		protected void CopyData(Country item)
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
