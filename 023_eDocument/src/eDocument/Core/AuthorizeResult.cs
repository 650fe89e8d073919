/*
 * Reports the outcome of an authorization check as a yes/no flag with an accompanying message.
 */
namespace eDocument.Core
{
    public class AuthorizeResult
    {
        public bool IsAuthorized { get; set; }
        public string Message { get; set; }
    }
}
