/*
 * Tells whether an integration item came from user input or from an XML source.
 */
namespace eDocument.Server.Model
{
    public enum IntegrationItemSource
    {
        UserInput,
        XmlSource
    }
}
