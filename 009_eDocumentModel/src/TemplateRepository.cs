/*
 * Stores a customer's template repository URL and credentials, along with the outcome of the last
 * synchronization attempt.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("TemplateRepository")]
    public class TemplateRepository
    {
        [Key]
        [Column("TemplateRepositoryID")]
        public Guid Id { get; set; }

        public string Url { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        [Column("ConsumerID")]
        public Guid CustomerId { get; set; }

        /// <summary>
        /// Null until an attempt is recorded. IsSuccess is a nullable bool, so unknown, succeeded
        /// and failed are three separate states.
        /// </summary>
        public DateTime? LastSynchronizationAttemptOn { get; set; }

        public bool? IsSuccess { get; set; }

        public string SyncResultData { get; set; }
    }
}
