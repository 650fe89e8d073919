using System;
using System.IO;
using System.Resources;

namespace eDocument.Core.Fluent
{
    using DOM;

    /// <summary>
    /// RAII-style pattern for creating resource scopes. At instantiation a resource scope is created, when this class gets disposed (<see cref="IDisposable"/> / <c>using</c> statements)
    /// then the created resource scope is persisted to the <see cref="FormBuilder.Document"/>
    /// </summary>
    public sealed class ResourceScope : IDisposable
    {
        private readonly FormBuilder _formBuilder;
        private readonly string _culture;

        internal ResourceScope(FormBuilder formBuilder, string culture)
        {
            _formBuilder = formBuilder ?? throw new ArgumentNullException(nameof(formBuilder));
            _culture = culture ?? throw new ArgumentNullException(nameof(culture));
        }

        /// <summary>
        /// Disposes this instance, causing the underlying <see cref="FormBuilder.Document"/> to have its resource entry updated.
        /// </summary>
        public void Dispose()
        {
            var document = _formBuilder.Document;
            var resourceStream = new MemoryStream();
            using (resourceStream)
            {
                using (var resxResourceWriter = new ResXResourceWriter(resourceStream))
                {
                    document.GetResources(resxResourceWriter, false, false);
                    // The position reset does not affect ToArray, which copies the whole buffer;
                    // the writer must not be disposed before the copy, since disposing it closes
                    // the stream.
                    resourceStream.Position = 0;

                    var res = new priroRo.Resource(_culture, resourceStream.ToArray());
                    document.AddResource(res);
                }
            }
        }
    }
}
