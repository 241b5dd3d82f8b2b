using System;
namespace EXPOCANINA_DataStructures
{
	/// <summary>
	/// Categoria is an entry category; it compares by ID through Equals and through ==.
	/// </summary>
	[Serializable()]
	public class Categoria
	{ 
		protected string _ID=string.Empty;
		protected string _Nome=string.Empty;

		public Categoria()
		{
		}

		protected Categoria( Categoria fr)
		{
			CopyData( fr);
		}
		public Categoria Clone()
		{
			return new Categoria(this);
		} 
		protected void CopyData(Categoria item)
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

		public override string ToString()
		{
			return _Nome;
		}
		
		/// <summary>
		/// Only _ID decides equality; the name is not compared.
		/// </summary>
		public override bool Equals(object obj)
		{
			// If parameter is null return false.
			if (obj == null)
			{
				return false;
			}
		
			// If parameter cannot be cast to Categoria return false.
			Categoria p = obj as Categoria;
			// The object cast checks the reference directly, which avoids calling the overloaded
			// operator ==.
			if ((object)p == null)
			{
				return false;
			}
		
			// Return true if the fields match:
			return _ID == p._ID;
		}

        public bool Equals(Categoria p)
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
		public static bool operator ==(Categoria a, Categoria b)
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

		public static bool operator !=(Categoria a, Categoria b)
		{
			return !(a == b);
		}
	}
}
