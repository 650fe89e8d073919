using eDocument.Designer.Common;using System;

namespace eDocument.Designer.Events
{
    /// <summary>
    /// Description for DesignerDeleteEventHandler.
    /// </summary>
    public delegate void DesignerDeleteEventHandler(object sender, DesignerDeleteArgs e);
}
