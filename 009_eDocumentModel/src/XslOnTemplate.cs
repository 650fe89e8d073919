/*
 * Join row linking a template to an xsl entry, with a composite key ordered by the TemplateID
 * column first, then XslID.
 */
namespace eDocument.Model {
using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
[Table("XslOnTemplate")]
public class XslOnTemplate
{
    [Key]
    [Column("TemplateID", Order = 1)]
    public System.Guid TemplateId { get; set; }

    [Key]
    [Column("XslID", Order = 2)]
    public System.Guid XslId { get; set; }
}
}
