/*
 * Second level of the nested lookup: string keys to SessoCategoria.
 */
using System;
using System.Collections.Generic;
namespace EXPOCANINA_DataStructures
{
	[Serializable()]
	public class RazzaSesso
	{ 
		protected Dictionary<string, SessoCategoria> _sessoCategoria=new Dictionary<string, SessoCategoria>();

		public RazzaSesso()
		{
		}

		protected RazzaSesso( RazzaSesso fr)
		{
			CopyData( fr);
		}
		public RazzaSesso Clone()
		{
			return new RazzaSesso(this);
		} 
		protected void CopyData(RazzaSesso item)
		{
		}
		/// <summary>
		/// Excluded from XML because XmlSerializer cannot serialize a Dictionary, so XML
		/// serialization does not save this map.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
        public Dictionary<string, SessoCategoria> sessoCategoria
		{
			get { return _sessoCategoria; }
			set 
			{ 
				 _sessoCategoria = value;
			}
		}
	}
}
