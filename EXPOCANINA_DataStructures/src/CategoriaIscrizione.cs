/*
 * Wraps a dictionary from string keys to lists of Iscrizione, the innermost level of the
 * RaggruppamentoRazza, RazzaSesso, SessoCategoria, CategoriaIscrizione lookup chain.
 */
using System;
using System.Collections.Generic;
namespace EXPOCANINA_DataStructures
{
	[Serializable()]
	public class CategoriaIscrizione
	{ 
		protected Dictionary<string, List<Iscrizione>> _IscrizioniPerCategoria=new Dictionary<string, List<Iscrizione>>();

		public CategoriaIscrizione()
		{
		}

		protected CategoriaIscrizione( CategoriaIscrizione fr)
		{
			CopyData( fr);
		}
		public CategoriaIscrizione Clone()
		{
			return new CategoriaIscrizione(this);
		} 
		protected void CopyData(CategoriaIscrizione item)
		{
		}
		/// <summary>
		/// XmlSerializer cannot serialize a Dictionary, so this property is excluded and the map is
		/// not kept through XML.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]		
		public Dictionary<string, List<Iscrizione>> IscrizioniPerCategoria
		{
			get { return _IscrizioniPerCategoria; }
			set 
			{ 
				 _IscrizioniPerCategoria = value;
			}
		}
	}
}
