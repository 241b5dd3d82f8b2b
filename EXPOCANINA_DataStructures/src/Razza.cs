using System;
namespace EXPOCANINA_DataStructures
{
	/// <summary>
	/// Razza is a breed in a breed group; breeds compare by ID.
	/// </summary>
	[Serializable()]
	public class Razza
	{ 
		protected string _ID=string.Empty;
		protected string _Nome=string.Empty;
		/// <summary>
		/// The whole group is serialised nested here, including its Ring.
		/// </summary>
		protected Raggruppamento _Raggruppamento;

		public Razza()
		{
		}

		protected Razza( Razza fr)
		{
			CopyData( fr);
		}
		public Razza Clone()
		{
			return new Razza(this);
		} 
		protected void CopyData(Razza item)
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
		[System.Xml.Serialization.XmlElement("Raggruppamento")]		
		public Raggruppamento Raggruppamento
		{
			get { return _Raggruppamento; }
			set 
			{ 
				 _Raggruppamento = value;
			}
		}

		public override string ToString()
		{
			return _Nome;
		}
		
		/// <summary>
		/// Only _ID decides equality; the name and the group are ignored.
		/// </summary>
		public override bool Equals(object obj)
		{
			// If parameter is null return false.
			if (obj == null)
			{
				return false;
			}
		
			// If parameter cannot be cast to Razza return false.
			Razza p = obj as Razza;
			if ((object)p == null)
			{
				return false;
			}
		
			// Return true if the fields match:
			return _ID == p._ID;
		}

        public bool Equals(Razza p)
		{
			// If parameter is null return false:
			if ((object)p == null)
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
	
		// Operators
		public static bool operator ==(Razza a, Razza b)
		{
			// If both are null, or both are same instance, return true.
			if (System.Object.ReferenceEquals(a, b))
			{
				return true;
			}
		
			// If one is null, but not both, return false.
			if (((object)a == null || (object)b == null))
			{
				return false;
			}
		
			// Return true if the fields match:
			return a._ID == b._ID;
		}

		public static bool operator !=(Razza a, Razza b)
		{
			return !(a == b);
		}
	}
}
