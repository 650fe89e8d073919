using eDocument.Designer.Common;


namespace eDocument.Designer.Events
{
    /// <summary>
    /// Description for PathSectionDroppedEventHandler.
    /// </summary>
    public delegate void PathSectionDroppedEventHandler(object sender, PathSectionDroppedArgs e);
}
