namespace eDocument.Viewer.Common
{
    /// <summary>
    /// Received by STING document
    /// </summary>
    internal enum Gender
    {
        /// <summary>
        /// No member has the value 1, so casting 1 yields an unnamed value.
        /// </summary>
        Undefined = -1,
        Male = 0,
        Female = 2
    }
}
