namespace eDocument.Core.Web.Internals
{
    /// <summary>
    /// Internal static class with no members.
    /// </summary>
    internal static class XslOnSystemUtil
    {
    }
}
