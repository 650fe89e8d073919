/*
 * Plain holder of postal address parts as independent strings; nothing here fills, checks or
 * requires any of them.
 */
namespace eDocument.Public360
{
    public class Address
    {
        public string StreetAddress { get; set; }
        public string ZipCode { get; set; }
        public string ZipPlace { get; set; }
        public string Country { get; set; }
        public string County { get; set; }
        public string Area { get; set; }
        public string State { get; set; }
    }
}
