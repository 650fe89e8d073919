/*
 * Lists the viewer's modes, with Undefined as the default.
 */
namespace eDocument.Viewer.Util
{
    public enum ViewerMode
    {
        Undefined,
        NewInstance,
        Resume,
        Preview,
        CopyInstance,
    }
}
