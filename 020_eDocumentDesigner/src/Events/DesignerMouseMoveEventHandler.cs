using System;
using System.Windows.Forms;

namespace eDocument.Designer.Events {
    /// <summary>
    /// Delegate for keeping track of the mouse in the editor.
    /// </summary>
    public delegate void DesignerMouseMoveEventHandler(Object sender, MouseEventArgs e);
}
