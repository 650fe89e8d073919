using eDocument.Controls;
using eDocument.Designer.PropertyGridObjects;

namespace eDocument.Designer.Controls
{
    /// <summary>
    /// Preview of an e-mail box: drawn as its base, edited with its own property grid object.
    /// </summary>
    public class eMailBox : DeepStrictTextBox
    {
        public eMailBox()
        {
        }

        public eMailBox(Field coreField) : base(coreField)
        {
        }

        protected override void setPropertyGridObject()
        {
            PropertyGridObject = new eMailBoxPropertyObject(CoreField, this);
        }

        protected override void EnsureCoreField()
        {
            CoreField = new eDocument.Controls.eMailBox();
            CoreField.Caption = "E-post";
        }
    }
}
