/*
 * Holds, for each judge, a grouping-and-breed structure of entries in one dictionary, exposed
 * through a settable property that XML serialization skips; Clone builds a new instance through
 * the protected copy constructor, which hands the source to CopyData.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace EXPOCANINA_DataStructures
{
	/// <summary>
	/// Rappresenta l'elenco di iscrizioni
	/// giudice-raggruppamento-razza-categoria
	/// </summary>
	[Serializable]
	public class IscrizioniPerGiudiceRaggruppamentoRazzaCategoria
	{
		#region Variabili protette della classe
		/// <summary>
		/// Keys are matched with Giudice's Equals and GetHashCode, so two distinct judge objects
		/// count as one key only if those methods make them equal.
		/// </summary>
		protected Dictionary<Giudice, RaggruppamentoRazza> _GiudiceRaggruppamentoRazza
			= new Dictionary<Giudice, RaggruppamentoRazza>(); 
		#endregion

		/// <summary>
		/// Costruttore classe
		/// </summary>
		public IscrizioniPerGiudiceRaggruppamentoRazzaCategoria() {
		}

		#region Costruttori e metodi ereditati
		/// <summary>
		/// Costruttore copia.
		/// </summary>
		/// <param name="fr">Oggetto da clonare</param>
		protected IscrizioniPerGiudiceRaggruppamentoRazzaCategoria( IscrizioniPerGiudiceRaggruppamentoRazzaCategoria fr )
		{
			// The field initializer has already created a dictionary before this call runs.
			CopyData( fr );
		}

		public IscrizioniPerGiudiceRaggruppamentoRazzaCategoria Clone()
		{
			return new IscrizioniPerGiudiceRaggruppamentoRazzaCategoria( this );
		}

		protected void CopyData( IscrizioniPerGiudiceRaggruppamentoRazzaCategoria item ) {
		}
		#endregion

		#region Proprietà
		/// <summary>
		/// Elenco di iscrizioni
		/// </summary>
		[XmlIgnore]
		public Dictionary<Giudice, RaggruppamentoRazza> GiudiceRaggruppamentoRazza { get { return _GiudiceRaggruppamentoRazza; } set { _GiudiceRaggruppamentoRazza = value; } }
		#endregion
	}
}
