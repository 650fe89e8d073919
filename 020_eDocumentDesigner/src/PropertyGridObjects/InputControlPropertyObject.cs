/*
 * Base property-grid wrapper for input fields. It forwards position, caption, help texts,
 * validation messages and data settings to the wrapped core object, which it views both as a Field
 * and as an InputField through two casts of the same CoreObject. The setters for Caption, Top,
 * Left and Required call DesignerObject.UpdateObject after storing, so the design surface is
 * refreshed; the rest only store. Caption, Sensitive, MessageMissingMandatoryInput, Noark4Type,
 * Required and TabIndex are virtual, so subclasses can override them.
 */
using System.ComponentModel;
using System.Drawing.Design;
using eDocument.Controls;
using eDocument.Designer.Common;
using eDocument.Designer.Views.Editors;

namespace eDocument.Designer.PropertyGridObjects
{
    public class InputControlPropertyObject : ControlPropertyObject
	{
		[Category("Datavalg")]
		public bool IsCaseColumn
		{
			get { return CoreInputField.IsCaseColumn; }
			set { CoreInputField.IsCaseColumn = value; }
		}

		[Category("Utseende")]
		public bool HideOnSummaryPage
		{
			get { return CoreInputField.HideOnSummaryPage; }
			set { CoreInputField.HideOnSummaryPage = value; }
		}

		[Category("Utseende")]
		public string SummaryPageCaption
		{
			get { return CoreInputField.SummaryPageCaption; }
			set { CoreInputField.SummaryPageCaption = value; }
		}

		[Category("Utseende")]
		public virtual string Caption
		{
			get { return CoreField.Caption; }
			set { CoreField.Caption = value; DesignerObject.UpdateObject(); }
		}

		[Category("Datavalg")]
		public virtual bool Sensitive
		{
			get { return CoreInputField.Sensitive; }
			set { CoreInputField.Sensitive = value; }
		}

		[Category("Datavalg")]
		public string AutocompleteValue
		{
			get => CoreInputField.AutocompleteValue;
			set => CoreInputField.AutocompleteValue = value;
		}

        /// <summary>
        /// Top and Left map to the field's YPos and XPos; for example, setting Left to 120 stores
        /// XPos = 120 and then refreshes the designer object.
        /// </summary>
        [Category("Posisjon")]
		public int Top
		{
			get { return CoreField.YPos; }

            set
			{
				CoreField.YPos = value;
				DesignerObject.UpdateObject();
			}
		}

        [Category("Posisjon")]
		public int Left
		{
			get { return CoreField.XPos; }
            set
			{
				CoreField.XPos = value;
				DesignerObject.UpdateObject();
			}
		}
		/// <summary>
		/// Hidden from the grid. It reads CoreObject as a Field, and its setter replaces
		/// CoreObject, so CoreInputField sees the new object as well.
		/// </summary>
		[Browsable(false)]
		public Field CoreField 
		{
			get { return (Field)CoreObject; }
			set { CoreObject = value; }
		}
		[Editor(typeof(StringUITypeEditor), typeof(UITypeEditor))]
		[Category("Hjelpetekster")]
		public string Explanation
		{
			get { return CoreInputField.Explanation; }
			set { CoreInputField.Explanation = value; }
		}
		[Editor(typeof(StringUITypeEditor), typeof(UITypeEditor))]
		[Category("Hjelpetekster")]
		public string HelpText
		{
			get { return CoreInputField.HelpText; }
			set { CoreInputField.HelpText = value; }
		}

		[Editor(typeof(StringUITypeEditor), typeof(UITypeEditor))]
		[Category("Feilmeldinger")]
		public virtual string MessageMissingMandatoryInput
		{
			get { return CoreInputField.MessageMissingMandatoryInput; }
			set { CoreInputField.MessageMissingMandatoryInput = value; }
		}

		[Category("Datavalg")]
		public string Name
		{
			get { return CoreInputField.Name; }
			set { CoreInputField.Name = value; }
		}

		[Category("Datavalg")]
		public virtual string Noark4Type
		{
			get { return CoreInputField.Noark4Type; }
			set { CoreInputField.Noark4Type = value; }
		}

		[Category("Datavalg")]
		public string PdfKey
		{
			get { return CoreInputField.PdfKey; }
			set { CoreInputField.PdfKey = value; }
		}

		/// <summary>
		/// After storing the flag, the designer object is refreshed, unlike the other setters in
		/// this category.
		/// </summary>
		[Category("Datavalg")]
		public virtual bool Required
		{
			get { return CoreInputField.Required; }
			set 
			{
				CoreInputField.Required = value;
				DesignerObject.UpdateObject();
			}
		}

		/// <summary>
		/// Nullable, so the grid can hold an unset state besides true and false; null is passed to
		/// the core field as it is.
		/// </summary>
		[Category("Datavalg")]
        public bool? DontEncrypt
        {
            get
            {
                return CoreInputField.DontEncrypt;
            }
            set
            {
                CoreInputField.DontEncrypt = value;
            }
        }

		[Category("Utseende")]
		public virtual int TabIndex
		{
			get { return CoreInputField.TabIndex; }
			set { CoreInputField.TabIndex = value; }
		}

        /// <summary>
        /// This is a direct cast of the same CoreObject. Wrapping a Field that is not an InputField
        /// makes every property that uses this cast throw InvalidCastException, while Caption, Top
        /// and Left, which go through CoreField, still work.
        /// </summary>
        [Browsable(false)]
        public InputField CoreInputField
        {
            get
			{
				return (InputField)CoreObject;
			}
            set
			{
				CoreObject = value;
			}
        }

        [Category("Utseende")]
        public bool Enabled
        {
            get
            {
                return CoreInputField.Enabled;
            }
            set
            {
                CoreInputField.Enabled = value;
            }
        }

        [Category("Datavalg")]
        public bool IsIndexed
        {
            get
            {
                return CoreInputField.IsIndexed;
            }
            set
            {
                CoreInputField.IsIndexed = value;
            }
        }

		public InputControlPropertyObject(Field coreField, Controls.Control userControl)
			: base(coreField, userControl)
		{ }
	}
}
