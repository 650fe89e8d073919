/*
 * Grid object for postal code boxes that adds no visible properties. It inherits them all and
 * keeps only a private typed view of the core field, which throws InvalidCastException for other
 * field types.
 */
using eDocument.Controls;
using eDocument.Designer.Views.Editors;
using System.ComponentModel;
using System.Drawing.Design;

namespace eDocument.Designer.PropertyGridObjects{
    public class PostalCodeBoxPropertyObject : DeepStrictTextBoxPropertyObject{
        private eDocument.Controls.PostalCodeBox CorePostalCodeBox {
            get { return (eDocument.Controls.PostalCodeBox)this.CoreField; }
            set { this.CoreField = value; }
        }
        public PostalCodeBoxPropertyObject(eDocument.Controls.Field coreField, eDocument.Designer.Controls.Control designerControl):base(coreField, designerControl){}

    }
}
