using eDocument.Designer.PropertyGridObjects;
using eDocument.Controls;

namespace eDocument.Designer.Controls
{
    /// <summary>
    /// This is the preview of an integer field. Drawing is inherited unchanged from StrictTextBox.
    /// </summary>
    public class NumberBox : StrictTextBox
    {
        /// <summary>
        /// The underlying CoreField object of the NumberBox object.
        /// </summary>
        public eDocument.Controls.NumberBox CoreNumberBox
        {
            get
            {
                // The cast throws when CoreField holds another field type.
                return (eDocument.Controls.NumberBox)CoreField;
            }
            set
            {
                CoreField = value;
            }
        }

        /// <summary>
        /// Default Constructor od a NumberBox object. Base constructor magically called.
        /// </summary>
        public NumberBox()
            : base()
        { }

        /// <summary>
        /// Constructor of the NumberBox class.
        /// </summary>
        /// <param name="coreField">The underlying CoreField object of the NumberBox</param>
        public NumberBox(Field coreField)
            : base(coreField)
        {
        }

        /// <summary>
        /// Sets General properties for the NumberBox object.
        /// </summary> 
        protected override void setPropertyGridObject()
        {
            PropertyGridObject = new NumberBoxPropertyObject(CoreNumberBox, this);
        }

        /// <summary>
        /// Sets the corefield from to empty to a proper Corefield with default values.
        /// </summary>
        protected override void EnsureCoreField()
        {
            // Creates a new core field with only a caption set. Every other setting keeps the core
            // class default.
            CoreNumberBox = new eDocument.Controls.NumberBox();

            CoreNumberBox.Caption = "Heltallsboks";

        }

        /// <summary>
        /// This only delegates, so all layout comes from the base class.
        /// </summary>
        public override void UpdateControl()
        {
            base.UpdateControl();
        }
    }
}
