using eDocument.Controls;
using eDocument.Designer.PropertyGridObjects;

namespace eDocument.Designer.Controls
{
    /// <summary>
    /// A hidden field, drawn by its caption in the strip of non-visual objects.
    /// </summary>
    public class HiddenBox : NonInputControl
    {
        public HiddenBox()
        {
        }

        public HiddenBox(Field coreField) : base(coreField)
        {
        }

        protected override void setPropertyGridObject()
        {
            PropertyGridObject = new HiddenBoxPropertyObject(CoreField, this);
        }

        protected override void EnsureCoreField()
        {
            CoreField = new eDocument.Controls.HiddenBox();
            CoreField.Caption = "Skjult boks";
        }
    }
}
