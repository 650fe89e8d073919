namespace eDocument.Controls
{
    /// <summary>
    /// Marks a field that is not drawn on the page (hidden values, rules, calculations, validators).
    /// </summary>
    public interface INonVisual
    {
    }
}
