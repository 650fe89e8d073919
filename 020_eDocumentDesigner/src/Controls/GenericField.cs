using eDocument.Controls;

namespace eDocument.Designer.Controls
{
    /// <summary>
    /// A field the designer has no own preview for (a JSON field): drawn by its caption, with the
    /// caption and type in the property grid.
    /// </summary>
    public class GenericField : Control
    {
        public GenericField(Field coreField) : base(coreField)
        {
        }
    }
}
