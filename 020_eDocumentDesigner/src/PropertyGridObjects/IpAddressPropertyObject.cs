/*
 * Property-grid wrapper for an IP address field; it adds no properties to StrictTextBoxGridObject
 * and only offers a private cast of CoreField to IpAddressBox.
 */
using eDocument.Controls;

namespace eDocument.Designer.PropertyGridObjects
{
    public class IpAddressPropertyObject : StrictTextBoxGridObject
    {
        IpAddressBox CoreIpAddressBox
        {
            get
            {
                return (IpAddressBox)CoreField;
            }
            set
            {
                CoreField = value;
            }
        }

        public IpAddressPropertyObject(Field coreField, Controls.Control userControl)
            : base(coreField, userControl)
        { }
    }
}
