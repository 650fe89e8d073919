namespace eDocument.Server.BLL
{
    /// <summary>
    /// Marks the stored processes (BLL.Process).
    /// </summary>
    internal interface IProcessDataSource
    {
    }
}
