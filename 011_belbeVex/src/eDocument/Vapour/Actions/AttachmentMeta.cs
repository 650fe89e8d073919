/*
 * Plain fields for one attachment; VapourFsAction uses FilePersistedAs as its saved file name.
 */
namespace eDocument.Vapour.Actions
{
    public class AttachmentMeta
    {
        public string Name;
        public string Extension;
        public string Id;
        public string FilePersistedAs;
    }
}
