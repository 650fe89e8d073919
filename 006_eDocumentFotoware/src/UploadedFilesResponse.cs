/*
 * Deserialization target for an upload reply, listing each stored file's original name, collection
 * and asset as strings.
 */
namespace eDocument.Fotoware
{
    public class UploadedFile
    {
        public string originalFilename { get; set; }
        public string collection { get; set; }
        public string asset { get; set; }
    }

    public class UploadedFilesResponse : FotowareResult
    {
        public UploadedFilesResponse()
        {
        }
        
            public UploadedFile[] uploadedfiles { get; set; }

    }
}
