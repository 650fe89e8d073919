namespace eDocument.Viewer.Controls
{
    /// <summary>
    /// Different levels of how strictly the summary
    /// page link need to be followed. 
    /// </summary>
    public enum SummaryPageStrictLevel
    {
        /// <summary>
        /// EnableAllItems is first, so an unset value enables every item.
        /// </summary>
        EnableAllItems,
        DisableItemsAfterFirstError,
        DisableAllItems
    }
}
