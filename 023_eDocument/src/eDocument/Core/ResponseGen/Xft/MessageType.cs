namespace eDocument.Core.ResponseGen.Xft
{
    /// <summary>
    /// Represents message type. Used when validating Xft.
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// All selects messages of every type when validating.
        /// </summary>
        All,
        Information,
        Warning,
        Error
    }
}
