/*
 * Holds the options for a copy: an authorization value plus three flags that callers read and set.
 */
namespace eDocument.Viewer.Model
{
    public class CopySettings
    {
        public eDocument.Viewer.Services.Authorization Authorization { get; set; }

        public bool CopyToSameVersion { get; set; }

        public bool EnableCopyFromDeletedInstance { get; set; }

        public bool EnableCopyFromSavedInstance { get; set; }
    }
}
