/*
 * Chooses whether a navigator button is drawn as a link or as a push button.
 */
namespace eDocument.Viewer.Controls
{
    public enum ButtonType
    {
        LinkButton,
        Button,
    }
}
