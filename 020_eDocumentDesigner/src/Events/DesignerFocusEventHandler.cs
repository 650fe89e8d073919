using eDocument.Designer.Common;


namespace eDocument.Designer.Events
{
    /// <summary>
    /// Description for DesignerFocusEventHandler.
    /// </summary>
    public delegate void DesignerFocusEventHandler(object sender, CoreObjectFocusedArgs e);
}
