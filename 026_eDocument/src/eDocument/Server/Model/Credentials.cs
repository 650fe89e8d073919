/*
 * Holds a username and password. JsonIgnore keeps the password out of Json.NET output, and
 * ToString prints only the username.
 */
namespace eDocument.Server.Model
{
    using J = Newtonsoft.Json.JsonPropertyAttribute;

    public sealed class Credentials
    {
        public string Username { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public string Password { get; set; }

        public override string ToString()
        {
            return string.Format(" Credentials.Username={0}", Username);
        }
    }
}
