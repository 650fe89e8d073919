/*
 * Maps a customer username to an API URL.
 */
namespace eDocument.Core.Web.Filters
{
    public interface IEnvironment
    {
        string GetApiUrl(string customerUsername);
    }
}
