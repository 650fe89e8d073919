/*
 * Entity Framework row for the eDocumentViewer table, storing a named viewer URL and comment for a
 * customer, with CustomerId mapped to the ConsumerID column.
 */
namespace eDocument.Model {
using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
[Table("eDocumentViewer")]
public class Viewer
{
    [Key]
    [Column("eDocumentViewerID")]
    public System.Guid Id { get; set; }
    public string Name { get; set; }

    [Column("ConsumerID")]
    public System.Guid CustomerId { get; set; }
    public string Url { get; set; }
    public string Comment { get; set; }
    public System.DateTime CreatedOn { get; set; }
}
}
