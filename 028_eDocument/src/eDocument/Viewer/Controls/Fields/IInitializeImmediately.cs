namespace eDocument.Viewer.Controls.Fields
{
    /// <summary>
    /// A viewer field that the section initializes right after constructing it from its core field.
    /// </summary>
    internal interface IInitializeImmediately
    {
        void Initialize();
    }
}
