/*
 * Pairs the bytes to be signed with a PkiProvider.
 */
namespace eDocument.Server.Model
{
    public sealed class SignObject
    {
        public byte[] Data { get; set; }
        public PkiProvider PkiProvider { get; set; }
    }
}
