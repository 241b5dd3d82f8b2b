/*
 * A sex value with IDSex and a display name; ToString returns Nome.
 */
using System;
namespace EXPOCANINA_DataStructures
{
	[Serializable()]
	public class Sex
	{ 
		/// <summary>
		/// The key is named IDSex, not ID, in both the property and the XML element, so code that
		/// reads an ID property on the other types does not fit here.
		/// </summary>
		protected string _IDSex=string.Empty;
		protected string _Nome=string.Empty;

		public Sex()
		{
		}

		protected Sex( Sex fr)
		{
			CopyData( fr);
		}
		public Sex Clone()
		{
			return new Sex(this);
		} 
		protected void CopyData(Sex item)
		{
		}
		[System.Xml.Serialization.XmlElement("IDSex")]		
		public string IDSex
		{
			get { return _IDSex; }
			set 
			{ 
				 _IDSex = value;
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
