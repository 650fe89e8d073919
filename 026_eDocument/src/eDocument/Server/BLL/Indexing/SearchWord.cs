namespace eDocument.Server.BLL.Indexing
{
    /// <summary>
    /// One search term. All terms must match the same instance.
    /// </summary>
    public sealed class SearchWord
    {
        /// <summary>
        /// Gets or sets the key name of the searchword
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// Gets or sets the value of the searchword. - Must be presentation value for the localized value of the indexed field.
        /// </summary>
        public string Value { get; set; }
    }
}
