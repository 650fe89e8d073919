namespace eDocument.Server.Model
{
    public sealed class IntegrationItem
    {
        public IntegrationItemSource Source { get; set; }
        public string SourceComment { get; set; }
        public KeyValue KeyValue { get; set; }

        /// <summary>
        /// Holds the values filled in from KeyValue; Source records whether they came from user
        /// input or XML.
        /// </summary>
        public DependentValue[] DependentValue { get; set; }
    }
}
