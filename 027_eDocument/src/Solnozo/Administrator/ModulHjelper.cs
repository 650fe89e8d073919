using eDocument.Model;

namespace Solnozo.Administrator
{
    /// <summary>
    /// Which optional parts of the customer admin a customer has, from the modules in
    /// Customer.AdditionalModules ("name|" entries, as Consumer/CustomerAdministration writes them).
    /// </summary>
    public static class ModulHjelper
    {
        /// <summary>The statistics search is part of every customer admin (see ConsumerDecorator).</summary>
        public static bool HasSearchModule(Customer consumer)
        {
            return true;
        }

        /// <summary>
        /// Whether a field relation's key is entered as a value and a caption apart ("twoKeyValueFields"
        /// module); without it the caption is the value.
        /// </summary>
        public static bool HasTwoKeyValueFields(Customer consumer)
        {
            return consumer.AdditionalModules != null && consumer.AdditionalModules.Contains("twoKeyValueFields|");
        }
    }
}
