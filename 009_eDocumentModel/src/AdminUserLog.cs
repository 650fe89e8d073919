/*
 * Entity for one audit entry of an admin user's action for a customer. It has no Table attribute,
 * so its table name follows the default naming convention, and every field besides the key is
 * marked Required.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace eDocument.Model
{
    public class AdminUserLog
    {
        [Key]
        public Guid Id { get; set; }

        [Required]
        public Guid CustomerId { get; set; }

        [Required]
        public DateTime CreatedTime { get; set; }

        [Required]
        public string Name { get; set; }
        
        [Required]
        public string Username { get; set; }
        
        [Required]
        public string Action { get; set; }
        
        [Required]
        public string Description { get; set; }
    }
}
