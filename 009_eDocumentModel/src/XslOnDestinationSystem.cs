/*
 * Join row linking an xsl entry to a destination system, keyed by xsl id first and destination
 * system id second.
 */
namespace eDocument.Model {
using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
[Table("XslOnDestinationSystem")]
public class XslOnDestinationSystem
{
    [Key]
    [Column("XslID", Order = 1)]
    public System.Guid XslId { get; set; }

    [Key]
    [Column("DestinationSystemID", Order = 2)]
    public System.Guid DestinationSystemId { get; set; }
}
}
