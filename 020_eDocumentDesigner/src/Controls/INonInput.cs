namespace eDocument.Designer.Controls
{
    /// <summary>
    /// Marks the designer controls of fields that take no input (validators, calculations and other
    /// objects drawn in the lower strip of a section).
    /// </summary>
    public interface INonInput : IDesignerControl
    {
    }
}
