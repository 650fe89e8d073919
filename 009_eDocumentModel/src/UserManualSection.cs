/*
 * Section of a manual group holding a title, body and Sequence number, linked to its group through
 * GroupId and the Group navigation.
 */
namespace eDocument.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

	public class UserManualSection
    {
        [Key]
        public Guid Id { get; set; }
        
        public string Title { get; set; }
        
        public string Body { get; set; }
        
        public int Sequence { get; set; }

        public Guid GroupId { get; set; }

        [ForeignKey(nameof(GroupId))]
        public UserManualGroup Group { get; set; }
    }
}
