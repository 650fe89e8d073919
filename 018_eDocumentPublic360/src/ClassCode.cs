/*
 * Four public string fields, copied verbatim into each archive-code JSON entry.
 */
namespace eDocument.Public360
{
    public class ClassCode
    {

        public string Sort;
        public string ArchiveType;
        public string IsManualText;
        public string ArchiveCode;
    }
}
