/*
 * Designer control for a required-value validator field. CoreValidator views CoreField as the core
 * validator, and setPropertyGridObject wraps it with this control in the object the property grid
 * edits. With no EnsureCoreField override here, default core field creation is left to
 * NonInputControl.
 */
using System.Windows.Forms;

using eDocument.Core;
using eDocument.Controls;using eDocument.DOM;
using eDocument.Designer.Dialogs;
using eDocument.Designer.PropertyGridObjects;
using eDocument.Designer.PropertyGridObjects.Validators;

namespace eDocument.Designer.Controls.Validators
{
    /// <summary>
    /// Summary description for RequireValidator.
    /// </summary>
    public class RequireValidator : NonInputControl
    {
        #region Properties

        protected eDocument.Controls.Validators.RequireValidator CoreValidator
        {
            // The cast throws InvalidCastException if CoreField holds another field type.
            get { return (eDocument.Controls.Validators.RequireValidator)CoreField; }
            set { CoreField = value; }
        }

        #endregion

        #region Constructors
        public RequireValidator()
            : base()
        {
        }

        public RequireValidator(eDocument.Controls.Field coreField) : base(coreField)
        {
        }
        #endregion

        #region Overridden methods
        protected override void setPropertyGridObject()
        {
            this.PropertyGridObject = new RequireValidatorPropertyObject(this.CoreValidator, this);
        }
        #endregion

    }
}
