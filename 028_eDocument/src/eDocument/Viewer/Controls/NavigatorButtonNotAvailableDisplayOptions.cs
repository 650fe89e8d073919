namespace eDocument.Viewer.Controls
{
    /// <summary>
    /// Different options regarding the dispay
    /// behaviour of NavigatorButton when they are not available.
    /// </summary>
    public enum NavigatorButtonNotAvailableDisplayOptions
    {
        /// <summary>
        /// Disable is 0, so an unset value disables rather than hides.
        /// </summary>
        Disable = 0,
        Hide = 1
    }
}
