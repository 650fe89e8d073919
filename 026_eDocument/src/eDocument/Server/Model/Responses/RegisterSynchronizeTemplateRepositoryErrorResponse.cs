/*
 * Response with no fields beyond the shared success and error data.
 */
namespace eDocument.Server.Model.Responses
{
    public sealed class RegisterSynchronizeTemplateRepositoryErrorResponse : Response
    {

    }
}
