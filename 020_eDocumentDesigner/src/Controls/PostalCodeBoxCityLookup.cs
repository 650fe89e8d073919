using System.Windows.Forms;
using eDocument.Designer.PropertyGridObjects;
using eDocument.Controls;


namespace eDocument.Designer.Controls
{
    /// <summary>
    /// This inherits the postal code preview unchanged. Only the settings panel object differs.
    /// </summary>
    public class PostalCodeBoxCityLookup : PostalCodeBox
    {
        /// <summary>
        /// The underlying CoreField of the PostalCodeBoxCityLookup
        /// </summary>
        private eDocument.Controls.PostalCodeBoxCityLookup CorePostalCodeBoxCityLookup
        {
            get
            {
                // CoreField must be a PostalCodeBoxCityLookup. A plain PostalCodeBox makes this
                // cast throw.
                return(eDocument.Controls.PostalCodeBoxCityLookup)CoreField;
            }
            set
            {
                CoreField = value;
            }
        }


        /// <summary>
        /// Default Constructor od a PostalCodeBoxCityLookup object. Base constructor magically called.
        /// </summary>
        public PostalCodeBoxCityLookup()
            : base()
        { }

        /// <summary>
        /// Constructor of the PostalCodeBoxCityLookup class.
        /// </summary>
        /// <param name="coreField">The underlying CoreField of the PostalCodeBoxCityLookup</param>
        public PostalCodeBoxCityLookup(Field coreField)
            : base(coreField)
        {
        }

        /// <summary>
        /// Sets General properties for the PostalCodeBoxCityLookup object.
        /// </summary> 
        protected override void setPropertyGridObject()
        {
            // This replaces the settings object PostalCodeBox would create with the lookup
            // variant.
            PropertyGridObject = new PostalCodeBoxCityLookupPropertyObject(CorePostalCodeBoxCityLookup, this);
        }

        /// <summary>
        /// Sets the corefield from to empty to a proper Corefield with default values.
        /// </summary>
        protected override void EnsureCoreField()
        {
            // The call chain ends in StrictTextBox's empty EnsureCoreField, so no core field is
            // created.
            base.EnsureCoreField();
        }

        public override void UpdateControl()
        {
            base.UpdateControl();
        }

    }
}
