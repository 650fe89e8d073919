/*
 * Exposes a session-style store read and written by string key.
 */
namespace eDocument.Viewer.Model.Context
{
    public interface ISessionWrapper
    {
        object this[string key]
        {
            get;
            set;
        }
    }
}
