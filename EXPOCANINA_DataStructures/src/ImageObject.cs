/*
 * Pairs a Bitmap with an ID and a caption, and makes the image XML-serializable by exposing it as
 * bytes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;

namespace EXPOCANINA_DataStructures
{
    [Serializable()]
	public class ImageObject
	{
		private Bitmap _Picture;
		protected string _ID=string.Empty;
		protected string _Didascalia=string.Empty;

		public ImageObject()
		{
		}
              
		protected ImageObject( ImageObject fr)
		{
			CopyData( fr);
		}
		public ImageObject Clone()
		{
			return new ImageObject(this);
		} 
		protected void CopyData(ImageObject item)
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
        /// <summary>
        /// XmlSerializer skips the Bitmap itself; PictureByteArray carries it instead.
        /// </summary>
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
            // Each read encodes the bitmap again through its TypeConverter into a new byte array;
            // returns null when no picture is set.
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
            // A null array clears the picture. The MemoryStream stays open, because a Bitmap built
            // from a stream needs that stream for as long as the bitmap lives.
            set
            {
                if (value != null)
                    _Picture = new Bitmap(new MemoryStream(value));
                else
                    _Picture = null;
            }
        }
		[System.Xml.Serialization.XmlElement("Didascalia")]		
		public string Didascalia
		{
			get { return _Didascalia; }
			set 
			{ 
				 _Didascalia = value;
			}
		}
	}
}
