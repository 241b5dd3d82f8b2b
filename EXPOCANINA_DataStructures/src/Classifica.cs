/*
 * Ranking container: a list of ClassificaItem entries plus one separate BestInShow item, both
 * written to XML.
 */
using System;
using System.Collections.Generic;
namespace EXPOCANINA_DataStructures
{
	[Serializable()]
	public class Classifica
	{ 
		/// <summary>
		/// Starts null, not empty, so a list must be assigned before adding; in XML it is an
		/// Elementi element with one Elemento per entry.
		/// </summary>
		protected List<ClassificaItem> _Elementi=null;
		protected ClassificaItem _BestInShow;

		public Classifica()
		{
		}

		protected Classifica( Classifica fr)
		{
			CopyData( fr);
		}
		public Classifica Clone()
		{
			return new Classifica(this);
		} 
		protected void CopyData(Classifica item)
		{
		}
		[System.Xml.Serialization.XmlArray("Elementi"), System.Xml.Serialization.XmlArrayItem("Elemento", typeof(ClassificaItem))]		
		public List<ClassificaItem> Elementi
		{
			get { return _Elementi; }
			set 
			{ 
				 _Elementi = value;
			}
		}
		[System.Xml.Serialization.XmlElement("BestInShow")]		
		public ClassificaItem BestInShow
		{
			get { return _BestInShow; }
			set 
			{ 
				 _BestInShow = value;
			}
		}
	}
}
