using System.Windows.Forms;
using eDocument.Designer.PropertyGridObjects;
using eDocument.Controls;

namespace eDocument.Designer.Controls
{
    /// <summary>
    /// This is the preview of a phone number field. Drawing is inherited from StrictTextBox.
    /// </summary>
    public class TelephoneBox : StrictTextBox
    {
        public eDocument.Controls.TelephoneBox CoreTelephoneBox
        {
            get
            {
                // The cast throws unless CoreField is a TelephoneBox.
                return(eDocument.Controls.TelephoneBox)CoreField;
            }
            set
            {
                CoreField = value;
            }
        }
        /// <summary>
        /// Default Constructor od a TelephoneBox object. Base constructor magically called.
        /// </summary>
        public TelephoneBox()
            : base()
        { }

        /// <summary>
        /// Constructor of the TelephoneBox class.
        /// </summary>
        /// <param name="CoreTextBox">The underlying CoreField object of the TelephoneBox</param>
        public TelephoneBox(Field CoreTextBox)
            : base(CoreTextBox)
        {
        }

        /// <summary>
        /// Sets the corefield from to empty to a proper Corefield with default values.
        /// </summary>
        protected override void EnsureCoreField()
        {
            // Replaces the core field with a new one that has defaults set.
            CoreTelephoneBox = new eDocument.Controls.TelephoneBox();

            CoreTelephoneBox.Caption = "Telefonboks";
            CoreTelephoneBox.DefaultValue = "";
            // New phone fields accept at most 9 characters.
            CoreTelephoneBox.MaxLength = 9;
        }

        /// <summary>
        /// Sets General properties for the TelephoneBox object.
        /// </summary> 
        protected override void setPropertyGridObject()
        {
            // The settings panel object is bound to both the typed core field and this preview.
            PropertyGridObject = new TelephoneBoxPropertyObject(CoreTelephoneBox, this);
        }
    }
}
