/*
 * Grid object for organisation number boxes. It inherits every visible property and adds only a
 * typed view of the core field that is hidden from the grid.
 */
using eDocument.Controls;
using System.ComponentModel;
using eDocument.Designer.Common;

namespace eDocument.Designer.PropertyGridObjects
{
    public class OrganisationalNumberBoxPropertyObject:DeepStrictTextBoxPropertyObject
    {
        [Browsable(false)]
        public OrganisationalNumberBox CoreOrganisationNumberBox
        {
            // Throws InvalidCastException if the core field is not an OrganisationalNumberBox.
            get { return (OrganisationalNumberBox)this.CoreField; }
            set { this.CoreField = value; }
        }
        public OrganisationalNumberBoxPropertyObject(eDocument.Controls.Field coreField, eDocument.Designer.Controls.Control designerControl) : base(coreField, designerControl) { }
    }
}
