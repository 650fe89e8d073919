using eDocument.Controls;
using eDocument.Designer.PropertyGridObjects;

namespace eDocument.Designer.Controls
{
    /// <summary>
    /// Base of the text box previews whose value gets a deeper check (national id, organisation
    /// number, URL, e-mail); it adds the error text of that check to the property grid.
    /// </summary>
    public class DeepStrictTextBox : StrictTextBox
    {
        public DeepStrictTextBox()
        {
        }

        public DeepStrictTextBox(Field coreField) : base(coreField)
        {
        }

        protected override void setPropertyGridObject()
        {
            PropertyGridObject = new DeepStrictTextBoxPropertyObject(CoreField, this);
        }

        /// <summary>The core type is abstract: each subclass makes its own core field.</summary>
        protected override void EnsureCoreField()
        {
        }
    }
}
