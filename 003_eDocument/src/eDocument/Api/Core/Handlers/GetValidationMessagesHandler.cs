/*
 * Holds the request and result shapes for fetching validation messages, plus a helper that loads a
 * culture's resource set and copies each entry into a JSON object keyed by resource name.
 */
using Newtonsoft.Json.Linq;
using System.Globalization;
using System.Resources;

namespace eDocument.Api.Core.Handlers
{
    public sealed class GetValidationMessagesHandler
    {
        public class GetValidationMessagesRequest
        {
            public bool UseDbSystemTexts { get; set; }
            public string Culture { get; set; }
            public string CustomerUsername { get; set; }
            public string Library { get; set; }           
        }

        public class GetValidationMessagesResult
        {
            /// <summary>
            /// The internal constructor means a result can only be created inside this assembly.
            /// </summary>
            internal GetValidationMessagesResult() { }
            public JObject Json { get; internal set; }
        }

        /// <summary>
        /// Returns null when no resource set is found for the culture; parent-culture
        /// fallback is enabled and the set is loaded when not yet cached.
        /// </summary>
        private static JObject GetResourceAsJson(System.Type resourceType, CultureInfo culture, string library)
        {
            var rm = new ResourceManager(resourceType);
            var rsOut = rm.GetResourceSet(culture, true, true);
            if (rsOut == null)
                return null;
            var resOutEnumerator = rsOut.GetEnumerator();
            var jOut = new JObject();

            while (resOutEnumerator.MoveNext())
            {
                var entry = resOutEnumerator.Entry;
                var errorMessage = entry.Value.ToString();
                // Only the exact value "i18n" triggers brace doubling. For example, "{0} er
                // obligatorisk" becomes "{{0}} er obligatorisk", and other library values keep
                // single braces.
                if (library == "i18n")
                {
                    errorMessage = errorMessage.Replace("{", "{{");
                    errorMessage = errorMessage.Replace("}", "}}");
                }
                // Entries are keyed by their resource name, and a later entry with the same key
                // replaces the earlier one.
                jOut[entry.Key.ToString()] = errorMessage;
            }
            return jOut;
        }

    }
}
