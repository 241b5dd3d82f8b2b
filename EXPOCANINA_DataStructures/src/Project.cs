/*
 * Bundles a show (Mostra), a User, an Esposizione and a picture into one XML-serializable unit,
 * with the picture carried as bytes in the same way ImageObject does.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.IO;

namespace EXPOCANINA_DataStructures
{
	[Serializable()]
	public class Project
	{
		private Bitmap _Picture;
		/// <summary>
		/// The three parts start as new objects, so a fresh Project returns no null part until a
		/// caller assigns one.
		/// </summary>
		protected Mostra _Mostra = new Mostra();
		protected User _User = new User();
		protected Esposizione _Esposizione = new Esposizione();

		public Project()
		{
		}

		protected Project(Project fr)
		{
			CopyData(fr);
		}
		public Project Clone()
		{
			return new Project(this);
		}
		/// <summary>
		/// Copies references only: a clone shares the same Mostra, User, Esposizione and Bitmap
		/// with its source, so a change made inside one of them shows through both.
		/// </summary>
		protected void CopyData(Project item)
		{
			_Picture = item._Picture;
			_Mostra = item._Mostra;
			_User = item._User;
			_Esposizione = item._Esposizione;
		}
		[System.Xml.Serialization.XmlElement("Mostra")]
		public Mostra Mostra
		{
			get { return _Mostra; }
			set
			{
				_Mostra = value;
			}
		}
		[System.Xml.Serialization.XmlElement("User")]
		public User User
		{
			get { return _User; }
			set
			{
				_User = value;
			}
		}
		[System.Xml.Serialization.XmlElement("Esposizione")]
		public Esposizione Esposizione
		{
			get { return _Esposizione; }
			set
			{
				_Esposizione = value;
			}
		}
		[System.Xml.Serialization.XmlIgnore()]
		public Bitmap Picture
		{
			get { return _Picture; }
			set
			{
				_Picture = value;
			}
		}
		[System.Xml.Serialization.XmlElement("Picture")]
		public byte[] PictureByteArray
		{
			get
			{
				if (_Picture != null)
				{
					TypeConverter tc = TypeDescriptor.GetConverter(_Picture.GetType());
					return (byte[])tc.ConvertTo(_Picture, typeof(byte[]));
				}
				else
					return null;
			}
			// A null array clears the picture; the stream stays open for the life of the bitmap.
			set
			{
				if (value != null)
					_Picture = new Bitmap(new MemoryStream(value));
				else
					_Picture = null;
			}
		}
	}
}
