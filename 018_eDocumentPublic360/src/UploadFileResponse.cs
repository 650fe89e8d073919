/*
 * Result of a file upload: adds a FileReference string to the inherited Result members.
 */
namespace eDocument.Public360
{
    public class UploadFileResponse : Result
    {
        public string FileReference { get; set; }
    }
}
