/*
 * Top-level user manual with a Title, which groups point to through UserManualId.
 */
namespace eDocument.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;

	public class UserManual {
        [Key]
        public Guid Id { get; set; }
        
        public string Title { get; set; }
    }
}
