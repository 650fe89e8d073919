using eDocument.Controls;
using eDocument.Designer.PropertyGridObjects;

namespace eDocument.Designer.Controls
{
    /// <summary>
    /// Preview of an ISBN number box: drawn as its base, edited with its own property grid object.
    /// </summary>
    public class IsbnNumberBox : StrictTextBox
    {
        public IsbnNumberBox()
        {
        }

        public IsbnNumberBox(Field coreField) : base(coreField)
        {
        }

        protected override void setPropertyGridObject()
        {
            PropertyGridObject = new eDocument.Designer.PropertyGridObjects.IsbnNumberBox(CoreField, this);
        }

        protected override void EnsureCoreField()
        {
            CoreField = new eDocument.Controls.IsbnNumberBox();
            CoreField.Caption = "ISBN-nummer";
        }
    }
}
