/*
 * Third level of the nested lookup: string keys to CategoriaIscrizione, whose lists hold the
 * Iscrizione entries.
 */
using System;
using System.Collections.Generic;
namespace EXPOCANINA_DataStructures
{
	[Serializable()]
	public class SessoCategoria
	{ 
		/// <summary>
		/// Created empty with the object and replaced only through the setter; it is not written to
		/// XML.
		/// </summary>
		protected Dictionary<string, CategoriaIscrizione> _categorieIscrizioni=new Dictionary<string, CategoriaIscrizione>();

		public SessoCategoria()
		{
		}

		protected SessoCategoria( SessoCategoria fr)
		{
			CopyData( fr);
		}
		public SessoCategoria Clone()
		{
			return new SessoCategoria(this);
		} 
		protected void CopyData(SessoCategoria item)
		{
		}
		[System.Xml.Serialization.XmlIgnore()]		
		public Dictionary<string, CategoriaIscrizione> categorieIscrizioni
		{
			get { return _categorieIscrizioni; }
			set 
			{ 
				 _categorieIscrizioni = value;
			}
		}
	}
}
