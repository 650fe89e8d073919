/*
 * Group within a user manual, with a title and a Sequence number, linked to its manual through
 * UserManualId and the UserManual navigation.
 */
namespace eDocument.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

	public class UserManualGroup
    {
        [Key]
        public Guid Id { get; set; }

        public string Title { get; set; }
        
        public int Sequence { get; set; }
        
        public Guid UserManualId { get; set; }

        [ForeignKey(nameof(UserManualId))]
        public UserManual UserManual { get; set; }
    }
}
