/*
 * Puts the settings of a multiline text box in the designer's property grid. Each property
 * forwards to the core MultilineBox held in the inherited CoreField, so the grid and the document
 * model never keep separate copies. Rows, Columns, Width, ShowBuiltInCaption and DefaultValue call
 * DesignerObject.UpdateObject after writing. The other setters change only the core field. Many
 * properties cast the MultilineBox further to InputField or TextBox, so the core field must be an
 * instance of each type used, or the access throws InvalidCastException.
 */
using eDocument.Designer.Model;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace eDocument.Designer.PropertyGridObjects
{
    /// <summary>
    /// Grid wrapper for a multiline box that keeps no state of its own. All values live in the core
    /// field passed to the constructor.
    /// </summary>
    public class MultilineTextBoxPropertyObject:InputControlPropertyObject
    {
        /// <summary>
        /// Gets or sets an hint about what to fill in the input-field
        /// </summary>
        [Category("Utseende")]
        public string Placeholder
        {
            get
            {
                return ((eDocument.Controls.InputField)this.CoreMultilineBox).Placeholder;
            }
            set
            {
                ((eDocument.Controls.InputField)this.CoreMultilineBox).Placeholder = value;
            }
        }        
        /// <summary>
        /// This message, MaxChars and MinChars go through the MultilineBox type itself, with no
        /// further cast.
        /// </summary>
        [Category("Feilmeldinger")]
        public string MessageIncorrectCharCount
        {
            get { return this.CoreMultilineBox.MessageIncorrectCharCount; }
            set { this.CoreMultilineBox.MessageIncorrectCharCount = value; }
        }
        /// <summary>
        /// MaxChars and MinChars are nullable, and null is passed to the core field as is. Nothing
        /// here keeps MinChars at or below MaxChars.
        /// </summary>
        [Category("Datavalg")]
        public int? MaxChars
        {
            get { return this.CoreMultilineBox.MaxChars; }
            set { this.CoreMultilineBox.MaxChars = value; }
        }
        [Category("Datavalg")]
        public int? MinChars
        {
            get { return this.CoreMultilineBox.MinChars; }
            set { this.CoreMultilineBox.MinChars = value; }
        }
        [Category("Multilinje boks")]
        public int Rows
        {
            get { return this.CoreMultilineBox.Rows; }
            set { 
                // The core value is written before UpdateObject, so the designer object sees the
                // new row count when it updates.
                this.CoreMultilineBox.Rows = value;
                this.DesignerObject.UpdateObject();
            }
        }
        [Description("Elementets kode. Brukt i forbindelse med preutfylling.")]
        [Category("Datavalg")]
        [DefaultValue("")]
        public string Code
        {
            get { return ((eDocument.Controls.InputField)this.CoreMultilineBox).Code; }
            set { ((eDocument.Controls.InputField)this.CoreMultilineBox).Code = value; }
        }
        /// <summary>
        /// Like Rows, this setter refreshes the designer object once the core flag is stored.
        /// </summary>
        [Description("Viser den innebygde ledeteksten")]
        [Category("Utseende")]
        [DefaultValue(true)]
        public bool ShowBuiltInCaption
        {
            get { return ((eDocument.Controls.InputField)this.CoreMultilineBox).ShowBuiltInCaption; }
            set { 
                ((eDocument.Controls.InputField)this.CoreMultilineBox).ShowBuiltInCaption = value;
                this.DesignerObject.UpdateObject();
            }
        }
        /// <summary>
        /// Property that determines the default value of the textbox if the user has 
        /// not made any changes.
        /// </summary>
        [Description("Standardverdi på tekstboksen")]
        [Category("Verdi")]
        [DefaultValue("")]
        public string DefaultValue
        {
            // Returns the stored default as text through ToString. If that throws, for example
            // because the stored default is null, the getter writes an empty string into the core
            // field and returns it. So merely reading this property can change the model: a field
            // whose default is null reads as "" and afterwards holds "" as its default.
            get
            {
                try
                {
                    return ((eDocument.Controls.InputField)this.CoreMultilineBox).DefaultValue.ToString();
                }
                catch
                {
                    ((eDocument.Controls.InputField)this.CoreMultilineBox).DefaultValue = "";
                    return ((eDocument.Controls.InputField)this.CoreMultilineBox).DefaultValue.ToString();
                }
            }
            // Stores the value first and then refreshes the designer object, so the refresh sees
            // the new default.
            set
            {
                ((eDocument.Controls.InputField)this.CoreMultilineBox).DefaultValue = value;
                this.DesignerObject.UpdateObject();
            }
        }
        [Description("En lengre beskrivelse av feltet.")]
        [Category("Hjelpetekster")]
        public string Explanation
        {
            get { return ((eDocument.Controls.InputField)this.CoreMultilineBox).Explanation; }
            set { ((eDocument.Controls.InputField)this.CoreMultilineBox).Explanation = value; }
        }
        [Description("Hjelpetekst for feltet. Gi en kort beskrivelse av hva feltet er og hvordan fylle det ut. For lengre tekster - benytt Explanatiob")]
        [Category("Hjelpetekster")]
        public string HelpText
        {
            get { return ((eDocument.Controls.InputField)this.CoreMultilineBox).HelpText; }
            set { ((eDocument.Controls.InputField)this.CoreMultilineBox).HelpText = value; }
        }
        [Description("Plassering av tekst i tekstboksen")]
        [Category("Utseende")]
        public string InputTextAlignment
        {
            // Goes through the TextBox view of the core field rather than InputField. The setter
            // passes the value through ToString before storing it.
            get { return ((eDocument.Controls.TextBox)this.CoreMultilineBox).InputTextAlignment; }
            set { ((eDocument.Controls.TextBox)this.CoreMultilineBox).InputTextAlignment = value.ToString(); }
        }
        [Description("Hjelpetekst hvis det ikke er angitt verdi i tekstboks og det samtidig er angitt som Required")]
        [Category("Feilmeldinger")]
        public string MessageMissingMandatoryInput
        {
            get { return ((eDocument.Controls.InputField)this.CoreMultilineBox).MessageMissingMandatoryInput; }
            set { ((eDocument.Controls.InputField)this.CoreMultilineBox).MessageMissingMandatoryInput = value; }
        }
        [Description("Et unikt navn for elementet")]
        [Category("Datavalg")]
        public string Name
        {
            get { return ((eDocument.Controls.InputField)this.CoreMultilineBox).Name; }
            set { ((eDocument.Controls.InputField)this.CoreMultilineBox).Name = value; }
        }
        [Description("PDF-key for migrering til PDF dokument.")]
        [Category("Datavalg")]
        public string PdfKey
        {
            get { return ((eDocument.Controls.InputField)this.CoreMultilineBox).PdfKey; }
            set { ((eDocument.Controls.InputField)this.CoreMultilineBox).PdfKey = value; }
        }

        [Description("Tabulator index")]
        [Category("Utseende")]
        public int TabIndex
        {
            get { return ((eDocument.Controls.InputField)this.CoreMultilineBox).TabIndex; }
            set { ((eDocument.Controls.InputField)this.CoreMultilineBox).TabIndex = value; }
        }

        [Description("Angi om bruker må endre standardverdien")]
        [Category("Datavalg")]
        public bool UserMustChangeDefaultValue
        {
            get { return ((eDocument.Controls.InputField)this.CoreMultilineBox).UserMustChangeDefaultValue; }
            set { ((eDocument.Controls.InputField)this.CoreMultilineBox).UserMustChangeDefaultValue = value; }
        }

        [Category("Multilinje boks")]
        public int Columns
        {
            get { return this.CoreMultilineBox.Columns; }
            set { 
                // Same order as Rows: the core value is written first, then the designer object is
                // updated.
                this.CoreMultilineBox.Columns = value;
                this.DesignerObject.UpdateObject();
            }
        }

        /// <summary>
        /// Nullable, and null is forwarded to the core TextBox unchanged. The setter refreshes the
        /// designer object after writing.
        /// </summary>
        [Category("Utseende")]
        public int? Width
        {
            get { return ((eDocument.Controls.TextBox)this.CoreMultilineBox).Width; }
            set { 
                ((eDocument.Controls.TextBox)this.CoreMultilineBox).Width = value;
                this.DesignerObject.UpdateObject();
            }
        }

        /// <summary>
        /// Typed view of the inherited CoreField. Each access casts again, so it throws
        /// InvalidCastException if the field is not a MultilineBox. The setter replaces the core
        /// field shared by every property above.
        /// </summary>
        [Browsable(false)]
        private eDocument.Controls.MultilineBox CoreMultilineBox
        {
            get { return (eDocument.Controls.MultilineBox)this.CoreField; }
            set { this.CoreField = value; }
        }

        /// <summary>
        /// Adds no state; the core field and designer control go straight to
        /// InputControlPropertyObject.
        /// </summary>
        public MultilineTextBoxPropertyObject(eDocument.Controls.Field coreField, eDocument.Designer.Controls.Control userControl) : base(coreField, userControl)
        {
        }

    }
}
