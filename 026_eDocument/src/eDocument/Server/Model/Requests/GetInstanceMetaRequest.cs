/*
 * Uses GetInstanceRequest's fields and validation unchanged, adding nothing.
 */
namespace eDocument.Server.Model.Requests
{
    public sealed class GetInstanceMetaRequest : GetInstanceRequest
    {

    }
}
