using eDocument.Controls;
using eDocument.Designer.PropertyGridObjects;

namespace eDocument.Designer.Controls
{
    /// <summary>
    /// Preview of an IP address box: drawn as its base, edited with its own property grid object.
    /// </summary>
    public class IpAddressBox : StrictTextBox
    {
        public IpAddressBox()
        {
        }

        public IpAddressBox(Field coreField) : base(coreField)
        {
        }

        protected override void setPropertyGridObject()
        {
            PropertyGridObject = new IpAddressPropertyObject(CoreField, this);
        }

        protected override void EnsureCoreField()
        {
            CoreField = new eDocument.Controls.IpAddressBox();
            CoreField.Caption = "IP adresse";
        }
    }
}
