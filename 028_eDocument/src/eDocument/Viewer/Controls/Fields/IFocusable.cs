namespace eDocument.Viewer.Controls.Fields
{
    internal interface IFocusable
    {
        /// <summary>
        /// Returns wether a FieldViewer can have focus or not.
        /// </summary>
        bool CanHaveFocus
        {
            // Read-only here, so each implementation decides it.
            get;
        }
    }
}
