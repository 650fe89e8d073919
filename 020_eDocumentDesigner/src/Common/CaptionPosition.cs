namespace eDocument.Designer.Common {
    /// <summary>
    /// Summary description for CaptionPosition.
    /// </summary>
    public enum CaptionPosition {
        Left,
        Top,
        Right,
        Bottom,
        /// <summary>
        /// Means the caption is not displayed.
        /// </summary>
        NotShow
    }
}
