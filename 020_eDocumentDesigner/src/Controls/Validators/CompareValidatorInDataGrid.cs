/*
 * Compare validator variant for data grids; it differs from its base only in the property object
 * built around the same core validator.
 */
using eDocument.Designer.PropertyGridObjects.Validators;

namespace eDocument.Designer.Controls.Validators
{
    public class CompareValidatorInDataGrid : CompareValidator
    {
        public CompareValidatorInDataGrid(eDocument.Controls.Field coreField) : base(coreField)
        {

        }

        protected override void setPropertyGridObject()
        {
            this.PropertyGridObject = new CompareValidatorInDataGridPropertyObject(this.CoreValidator, this);
        }
    }
}
