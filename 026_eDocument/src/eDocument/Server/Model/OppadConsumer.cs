/*
 * Carries a username, password and the URL for fetching person data.
 */
namespace eDocument.Server.Model
{
    public sealed class OppadConsumer
    {
        public string Password { get; set; }
        public string UrlGetPersonData { get; set; }
        public string Username { get; set; }
    }
}
