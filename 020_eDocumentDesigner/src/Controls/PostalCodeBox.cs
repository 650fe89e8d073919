using System.Windows.Forms;
using eDocument.Designer.PropertyGridObjects;
using eDocument.Controls;

namespace eDocument.Designer.Controls
{
    /// <summary>
    /// This is the preview of a postal code field. Drawing is inherited from StrictTextBox.
    /// </summary>
    public class PostalCodeBox : StrictTextBox
    {
        private eDocument.Controls.PostalCodeBox CorePostalCodeBox
        {
            get
            {
                // The cast throws unless CoreField is a PostalCodeBox.
                return(eDocument.Controls.PostalCodeBox)CoreField;
            }
            set
            {
                CoreField = value;
            }
        }

        /// <summary>
        /// Default Constructor od a PostalCodeBox object. Base constructor magically called.
        /// </summary>
        public PostalCodeBox()
            : base()
        { }

        /// <summary>
        /// Constructor of the PostalCodeBox class.
        /// </summary>
        /// <param name="coreField">The underlying CoreField object of the PostalCodeBox</param>
        public PostalCodeBox(Field coreField)
            : base(coreField)
        {
        }

        /// <summary>
        /// Sets General properties for the PostalCodeBox object.
        /// </summary> 
        protected override void setPropertyGridObject()
        {
            PropertyGridObject = new PostalCodeBoxPropertyObject(CorePostalCodeBox, this);
        }

        /// <summary>
        /// Sets the corefield from to empty to a proper Corefield with default values.
        /// </summary>
        protected override void EnsureCoreField()
        {
            // StrictTextBox.EnsureCoreField is empty, so no core field is created here.
            base.EnsureCoreField();
        }

        public override void UpdateControl()
        {
            // This only delegates, so all layout comes from StrictTextBox.
            base.UpdateControl();
        }
    }
}
