using System;
using System.Windows.Forms;


namespace eDocument.Designer.Events {
    /// <summary>
    /// Description for DesignerMouseDownEventHandler.
    /// </summary>
    public delegate void DesignerMouseDownEventHandler(Object sender, MouseEventArgs e);
}
