/*
 * Outermost of four nested dictionaries: each string key maps to a RazzaSesso, which maps on to
 * SessoCategoria, then to CategoriaIscrizione, then to lists of Iscrizione.
 */
using System;
using System.Collections.Generic;
namespace EXPOCANINA_DataStructures
{
	[Serializable()]
	public class RaggruppamentoRazza
	{ 
		/// <summary>
		/// Indexing a missing key throws KeyNotFoundException; use TryGetValue or ContainsKey
		/// before reading.
		/// </summary>
		protected Dictionary<string, RazzaSesso> _RaggruppamentiRazzaCategoria=new Dictionary<string, RazzaSesso>();

		public RaggruppamentoRazza()
		{
		}

		protected RaggruppamentoRazza( RaggruppamentoRazza fr)
		{
			CopyData( fr);
		}
		public RaggruppamentoRazza Clone()
		{
			return new RaggruppamentoRazza(this);
		} 
		protected void CopyData(RaggruppamentoRazza item)
		{
		}
		[System.Xml.Serialization.XmlIgnore()]		
		public Dictionary<string, RazzaSesso> RaggruppamentiRazzaCategoria
		{
			get { return _RaggruppamentiRazzaCategoria; }
			set 
			{ 
				 _RaggruppamentiRazzaCategoria = value;
			}
		}
	}
}
