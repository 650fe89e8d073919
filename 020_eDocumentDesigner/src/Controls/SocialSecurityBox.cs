using System.Windows.Forms;
using eDocument.Designer.PropertyGridObjects;
using eDocument.Controls;


namespace eDocument.Designer.Controls
{
    /// <summary>
    /// This is the preview of a national ID field. Its core type is SocialSecurityNumberBox.
    /// </summary>
    public class SocialSecurityBox : DeepStrictTextBox
    {
        /// <summary>
        /// The underlying CoreField object of the SocialSecurityBox object.
        /// </summary>
        public eDocument.Controls.SocialSecurityNumberBox CoreSocialSecurityBox
        {
            get
            {
                // The cast throws unless CoreField is a SocialSecurityNumberBox.
                return (eDocument.Controls.SocialSecurityNumberBox)CoreField;
            }
            set
            {
                CoreField = value;
            }
        }


        /// <summary>
        /// Default Constructor od a SocialSecurityBox object. Base constructor magically called.
        /// </summary>
        public SocialSecurityBox()
            : base()
        { }

        /// <summary>
        /// Constructor of the SocialSecurityBox class.
        /// </summary>
        /// <param name="coreField">The underlying CoreField object of the SocialSecurityBox</param>
        public SocialSecurityBox(Field coreField)
            : base(coreField)
        {
        }

        /// <summary>
        /// Sets General properties for the SocialSecurityBox object.
        /// </summary> 
        protected override void setPropertyGridObject()
        {
            // The settings panel object is bound to both the typed core field and this preview.
            PropertyGridObject = new SocialSecurityPropertyObject(CoreSocialSecurityBox, this);
        }

        /// <summary>
        /// Sets the corefield from to empty to a proper Corefield with default values.
        /// </summary>
        protected override void EnsureCoreField()
        {
            // Creating the core field is left entirely to DeepStrictTextBox.
            base.EnsureCoreField();
        }

        public override void UpdateControl()
        {
            // This only delegates, so layout comes entirely from the base class.
            base.UpdateControl();
        }

    }
}
