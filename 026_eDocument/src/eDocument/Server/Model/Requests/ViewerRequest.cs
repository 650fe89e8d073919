/*
 * Base for viewer requests, adding session ID, client IP and referrer with no extra validation.
 */
namespace eDocument.Server.Model.Requests
{
    public abstract class ViewerRequest : Request
    {
        public string SessionId { get; set; }
        public string ClientIp { get; set; }
        public string Referrer { get; set; }
    }
}
