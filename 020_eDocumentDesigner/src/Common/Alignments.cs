namespace eDocument.Designer.Common
{
    /// <summary>
    /// Corresponds to the CSS-alignment values
    /// </summary>
    public enum Alignments
    {
        /// <summary>
        /// The order of the members sets their numeric values, so Left is 0.
        /// </summary>
        Left, Center, Right
    }
}
