/*
 * Designer control for a compare validator field. CoreValidator views CoreField as the core
 * compare validator. setPropertyGridObject hands it and this control to the property object the
 * grid edits, and EnsureCoreField keeps the base behaviour.
 */
using System.Windows.Forms;


using eDocument.Designer.PropertyGridObjects.Validators;
using eDocument.Controls;using eDocument.DOM;
using eDocument.Designer.Dialogs;
using eDocument.Designer.PropertyGridObjects;
using eDocument.Core;

namespace eDocument.Designer.Controls.Validators
{
    /// <summary>
    /// Summary description for CompareValidator.
    /// </summary>
    /// 
    public class CompareValidator : NonInputControl
    {
        #region Properties

        protected eDocument.Controls.Validators.CompareValidator CoreValidator
        {
            // Protected so the data-grid variant can build its own property object from the same
            // cast; the cast throws InvalidCastException when CoreField holds another type.
            get { return (eDocument.Controls.Validators.CompareValidator)CoreField; }
            set { CoreField = value; }
        }

        #endregion

        #region Constructors
        public CompareValidator() : base()
        {
        }

        public CompareValidator(eDocument.Controls.Field coreField) : base(coreField)
        {
        }
        #endregion

        #region Overridden methods
        protected override void setPropertyGridObject()
        {
            this.PropertyGridObject = new CompareValidatorPropertyObject(this.CoreValidator, this);
        }

        protected override void EnsureCoreField()
        {
            base.EnsureCoreField();
        }
        #endregion

    }
}
