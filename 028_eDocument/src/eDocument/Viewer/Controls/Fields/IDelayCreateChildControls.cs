namespace eDocument.Viewer.Controls.Fields
{
    /// <summary>
    /// Marks a viewer field that the section adds to its controls only after all other fields, so
    /// that it can find the fields it refers to when it creates its own child controls.
    /// </summary>
    internal interface IDelayCreateChildControls
    {
    }
}
