using System;
namespace EXPOCANINA_DataStructures
{
	/// <summary>
	/// Raggruppamento is a breed group assigned to a ring; groups compare by ID.
	/// </summary>
	[Serializable()]
	public class Raggruppamento
	{ 
		protected string _ID=string.Empty;
		protected string _Nome=string.Empty;
		protected Ring _Ring;

		public Raggruppamento()
		{
		}

		protected Raggruppamento( Raggruppamento fr)
		{
			CopyData( fr);
		}
		public Raggruppamento Clone()
		{
			return new Raggruppamento(this);
		} 
		protected void CopyData(Raggruppamento item)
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
		/// <summary>
		/// The whole Ring is written nested in this element, including its list of group IDs.
		/// </summary>
		[System.Xml.Serialization.XmlElement("Ring")]		
		public Ring Ring
		{
			get { return _Ring; }
			set 
			{ 
				 _Ring = value;
			}
		}

		public override string ToString()
		{
			return _Nome;
		}
		
		/// <summary>
		/// Equality uses only _ID, so two groups with the same ID but different names or rings are
		/// equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			// If parameter is null return false.
			if (obj == null)
			{
				return false;
			}
		
			// If parameter cannot be cast to Raggruppamento return false.
			Raggruppamento p = obj as Raggruppamento;
			// No == operator is declared on this class, so this comparison checks references.
			if (p == null)
			{
				return false;
			}
		
			// Return true if the fields match:
			return _ID == p._ID;
		}

        public bool Equals(Raggruppamento p)
		{
			// If parameter is null return false:
			if (p == null)
			{
				return false;
			}
		
			// Return true if the fields match:
			return _ID == p._ID;
		}

		public override int GetHashCode()
		{
			return _ID == null ? 0 : _ID.GetHashCode();
		}
	}
}
