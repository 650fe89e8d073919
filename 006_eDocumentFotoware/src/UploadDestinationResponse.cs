/*
 * Deserialization targets for a listing of upload destinations: a data array with name,
 * description, href and data for each, plus paging kept as a raw string.
 */
namespace eDocument.Fotoware
{
    public class UploadDestinationData
    {
        public string name { get; set; }
        public string description { get; set; }
        public string href { get; set; }
        public string data { get; set; }
    }
    public class UploadDestinationResponse : FotowareResult
    {
        public UploadDestinationResponse()
        {
        }
        
            public UploadDestinationData[] data { get; set; }
            public string paging { get; set; }
    }
}
