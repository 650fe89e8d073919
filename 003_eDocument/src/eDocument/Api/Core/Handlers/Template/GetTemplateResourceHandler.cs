/*
 * Builds a flat JSON object of a form's localizable texts for a given culture. When stored
 * resources are supplied, it reads their ResX binaries. Otherwise it writes the form's own
 * resources to an in-memory ResX stream and reads them back. Keys pass through
 * LocalizableAttribute.ConvertResourceKey, and values are stored as strings.
 */
using System.Linq;
using System.Resources;
using eDocument.Api.Core.Handlers.Resources;
using eDocument.Core.Actions;
using eDocument.Core.Resources;
using eDocument.DOM;
using eDocument.Model;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.IO;
using Common.Logging;
using eDocument.Api.Common;
using eDocument.Server;

namespace eDocument.Api.Core.Handlers.Template
{
    public class GetTemplateResourceHandler : IApiService
    {

        public JObject Get(string culture, IEnumerable<IResource> resources, priroRo form)
        {
            // Both the requested culture and each resource culture go through the same
            // normalization, so they compare equal whenever NormalizeCulture maps them to the same
            // value.
            culture = ResourceHandler.NormalizeCulture(culture);

            var model = new JObject();

            if (resources != null && resources.Any())
            {
                // A single resource is used whatever its culture. With several, only those whose
                // normalized culture matches are read, and if none match the result is an empty
                // object.
                var onlyOne = resources.Count() == 1;
                foreach (var r in resources)
                {
                    var resCulture = ResourceHandler.NormalizeCulture(r.Culture);
                    if (!onlyOne) // We check this because there should always be a default resource
                        if (resCulture != culture) continue;

                    using (var ms = new MemoryStream(r.Binary))
                    {
                        var reader = new ResXResourceReader(ms);
                        var resourceSet = new ResourceSet(reader);
                        var enumerator = resourceSet.GetEnumerator();
                        while (enumerator.MoveNext())
                        {
                            // A later resource with the same converted key overwrites the earlier
                            // value.
                            model[LocalizableAttribute.ConvertResourceKey(enumerator.Key.ToString())] = enumerator.Value.ToString();
                        }
                    }

                }

            }
            else
            {
                using (var ms = new MemoryStream())
                {
                    using (var writer = new ResXResourceWriter(ms))
                    {
                        form.GetResources(writer, false, true);

                        // The stream is rewound so the reader starts at the beginning of the data
                        // written into it.
                        ms.Position = 0;
                        var reader = new ResXResourceReader(ms);
                        var resourceSet = new ResourceSet(reader);
                        var enumerator = resourceSet.GetEnumerator();
                        while (enumerator.MoveNext())
                        {
                            model[LocalizableAttribute.ConvertResourceKey(enumerator.Key.ToString())] = enumerator.Value.ToString();
                        }
                    }
                }
            }

            return model;

        }
    }
}
