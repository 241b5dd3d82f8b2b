/*
 * Holds a region's ID and name; ToString returns Nome.
 */
using System;
namespace EXPOCANINA_DataStructures
{
	[Serializable()]
	public class Region
	{ 
		/// <summary>
		/// Equals is not overridden, so lookups by Region compare instances, not IDs; compare ID
		/// directly when matching records.
		/// </summary>
		protected string _ID=string.Empty;
		protected string _Nome=string.Empty;

		public Region()
		{
		}

		protected Region( Region fr)
		{
			CopyData( fr);
		}
		public Region Clone()
		{
			return new Region(this);
		} 
		protected void CopyData(Region item)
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
