/*
 * Entity Framework row for the Xsl table naming a customer's xsl entry, with a comment, a creation
 * time and a HasParams flag, where CustomerId maps to ConsumerID.
 */
namespace eDocument.Model {
using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
[Table("Xsl")]
public class Xsl
{
    [Key]
    [Column("XslID")]
    public System.Guid Id { get; set; }
    public string Name { get; set; }

    [Column("ConsumerID")]
    public System.Guid CustomerId { get; set; }
    public string Comment { get; set; }
    public System.DateTime CreatedOn { get; set; }
    public bool HasParams { get; set; }
}
}
