/*
 * Lists the contact register values offered as outputs, counting from zero in declaration order.
 */
namespace eDocument.Integration.DifiKontaktregister
{
    public enum KontaktregisterOutput
    {
        Epostadresse,
        Mobiltelefonnummer,
    }
}
