using eDocument.Controls.Enhetsregisteret;

namespace eDocument.Api.Core.Handlers.Processing
{
    /// <summary>
    /// The customer's own credentials for the Enhetsregisteret lookups that a prefill run makes.
    /// </summary>
    public class ConsumerCredentials : IEnhetsregisteretConsumer
    {
        public ConsumerCredentials(string username, string password)
        {
            Username = username;
            Password = password;
        }

        public string Username { get; set; }
        public string Password { get; set; }
    }
}
