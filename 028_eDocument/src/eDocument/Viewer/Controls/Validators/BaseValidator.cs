/*
 * Base for field validators that holds an error message, the input field to check and the viewer
 * model. Subclasses use it to tell whether that field lies in the section the model's iterator is
 * currently on.
 */
using eDocument.Controls;
using eDocument.Viewer.Controls.Fields;
using eDocument.Viewer.Model;
using InputField = eDocument.Viewer.Controls.Fields.InputField;

namespace eDocument.Viewer.Controls.Validators
{
    internal class BaseValidator
    {
        #region Properties

        public string ErrorMessage
        {
            get { return errorMessage; }
            set { errorMessage = value; }
        }

        internal virtual InputField FieldToValidate
        {
            get { return fieldToValidate; }
            set { fieldToValidate = value; }
        }

        #endregion

        #region Private and Protected Fields

        private string errorMessage;

        private InputField fieldToValidate;
        protected ViewerModel _model;

        #endregion

        #region Constructor

        public BaseValidator(ViewerModel viewerModel)
        {
            _model = viewerModel;
        }

        #endregion

        #region Methods

        public virtual bool IsFieldToValidateOnCurrentSection()
        {
            // The object casts force a reference comparison, so this is true only when the field's
            // parent is that exact section instance; a core field that is not a Field throws
            // InvalidCastException.
            var isFieldToValidateOnCurrentSection =
                (object)((eDocument.Controls.Field)FieldToValidate.CoreInputField).Parent == (object)_model.ViewerContext.Iterator.CurrentSection;
            return (isFieldToValidateOnCurrentSection);
        }
        
        #endregion

    }
}
