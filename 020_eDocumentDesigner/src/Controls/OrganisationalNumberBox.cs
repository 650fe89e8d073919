using System.Windows.Forms;
using eDocument.Designer.PropertyGridObjects;
using eDocument.Controls;


namespace eDocument.Designer.Controls
{
    /// <summary>
    /// This is the preview of an organisation number field. Drawing is inherited from
    /// DeepStrictTextBox.
    /// </summary>
    public class OrganisationalNumberBox : DeepStrictTextBox
    {
        /// <summary>
        /// The underlying CoreField object of the OrganisationalNumberBox object.
        /// </summary>
        public eDocument.Controls.OrganisationalNumberBox CoreOrganisationNumberBox
        {
            get
            {
                // The cast throws unless CoreField is an OrganisationalNumberBox.
                return (eDocument.Controls.OrganisationalNumberBox)CoreField;
            }
            set
            {
                CoreField = value;
            }
        }


        /// <summary>
        /// Default Constructor od a OrgNrBox object. Base constructor magically called.
        /// </summary>
        public OrganisationalNumberBox()
            : base()
        { }

        /// <summary>
        /// Constructor of the OrgNrBox class.
        /// </summary>
        /// <param name="coreField">The underlying CoreField object of the OrgNrBox</param>
        public OrganisationalNumberBox(Field coreField)
            : base(coreField)
        {
        }

        /// <summary>
        /// Sets General properties for the OrgNrBox object.
        /// </summary> 
        protected override void setPropertyGridObject()
        {
            // The settings panel object is bound to both the typed core field and this preview.
            PropertyGridObject = new OrganisationalNumberBoxPropertyObject(CoreOrganisationNumberBox, this);
        }

        /// <summary>
        /// Sets the corefield from to empty to a proper Corefield with default values.
        /// </summary>
        protected override void EnsureCoreField()
        {
        }

        public override void UpdateControl()
        {
            // This only delegates, so layout comes entirely from the base class.
            base.UpdateControl();
        }

    }
}
