namespace eDocument.Core
{
    /// <summary>
    /// Marks an object of the form definition (document, path, page, field, option, rule ...) that
    /// the designer and the property grids can hold and edit.
    /// </summary>
    public interface IeDocumentCoreObject : ICaptionable
    {
    }
}
