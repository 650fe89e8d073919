/*
 * Signature for handlers that receive a sender and DesignerFocusLostArgs.
 */
using eDocument.Designer.Common;


namespace eDocument.Designer.Events
{
    public delegate void DesignerFocusLostEventHandler(object sender, DesignerFocusLostArgs e);
}
