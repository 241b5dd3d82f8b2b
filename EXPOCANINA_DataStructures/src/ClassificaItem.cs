/*
 * Records the result for one Raggruppamento: the first, second and third placed Iscrizione
 * entries, plus images for each place and for the group. The placements and the group are written
 * to XML, but all four ImageObject properties are XmlIgnore, so pictures are not saved with a
 * ranking and are null after deserialization.
 */
using System;
namespace EXPOCANINA_DataStructures
{
	[Serializable()]
	public class ClassificaItem
	{ 
		protected string _ID=string.Empty;
		protected Raggruppamento _Raggruppamento;
		protected Iscrizione _Primo;
		protected Iscrizione _Secondo;
		protected Iscrizione _Terzo;
		/// <summary>
		/// These four fields have no access modifier and so are private, unlike the protected
		/// fields above; subclasses reach them only through the properties.
		/// </summary>
		ImageObject _PicturePrimo;
		ImageObject _PictureSecondo;
		ImageObject _PictureTerzo;
		ImageObject _PictureRaggruppamento;

		public ClassificaItem()
		{
		}

		protected ClassificaItem( ClassificaItem fr)
		{
			CopyData( fr);
		}
		public ClassificaItem Clone()
		{
			return new ClassificaItem(this);
		} 
		protected void CopyData(ClassificaItem item)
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
		[System.Xml.Serialization.XmlElement("Raggruppamento")]		
		public Raggruppamento Raggruppamento
		{
			get { return _Raggruppamento; }
			set 
			{ 
				 _Raggruppamento = value;
			}
		}
		/// <summary>
		/// Any of the three places may be null, since nothing here requires them to be set.
		/// </summary>
		[System.Xml.Serialization.XmlElement("Primo")]		
		public Iscrizione Primo
		{
			get { return _Primo; }
			set 
			{ 
				 _Primo = value;
			}
		}
		[System.Xml.Serialization.XmlElement("Secondo")]		
		public Iscrizione Secondo
		{
			get { return _Secondo; }
			set 
			{ 
				 _Secondo = value;
			}
		}
		[System.Xml.Serialization.XmlElement("Terzo")]		
		public Iscrizione Terzo
		{
			get { return _Terzo; }
			set 
			{ 
				 _Terzo = value;
			}
		}
		[System.Xml.Serialization.XmlIgnore()]		
		public ImageObject PicturePrimo
		{
			get { return _PicturePrimo; }
			set 
			{ 
				 _PicturePrimo = value;
			}
		}
		[System.Xml.Serialization.XmlIgnore()]		
		public ImageObject PictureSecondo
		{
			get { return _PictureSecondo; }
			set 
			{ 
				 _PictureSecondo = value;
			}
		}
		[System.Xml.Serialization.XmlIgnore()]		
		public ImageObject PictureTerzo
		{
			get { return _PictureTerzo; }
			set 
			{ 
				 _PictureTerzo = value;
			}
		}
		[System.Xml.Serialization.XmlIgnore()]		
		public ImageObject PictureRaggruppamento
		{
			get { return _PictureRaggruppamento; }
			set 
			{ 
				 _PictureRaggruppamento = value;
			}
		}
	}
}
