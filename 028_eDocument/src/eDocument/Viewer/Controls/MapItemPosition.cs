/*
 * Says where a map item lies relative to the current page.
 */
namespace eDocument.Viewer.Controls
{
    public enum MapItemPosition
    {
        BeforeCurrentPage,
        AfterCurrentPage,
        CurrentPage
    }
}
