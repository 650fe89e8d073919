/*
 * Requests template repository synchronization with only the inherited credentials and validation.
 */
namespace eDocument.Server.Model.Requests
{
    public sealed class SynchronizeTemplateRepositoryRequest : Request
    {
    }
}
