/*
 * Marks viewer types that expose a parameterless Initialize step.
 */
namespace eDocument.Viewer.Controls.Fields
{
    internal interface IInitializable
    {
        void Initialize();
    }
}
