/*
 * Defines a field that names other fields to watch and can register a listener.
 */
namespace eDocument.Viewer.Controls.Fields
{
    internal interface IEventListener
    {
        string[] FieldToListenToInnerGuid
        {
            get;
        }

        void RegisterEventListener(Field viewerField);
    }
}
