/*
 * Designer control for a validation error field. CoreValidator views CoreField as the core
 * validation error, and setPropertyGridObject wraps it with this control in the object the
 * property grid edits. EnsureCoreField only calls the base.
 */
using System.Windows.Forms;

using eDocument.Designer.PropertyGridObjects.Validators;
using eDocument.Controls;using eDocument.DOM;
using eDocument.Designer.Dialogs;
using eDocument.Designer.PropertyGridObjects;
using eDocument.Core;

namespace eDocument.Designer.Controls.Validators
{
    public class ValidationError : NonInputControl
    {
        #region Properties

        protected eDocument.Controls.Validators.ValidationError CoreValidator
        {
            // The cast throws InvalidCastException if CoreField holds another field type, and
            // returns null while CoreField is null.
            get { return (eDocument.Controls.Validators.ValidationError)CoreField; }
            set { CoreField = value; }
        }

        #endregion

        #region Constructors
        public ValidationError() : base()
        {
        }

        public ValidationError(eDocument.Controls.Field coreField) : base(coreField)
        {
        }
        #endregion

        #region Overridden methods
        protected override void setPropertyGridObject()
        {
            this.PropertyGridObject = new ValidationErrorPropertyObject(CoreValidator, this);
        }

        protected override void EnsureCoreField()
        {
            base.EnsureCoreField();
        }
        #endregion

    }
}
