/*
 * Exposes a file upload field to the designer's property grid. Each property forwards to the
 * FileBox core object, reached by casting the inherited CoreObject, and the properties cover
 * width, size, extension, MIME type and file-name limits, error texts and the remove-button
 * caption. Only ShowBuiltInCaption refreshes the designer object after a change; the other setters
 * just store the value.
 */
using System.ComponentModel;
using System.Drawing.Design;
using eDocument.Controls;
using eDocument.Designer.Views.Editors;

namespace eDocument.Designer.PropertyGridObjects
{
    public class FileBoxPropertyObject : InputControlPropertyObject
	{
		[Category("Utseende")]
		public int? Width
		{
			get
			{
				return CoreFileBox.Width;
			}
			set
			{
				CoreFileBox.Width = value;
			}
		}

		[Category("Feilmeldinger")]
		[Editor(typeof(StringUITypeEditor), typeof(UITypeEditor))]
		public string IllegalExtensionMessage
		{
			// An unset value is shown as an empty string, so the grid never displays null here;
			// TooManyCharsMessage and MaxFileSizeReachedErrorMessage below pass null through
			// unchanged.
			get
			{
				return CoreFileBox.MessageIllegalExtension ?? "";
			}
			set
			{
				CoreFileBox.MessageIllegalExtension = value;
			}
		}
		[Category("Feilmeldinger")]
		[Editor(typeof(StringUITypeEditor), typeof(UITypeEditor))]
		public string TooManyCharsMessage
		{
			get
			{
				return CoreFileBox.MessageTooManyChars;
			}
			set
			{
				CoreFileBox.MessageTooManyChars = value;
			}
		}
		[Category("Feilmeldinger")]
		[Editor(typeof(StringUITypeEditor), typeof(UITypeEditor))]
		public string MaxFileSizeReachedErrorMessage
		{
			get
			{
				return CoreFileBox.MessageMaxFileSizeReached;
			}
			set
			{
				CoreFileBox.MessageMaxFileSizeReached = value;
			}
		}
		[Category("Feilmeldinger")]
		[Editor(typeof(StringUITypeEditor), typeof(UITypeEditor))]
		public string FileNotFoundErrorMessage
		{
			// When no message is stored, the getter shows a fixed default text. Storing null
			// brings that default back on the next read, while storing an empty string keeps the
			// field empty.
			get
			{
				return CoreFileBox.MessageFileNotFound ?? "Filen finnes ikke";
			}
			set
			{
				CoreFileBox.MessageFileNotFound = value;
			}
		}
		[Category("Feilmeldinger")]
		[Editor(typeof(StringUITypeEditor), typeof(UITypeEditor))]
		public string NoExtensionMessage
		{
			get
			{
				return CoreFileBox.MessageNoExtension ?? "";
			}
			set
			{
				CoreFileBox.MessageNoExtension = value;
			}
		}

		[Category("Fil")]
		public string AcceptedExtension
		{
			get
			{
				return CoreFileBox.AcceptedExtension ?? "";
			}
			set
			{
				CoreFileBox.AcceptedExtension = value;
			}
		}
		/// <summary>
		/// The nullable limits are passed through as they are, so an unset MaxFileSizeMb,
		/// AcceptedMimeTypes or MaxCharsFilename reads back as null rather than zero.
		/// </summary>
		[Category("Fil")]
		public int? MaxFileSizeMb
		{
			get
			{
				return CoreFileBox.MaxFileSizeMb;
			}
			set
			{
				CoreFileBox.MaxFileSizeMb = value;
			}
		}
		[Category("Fil")]
		public FileBox.AcceptedMimeType? AcceptedMimeTypes
		{

			get
			{
				return CoreFileBox.AcceptedMimeTypes;
			}
			set
			{
				CoreFileBox.AcceptedMimeTypes = value;
			}
		}

		[Category("Fil")]
		public uint? MaxCharsFilename
		{
			get
			{
				return CoreFileBox.MaxCharsFilename;
			}
			set
			{
				CoreFileBox.MaxCharsFilename = value;
			}
		}

		[Category("Fil")]
		public string RemoveAttatchmentButtonCaption
		{
			get
			{
				return CoreFileBox.RemoveAttatchmentButtonCaption;
			}
            set
            {
                CoreFileBox.RemoveAttatchmentButtonCaption = value;
            }
        }


        [Category("Utseende")]
        public bool ShowBuiltInCaption
        {
            get
            {
                return CoreFileBox.ShowBuiltInCaption;
            }
            set
            {
                CoreFileBox.ShowBuiltInCaption = value;
                DesignerObject.UpdateObject();
            }
        }

        /// <summary>
        /// This is a direct cast, so a wrapped object that is not a FileBox makes each property
        /// throw InvalidCastException; the setter replaces the shared CoreObject.
        /// </summary>
        FileBox CoreFileBox
        {
            get
            {
                return (FileBox)CoreObject;
            }
            set
            {
                CoreObject = value;
            }
        }

		public FileBoxPropertyObject(Field coreField, Controls.Control designerControl)
			: base(coreField, designerControl)
		{ }
	}
}
