/*
 * Adds a RelayState, returning a string, and removes one by string key.
 */
namespace ALDEFEN.MinID
{
    public interface IRelayState
    {
        string Add(RelayState relayState);
        RelayState Remove(string key);
    }
}
