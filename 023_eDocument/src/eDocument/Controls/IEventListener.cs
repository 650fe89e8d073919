namespace eDocument.Controls
{
    /// <summary>
    /// Marks a field that reacts to changes of other fields' values; the viewer registers its
    /// counterpart as a listener on those fields.
    /// </summary>
    public interface IEventListener
    {
    }
}
