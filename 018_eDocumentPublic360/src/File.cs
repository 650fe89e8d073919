/*
 * Five public string fields, copied one-to-one into each Files entry of a document request.
 */
using Newtonsoft.Json;

namespace eDocument.Public360
{
    public class File
    {
        public string Title;
        public string Format;
        public string UploadedFileReference;
        public string RelationType;
        public string Status;
    }
}
