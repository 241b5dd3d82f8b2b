/*
 * Groups Iscrizione entries under one ID; ToString returns that ID.
 */
using System;
using System.Collections.Generic;
namespace EXPOCANINA_DataStructures
{
	[Serializable()]
	public class Coppia
	{ 
		protected string _ID=string.Empty;
		/// <summary>
		/// Null until assigned. In XML the list is an Iscrizioni element whose items use the
		/// element name given in the attribute; renaming it stops entries in XML written with the
		/// old name from loading.
		/// </summary>
		protected List<Iscrizione> _Iscrizioni=null;

		public Coppia()
		{
		}

		protected Coppia( Coppia fr)
		{
			CopyData( fr);
		}
		public Coppia Clone()
		{
			return new Coppia(this);
		} 
		protected void CopyData(Coppia item)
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
