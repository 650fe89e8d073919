/*
 * Wraps a core Integration.Matrikkel.MatrikkelValidator as a non-input designer control and hands
 * that same core object to its property-grid object, so grid edits change it directly.
 */
using eDocument.Controls;

namespace eDocument.Designer.Controls.Validators
{
    public class MatrikkelValidator : NonInputControl
    {
        protected Integration.Matrikkel.MatrikkelValidator CoreValidator
        {
            // Throws InvalidCastException if CoreField holds another Field type.
            get => (Integration.Matrikkel.MatrikkelValidator)CoreField;
            set => CoreField = value;
        }

        #region Contructors
        public MatrikkelValidator()
        {
        }

        public MatrikkelValidator(Field coreField) : base(coreField)
        {
        }
        #endregion

        protected override void setPropertyGridObject()
        {
            PropertyGridObject = new PropertyGridObjects.Validators.MatrikkelValidatorPropertyGridObject(CoreValidator, this);
        }
    }
}
