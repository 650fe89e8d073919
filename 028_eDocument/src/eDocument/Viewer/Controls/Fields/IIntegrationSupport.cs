/*
 * Marks fields that can load their values from an integration.
 */
namespace eDocument.Viewer.Controls.Fields
{
    internal interface IIntegrationSupport
    {
        void LoadIntegrationFieldValues();
    }
}
