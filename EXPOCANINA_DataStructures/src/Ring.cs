using System;
using System.Collections.Generic;
namespace EXPOCANINA_DataStructures
{
	/// <summary>
	/// Ring is a show ring, identified by ID, together with the IDs of the breed groups judged in
	/// it.
	/// </summary>
	[Serializable()]
	public class Ring
	{ 
		protected string _ID=string.Empty;
		protected string _Nome=string.Empty;
		/// <summary>
		/// Only group IDs are stored, not Raggruppamento objects, so the XML holds plain strings.
		/// </summary>
		protected List<string> _ID_Raggruppamenti=new List<string>();

		public Ring()
		{
		}

		protected Ring( Ring fr)
		{
			CopyData( fr);
		}
		public Ring Clone()
		{
			return new Ring(this);
		} 
		protected void CopyData(Ring item)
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
		/// Each ID becomes an "ID" element inside "ID_Raggruppamenti".
		/// </summary>
		[System.Xml.Serialization.XmlArrayItem("ID", typeof(string)),System.Xml.Serialization.XmlArray("ID_Raggruppamenti")]		
		public List<string> ID_Raggruppamenti
		{
			get { return _ID_Raggruppamenti; }
			set 
			{ 
				 _ID_Raggruppamenti = value;
			}
		}

		public override string ToString()
		{
			return _Nome;
		}
		
		/// <summary>
		/// Two rings are equal when their IDs match; the name and the group list are not compared.
		/// </summary>
		public override bool Equals(object obj)
		{
			// If parameter is null return false.
			if (obj == null)
			{
				return false;
			}
		
			// If parameter cannot be cast to Ring return false.
			Ring p = obj as Ring;
			// The cast to object makes this a reference null check rather than a call to the
			// overloaded operator ==.
			if ((object)p == null)
			{
				return false;
			}
		
			// Return true if the fields match:
			return _ID == p._ID;
		}

        public bool Equals(Ring p)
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
		public static bool operator ==(Ring a, Ring b)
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

		public static bool operator !=(Ring a, Ring b)
		{
			return !(a == b);
		}
	}
}
