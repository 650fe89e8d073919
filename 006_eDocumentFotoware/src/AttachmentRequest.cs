/*
 * Holds one attachment as an id string paired with a value string.
 */
namespace eDocument.Fotoware
{
    public class AttachmentRequest
    {
        public string id { get; set; }
        public string value { get; set; }
    }
}
