using eDocument.Controls;

namespace eDocument.Designer.Controls
{
    /// <summary>
    /// A validator from a plug-in, drawn by its caption in the strip of non-visual objects; the
    /// validator itself is what the property grid shows.
    /// </summary>
    public class Validator : NonInputControl
    {
        public Validator(eDocument.Controls.Validators.Validator coreField) : base(coreField)
        {
        }

        protected override void setPropertyGridObject()
        {
            PropertyGridObject = (eDocument.Controls.Validators.Validator)CoreField;
        }
    }
}
