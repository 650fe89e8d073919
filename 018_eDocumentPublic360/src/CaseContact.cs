/*
 * Holds one contact reference for requests; every value, IsUnofficial included, is a string.
 */
namespace eDocument.Public360
{
    public class CaseContact
    {
        public string ExternalId { get; set; }
        public string ReferenceNumber { get; set; }
        public string Role { get; set; }
        public string IsUnofficial { get; set; }
    }
}
