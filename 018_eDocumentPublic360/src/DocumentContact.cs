/*
 * Holds only an external identifier string for a contact, nothing more.
 */
namespace eDocument.Public360
{
    public class DocumentContact
    {
        public string ExternalId { get; set; }

    }
}
