/*
 * Property-grid adapter for text box input fields, forwarding each property to the core TextBox in
 * CoreField. Several setters check the value first and throw IllegalValueException, leaving the
 * core unchanged when the check fails. Width must lie within the configured section width,
 * MaxLength within 0 to 255, and DefaultValue within the current MaxLength. Changes to width, the
 * built-in caption and the default value call DesignerObject.UpdateObject after the write, so the
 * designer view is redrawn.
 */
using System.ComponentModel;
using System.Drawing.Design;
using eDocument.Controls;
using eDocument.DOM;
using eDocument.Designer.Common;
using eDocument.Designer.Controls;
using eDocument.Designer.Model;
using eDocument.Designer.Views.Editors;
using TextBox = eDocument.Controls.TextBox;

namespace eDocument.Designer.PropertyGridObjects
{
    public class TextBoxPropertyObject : InputControlPropertyObject
    {
        [Category("Utseende")]
        public string Placeholder
        {
            get { return ((InputField)CoreTextBox).Placeholder; }
            set { ((InputField)CoreTextBox).Placeholder = value; }
        }

        [Category("Datavalg")]
        public string Code
        {
            get { return ((InputField)CoreTextBox).Code; }
            set { ((InputField)CoreTextBox).Code = value; }
        }

        [Category("Utseende")]
        public virtual int Width
        {
            // The core width is nullable; an unset width reads as 0.
            get { return CoreTextBox.Width.GetValueOrDefault(); }
            set
            {
                // Accepted range is 0 through the section width inclusive, read from the
                // FormManager singleton at set time; e.g. with a section width of 600, 600 is
                // accepted while 601 and -1 throw.
                if (value < 0) throw new IllegalValueException("Width {" + value + "} må være større enn 0");
                if (value > FormManager.Instance.Configuration.SectionSize.Width) throw new IllegalValueException("Width {" + value + "} må være mindre side bredden: " + FormManager.Instance.Configuration.SectionSize.Width);

                CoreTextBox.Width = value;
                DesignerObject.UpdateObject();
            }
        }

        [Category("Utseende")]
        public bool ShowBuiltInCaption
        {
            get { return ((InputField)CoreTextBox).ShowBuiltInCaption; }
            set
            {
                ((InputField)CoreTextBox).ShowBuiltInCaption = value;
                DesignerObject.UpdateObject();
            }
        }

        [Category("Datavalg")]
        public string DefaultValue
        {
            get {
                try
                {
                    // If reading the default value throws, the catch resets it to an empty string
                    // and returns that, so the grid gets a value instead of an exception.
                    return ((InputField)CoreTextBox).DefaultValue;
                }
                catch
                {
                    ((InputField)CoreTextBox).DefaultValue = "";
                    return ((InputField)CoreTextBox).DefaultValue.ToString();
                }

            }
            set
            {
                // The check uses the current MaxLength; e.g. with MaxLength 10, an 11-character
                // value throws. A null value throws NullReferenceException here. Lowering
                // MaxLength later is not checked against a default value that is already stored.
                if (value.Length > MaxLength) throw new IllegalValueException("DefaultValue {" + value + ", " + value.Length + "} er lengre enn MaxLength (" + MaxLength + ")");

                ((InputField)CoreTextBox).DefaultValue = value;
                DesignerObject.UpdateObject();
            }
        }

        [Category("Datavalg")]
        public int MaxLength
        {
            get { return CoreTextBox.MaxLength; }
            set
            {
                // Accepted range is 0 through 255 inclusive: 255 is stored and 256 throws.
                if (value < 0) throw new IllegalValueException("MaxLength {" + value + "} må være større enn 0");
                if (value > 255) throw new IllegalValueException("MaxLength {" + value + "} må være mindre enn 255");
                CoreTextBox.MaxLength = value;
            }
        }

        [Category("Utseende")]
        public Alignments InputTextAlignment
        {
            get
            {
                // The core stores the alignment as a string, and the getter looks it up as a field
                // name of Alignments through reflection. A name that is not a member makes
                // GetField return null, and GetValue then throws. The setter stores ToString(),
                // which for a defined value is its member name.
                return (Alignments) typeof(Alignments).GetField(CoreTextBox.InputTextAlignment).GetValue(null);
            }
            set
            {
                CoreTextBox.InputTextAlignment = value.ToString();
            }
        }

        [Category("Datavalg")]
        public bool UserMustChangeDefaultValue
        {
            get { return ((InputField) CoreTextBox).UserMustChangeDefaultValue; }
            set { ((InputField) CoreTextBox).UserMustChangeDefaultValue = value; }
        }

        [Category("Datavalg")]
        public TextBox.CaseLetterTypes CaseLetterType
        {
            get { return CoreTextBox.CaseLetterType; }
            set { CoreTextBox.CaseLetterType = value; }
        }

        #region Core access
        /// <summary>
        /// The grid lists only public properties, so this private accessor is already hidden; the
        /// attribute does not change that.
        /// </summary>
        [Browsable(false)]
        private TextBox CoreTextBox
        {
            get { return (TextBox) CoreField; }
            set { CoreField = value; }
        }
        #endregion

        public TextBoxPropertyObject(Field coreField, Controls.Control userControl) : base(coreField, userControl)
        {
        }
    }
}
