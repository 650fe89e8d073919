/*
 * Holds the server's API descriptor as flat strings, each named to match a JSON field so Json.NET
 * fills it directly.
 */
namespace eDocument.Fotoware
{
    public class FullAPIDescriptorResponse : FotowareResult
    {
        public FullAPIDescriptorResponse()
        {
        }
        public string server { get; set; }

        public string version { get; set; }
        public string href { get; set; }
        public string searchURL { get; set; }
        public string archives { get; set; }
        public string upload_to { get; set; }
        public string tokens { get; set; }
    }
}
