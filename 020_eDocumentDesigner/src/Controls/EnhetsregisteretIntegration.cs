using eDocument.Controls;
using eDocument.Designer.PropertyGridObjects;

namespace eDocument.Designer.Controls
{
    /// <summary>
    /// The look-up in the register of legal entities, drawn by its caption in the strip of
    /// non-visual objects.
    /// </summary>
    public class EnhetsregisteretIntegration : NonInputControl
    {
        public EnhetsregisteretIntegration()
        {
        }

        public EnhetsregisteretIntegration(Field coreField) : base(coreField)
        {
        }

        protected override void setPropertyGridObject()
        {
            PropertyGridObject = new EnhetsregisteretIntegraionPropertyObject(CoreField, this);
        }

        protected override void EnsureCoreField()
        {
            CoreField = new eDocument.Controls.Enhetsregisteret.EnhetsregisteretIntegration();
            CoreField.Caption = "Enhetsregisteret";
        }
    }
}
