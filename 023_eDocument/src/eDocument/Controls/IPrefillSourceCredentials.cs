/*
 * Read-only username, password and test flag for a prefill source.
 */
namespace eDocument.Controls
{
        public interface IPrefillSourceCredentials
        {
            string Username { get; }
            string Password { get; }
            bool IsTest { get; }
        }
}
