/*
 * Mutable holder for a user name, registered by VapourState as one shared instance.
 */
namespace eDocument.Vapour
{
    public class VapourEnvironment
    {
        public string Username { get; set; }
    }
}
