namespace eDocument.DOM
{
    /// <summary>
    /// A path: a sequence of pages the user goes through.
    /// </summary>
    public interface IPath
    {
    }
}
