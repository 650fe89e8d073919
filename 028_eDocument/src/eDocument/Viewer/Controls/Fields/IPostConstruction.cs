/*
 * Marks types with a PostConstruct step that takes no arguments.
 */
namespace eDocument.Viewer.Controls.Fields
{
    internal interface IPostConstruction
    {
        void PostConstruct();
    }
}
