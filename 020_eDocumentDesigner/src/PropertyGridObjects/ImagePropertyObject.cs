using System;
using System.ComponentModel;
using eDocument.Controls;

namespace eDocument.Designer.PropertyGridObjects
{
    public class ImagePropertyObject : ControlPropertyObject
	{
		string fileName;
		[Category("Bilde")]
		public string URL
		{
			get
			{
				if (CoreImage.ImageUrl != null)
					return CoreImage.ImageUrl.ToString();
				else
					return string.Empty;
			}
			set
			{
				// An empty string clears the image. Any other value must parse as an absolute URI,
				// since new Uri throws UriFormatException for relative or malformed text and
				// ArgumentNullException for null. The URL setter refreshes the designer
				// afterwards; the ImageLink setter does not.
				if (value != string.Empty)
				{
					var uri = new Uri(value);

					CoreImage.ImageUrl = uri;
				}
				else
				{
					CoreImage.ImageUrl = null;
				}
				DesignerObject.UpdateObject();
			}
		}

		[Category("Bilde")]
		public string ImageLink
		{
			get
			{
				if (CoreImage.ImageLink != null)
					return CoreImage.ImageLink.ToString();
				else
					return string.Empty;
			}
			set
			{
				if (value != string.Empty)
				{
					var uri = new Uri(value);

					CoreImage.ImageLink = uri;
				}
				else
				{
					CoreImage.ImageLink = null;
				}
			}
		}

		[Category("Bilde")]
		public string AlternativeText
		{
			get { return CoreImage.AlternativeText; }
			set { CoreImage.AlternativeText = value; }
		}

		[Category("Bilde")]
		public string Copyright
		{
			get { return CoreImage.Copyright; }
			set { CoreImage.Copyright = value; }
		}


		ImageControl CoreImage
		{
			get { return (ImageControl)CoreObject; }
			set { CoreObject = value; }
		}

		public ImagePropertyObject(Field coreField, Controls.Control designerControl)
			: base(coreField, designerControl)
		{ }
	}
}
