using System.IO;

namespace eDocument.Core.ResponseGen
{
    /// <summary>
    /// Binary resources of the PDF generators.
    /// </summary>
    internal static class Resources
    {
        private static byte[] _srgb;

        /// <summary>
        /// The sRGB ICC colour profile (srgb.icc) embedded as the output intent PDF/A asks for.
        /// </summary>
        internal static byte[] srgb
        {
            get
            {
                if (_srgb == null)
                {
                    using (var stream = typeof(Resources).Assembly.GetManifestResourceStream("eDocument.Core.ResponseGen.Resources.srgb.icc"))
                    using (var memory = new MemoryStream())
                    {
                        stream.CopyTo(memory);
                        _srgb = memory.ToArray();
                    }
                }
                return _srgb;
            }
        }
    }
}
