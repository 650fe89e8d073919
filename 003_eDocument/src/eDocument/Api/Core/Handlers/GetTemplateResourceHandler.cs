/*
 * Turns a form's localized texts into a flat JSON object mapping converted resource keys to
 * strings for one culture. When stored resources are supplied, the ResX binaries whose normalized
 * culture matches are read. With no stored resources, the form writes its own resources into an
 * in-memory ResX stream, which is read back the same way.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using eDocument.Core.Resources;
using eDocument.DOM;

namespace eDocument.Api.Core.Handlers
{
    public class GetTemplateResourceHandler
    {
        public JObject Get(string culture, IEnumerable<IResource> resources, priroRo form)
        {
            // Both the requested culture and each resource's culture go through the same
            // normalization, so names that normalize alike are treated as matching.
            culture = ResourceHandler.NormalizeCulture(culture);
            var response = new JObject();
            if (resources != null && resources.Any())
            {
                // A lone resource is used whatever its culture: with only "en" stored, a request
                // for "nb" still returns the English texts. With several resources, only those
                // matching the culture are read, and none matching yields an empty object.
                var singleResource = resources.Count() == 1;
                foreach (var resource in resources)
                {
                    var currentCulture = ResourceHandler.NormalizeCulture(resource.Culture);
                    if (!singleResource && currentCulture != culture)
                    {
                        continue;
                    }

                    byte[] binary = resource.Binary;
                    using (MemoryStream stream = new MemoryStream(binary))
                    {
                        ResXResourceReader reader = new ResXResourceReader(stream);
                        var resourceSet = new ResourceSet(reader);

                        var resXEnumerator = resourceSet.GetEnumerator();
                        while (resXEnumerator.MoveNext())
                        {
                            // Keys repeated across matching resources overwrite each other, so the
                            // last resource read wins.
                            response[LocalizableAttribute.ConvertResourceKey(resXEnumerator.Key.ToString())] = resXEnumerator.Value.ToString();
                        }
                    }
                }
            }
            else
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    using (ResXResourceWriter writer = new ResXResourceWriter(stream))
                    {
                        form.GetResources(writer, false, true);
                        // The stream is rewound to its start before the reader reads back what the
                        // form wrote.
                        stream.Position = 0;
                        ResXResourceReader reader = new ResXResourceReader(stream);
                        var resourceSet = new ResourceSet(reader);
                        var resXEnumerator = resourceSet.GetEnumerator();
                        while (resXEnumerator.MoveNext())
                        {
                            response[LocalizableAttribute.ConvertResourceKey(resXEnumerator.Key.ToString())] = resXEnumerator.Value.ToString();
                        }
                    }
                }
            }

            return response;
        }
    }
}
