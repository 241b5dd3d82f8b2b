/*
 * Holds application settings: the current Project, database connection details, a passphrase
 * string and the email account fields. XML serialization writes only the Project and the four
 * email fields; the connection string, connection file name and passphrase are XmlIgnore, so they
 * keep their field defaults after loading and must be set by code. Clone gives a Settings with its
 * own Project object, but that Project still shares its Mostra, User, Esposizione and picture,
 * because Project.CopyData copies references.
 */
using System;
namespace EXPOCANINA_DataStructures
{
	[Serializable()]
	public class Settings
	{ 
		protected Project _Project=new Project();
		protected string _ConnectionString=string.Empty;
		protected string _ConnectionFileName=string.Empty;
		/// <summary>
		/// Private, unlike the other fields, so subclasses reach it only through the property;
		/// CopyData copies it like the rest.
		/// </summary>
		private string _StringCryptorPassPhrase="YOUR_PASSPHRASE";
		protected string _EmailAccountSender=string.Empty;
		protected string _EmailAccountMail=string.Empty;
		protected string _EmailAccountPassword=string.Empty;
		protected string _EmailAccountSMtpServer=string.Empty;

		public Settings()
		{
		}

		protected Settings( Settings fr)
		{
			CopyData( fr);
		}
		public Settings Clone()
		{
			return new Settings(this);
		} 
		/// <summary>
		/// Project is cloned, so that replacing its parts in the copy leaves the source untouched;
		/// a null source project becomes a new empty one.
		/// </summary>
		protected void CopyData(Settings item)
		{
			if (item._Project != null){
				_Project =  item._Project.Clone();
			}else{
				_Project = new Project();
			}
			// The remaining fields are strings, so copying their references yields independent
			// values, since a string cannot be changed in place.
			_ConnectionString = item._ConnectionString;
			_ConnectionFileName = item._ConnectionFileName;
			_StringCryptorPassPhrase = item._StringCryptorPassPhrase;
			_EmailAccountSender = item._EmailAccountSender;
			_EmailAccountMail = item._EmailAccountMail;
			_EmailAccountPassword = item._EmailAccountPassword;
			_EmailAccountSMtpServer = item._EmailAccountSMtpServer;
		}
		[System.Xml.Serialization.XmlElement("Project")]		
		public Project Project
		{
			get { return _Project; }
			set 
			{ 
				 _Project = value;
			}
		}
		[System.Xml.Serialization.XmlIgnore()]		
		public string ConnectionString
		{
			get { return _ConnectionString; }
			set 
			{ 
				 _ConnectionString = value;
			}
		}
		[System.Xml.Serialization.XmlIgnore()]		
		public string ConnectionFileName
		{
			get { return _ConnectionFileName; }
			set 
			{ 
				 _ConnectionFileName = value;
			}
		}
		[System.Xml.Serialization.XmlIgnore()]
		public string StringCryptorPassPhrase
		{
			get { return _StringCryptorPassPhrase; }
			set 
			{ 
				 _StringCryptorPassPhrase = value;
			}
		}
		[System.Xml.Serialization.XmlElement("EmailAccountSender")]		
		public string EmailAccountSender
		{
			get { return _EmailAccountSender; }
			set 
			{ 
				 _EmailAccountSender = value;
			}
		}
		[System.Xml.Serialization.XmlElement("EmailAccountMail")]		
		public string EmailAccountMail
		{
			get { return _EmailAccountMail; }
			set 
			{ 
				 _EmailAccountMail = value;
			}
		}
		/// <summary>
		/// Written to XML as the string held here.
		/// </summary>
		[System.Xml.Serialization.XmlElement("EmailAccountPassword")]		
		public string EmailAccountPassword
		{
			get { return _EmailAccountPassword; }
			set 
			{ 
				 _EmailAccountPassword = value;
			}
		}
		[System.Xml.Serialization.XmlElement("EmailAccountSMtpServer")]		
		public string EmailAccountSMtpServer
		{
			get { return _EmailAccountSMtpServer; }
			set 
			{ 
				 _EmailAccountSMtpServer = value;
			}
		}
	}
}
