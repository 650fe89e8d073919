/*
 * Response subtype for a file push, adding nothing beyond Response.
 */
namespace eDocument.Integration.Oppad
{
    public sealed class PushFileResponse : Response
    {
        public PushFileResponse()
        {
        }
    }
}
