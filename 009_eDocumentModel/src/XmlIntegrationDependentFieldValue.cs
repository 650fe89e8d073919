/*
 * Stores one field name and value pair belonging to an XmlIntegrationDataApdater row, linked only
 * by the XmlIntegrationDataApdaterID column without a navigation property.
 */
namespace eDocument.Model {
using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
[Table("XmlIntegrationDependentFieldValue")]
public class XmlIntegrationDependentFieldValue
{
    [Key]
    [Column("XmlIntegrationDependentFieldValueID")]
    public System.Guid XmlIntegrationDependentFieldValueID { get; set; }

    [Column("XmlIntegrationDataApdaterID")]
    public System.Guid XmlIntegrationDataApdaterID { get; set; }
    public string FieldValue { get; set; }
    public string FieldName { get; set; }
}
}
