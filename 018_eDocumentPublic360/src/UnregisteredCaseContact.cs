/*
 * Plain holder of string fields that describe a case contact: role, names, reference number,
 * address parts and ways to reach them. Every field is settable and unchecked, and the type has no
 * serialization of its own.
 */
namespace eDocument.Public360
{
    public class UnregisteredCaseContact
    {
        public string Role { get; set; }
        /// <summary>
        /// A string rather than a bool, so any text can be stored.
        /// </summary>
        public string IsUnofficial { get; set; }
        public string ContactName { get; set; }
        public string ContactCompanyName { get; set; }
        public string ReferenceNumber { get; set; }
        public string Address { get; set; }
        public string Country { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string ZipPlace { get; set; }
        public string Email { get; set; }
        public string Mobilephone { get; set; }
        public string Phone { get; set; }
    }
}
