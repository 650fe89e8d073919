using System.Windows.Forms;

namespace eDocument.Designer.Events
{
    /// <summary>
    /// Description for DesignerMouseUpEventHandler.
    /// </summary>
    public delegate void DesignerMouseUpEventHandler(object sender, MouseEventArgs e);
}
