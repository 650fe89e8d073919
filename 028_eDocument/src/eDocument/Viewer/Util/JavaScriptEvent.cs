/*
 * Names the client-side events the viewer can attach handlers to.
 */
namespace eDocument.Viewer.Util
{
    internal enum JavaScriptEvent
    {
        OnFocus,
        OnClick,
        OnMouseOver,
        OnChange,
        OnBlur,
        OnKeyDown,
    }
}
