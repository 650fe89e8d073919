using eDocument.Controls;
using eDocument.Designer.PropertyGridObjects;

namespace eDocument.Designer.Controls
{
    /// <summary>
    /// Base of the controls that show an input field: the caption with the mark of a required field,
    /// and the look of a hidden or disabled field.
    /// </summary>
    public class InputControl : Control
    {
        public InputControl()
        {
        }

        public InputControl(Field coreField) : base(coreField)
        {
        }

        /// <summary>The core field as an input field; null for other fields.</summary>
        internal InputField coreInputField
        {
            get { return CoreField as InputField; }
        }

        private InputField CoreInputField
        {
            get { return coreInputField; }
        }

        protected override void setPropertyGridObject()
        {
            PropertyGridObject = new InputControlPropertyObject(CoreField, this);
        }

        /// <summary>The caption as drawn: a required field is marked with a star, "Navn *".</summary>
        protected string GetCaptionString()
        {
            string caption = CoreField.Caption;
            if (CoreInputField != null && CoreInputField.Required)
                caption += " *";
            return caption;
        }

        /// <summary>Draws the field as hidden or shown, then as disabled or enabled.</summary>
        protected void UpdateEnabledDisabledVisibleHiddenStatus()
        {
            if (CoreField.IsHidden)
                PropertyHide();
            else
                PropertyShow();

            if (CoreInputField == null || CoreInputField.Enabled)
                PropertyEnable();
            else
                PropertyDisable();
        }

        protected virtual void PropertyShow()
        {
        }

        protected virtual void PropertyHide()
        {
        }

        protected virtual void PropertyEnable()
        {
        }

        protected virtual void PropertyDisable()
        {
        }
    }
}
