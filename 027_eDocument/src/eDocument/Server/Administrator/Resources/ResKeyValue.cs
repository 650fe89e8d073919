/*
 * Holds one resource key name together with its text value.
 */
namespace eDocument.Server.Administrator.Resources
{
    internal class ResKeyValue
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
