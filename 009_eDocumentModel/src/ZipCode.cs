/*
 * Row of the ZipCode table keyed by the string Postnr. C# forbids a member named like its class,
 * so the key's column name is set through the Column attribute.
 */
namespace eDocument.Model {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("ZipCode")]
    public class ZipCode
    {
        [Column("ZipCode")]
        [Key]
        public string Postnr { get; set; }

        public string City { get; set; }

        public string KommuneNummer { get; set; }

        public string KommuneNavn { get; set; }

        public string Type { get; set; }
    }
}
