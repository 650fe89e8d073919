using eDocument.Viewer.Model;
using eDocument.Viewer.Resources;

namespace eDocument.Viewer.Controls.Fields
{
    /// <summary>
    /// Phone number box that adds room for a country prefix on top of StrictTextBox.
    /// </summary>
    internal class TelephoneBox : StrictTextBox
    {
        public TelephoneBox(ViewerModel viewerModel) : base(viewerModel)
        {
        }

        public override void Construct(eDocument.Controls.Field coreField)
        {
            base.Construct(coreField);

            eDocument.Controls.TelephoneBox telephoneBox = (eDocument.Controls.TelephoneBox)CoreInputField;

            // For example, a MaxLength of 8 becomes 17. The base Construct must run first so that
            // MaxLength is already set before it is increased.
            if (telephoneBox.AllowCountryCodePrefix)
            {
                // Some countries have this kind of notation for a
                // telephone number +45 - XXXX XXXX
                // which correspons to a total of 6 extra characters
                // (for instance + - - blank - blank) so we need to
                // add 9 characters mostly to allow for a country
                // prefix.
                txtTextBox.MaxLength += 9;
            }
        }
    }
}
