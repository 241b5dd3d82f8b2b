/*
 * Holds a user's login name, password, first name and surname; ToString returns UserName.
 */
using System;
namespace EXPOCANINA_DataStructures
{
	[Serializable()]
	public class User
	{ 
		/// <summary>
		/// All fields start empty, not null, until they are set.
		/// </summary>
		protected string _UserName=string.Empty;
		protected string _Password=string.Empty;
		protected string _Nome=string.Empty;
		protected string _Cognome=string.Empty;

		public User()
		{
		}

		protected User( User fr)
		{
			CopyData( fr);
		}
		public User Clone()
		{
			return new User(this);
		} 
		protected void CopyData(User item)
		{
		}
		[System.Xml.Serialization.XmlElement("UserName")]		
		public string UserName
		{
			get { return _UserName; }
			set 
			{ 
				 _UserName = value;
			}
		}
		/// <summary>
		/// Written to XML as the string held here; Mostra and Project both serialize their User, so
		/// this value appears in their XML too.
		/// </summary>
		[System.Xml.Serialization.XmlElement("Password")]		
		public string Password
		{
			get { return _Password; }
			set 
			{ 
				 _Password = value;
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
		[System.Xml.Serialization.XmlElement("Cognome")]		
		public string Cognome
		{
			get { return _Cognome; }
			set 
			{ 
				 _Cognome = value;
			}
		}

		public override string ToString()
		{
			return _UserName;
		}
	}
}  
