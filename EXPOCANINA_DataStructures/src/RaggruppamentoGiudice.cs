/*
 * Extends Raggruppamento with a Giudice. Equality and hash code come from Raggruppamento and
 * compare ID only, so two entries with the same ID but different judges are equal.
 */
using System;
namespace EXPOCANINA_DataStructures
{
	[Serializable()]
	public class RaggruppamentoGiudice : Raggruppamento
	{ 
		protected Giudice _Giudice;

		public RaggruppamentoGiudice()
		{
		}

		protected RaggruppamentoGiudice( Raggruppamento fr)
		{
			base.CopyData( fr);
		}
		public RaggruppamentoGiudice Clone()
		{
			return new RaggruppamentoGiudice(this);
		} 
		protected void CopyData(RaggruppamentoGiudice item)
		{
		}
		[System.Xml.Serialization.XmlElement("Giudice")]		
		public Giudice Giudice
		{
			get { return _Giudice; }
			set 
			{ 
				 _Giudice = value;
			}
		}

		public override string ToString()
		{
			return _Nome;
		}
	}
}
