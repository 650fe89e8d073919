namespace eDocument.Server.BLL
{
    /// <summary>
    /// Marks the stores whose rows action parameters refer to by value (mail addresses and lists,
    /// file system directories, XSLs): each checks, before a delete, that no action still refers to
    /// the row (CheckParameterValueReference).
    /// </summary>
    public interface IParameterValueReferable
    {
    }
}
