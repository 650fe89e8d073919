/*
 * Entity for a prefill definition owned by one customer, holding the url to call together with its
 * Input and Output text and who created and last changed it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    public class CustomPrefill
    {
        [Key]
        public Guid Id { get; set; }

        [Required]
        public Guid CustomerId { get; set; }

        /// <summary>
        /// ForeignKey ties this navigation to CustomerId, so the relation uses that column instead
        /// of a separately generated one.
        /// </summary>
        [ForeignKey(nameof(CustomerId))]
        public Customer Customer { get; set; }

        public string Title { get; set; }

        [Required]
        public string Url { get; set; }

        public string ApiKey { get; set; }

        public string Input { get; set; }

        public string Output { get; set; }

        [Required]
        public string CreatedBy { get; set; }
        
        [Required]
        public DateTime CreatedTime { get; set; }

        public string ModifiedBy { get; set; }

        public DateTime ModifiedTime { get; set; }

        public string InitializationVector { get; set; }
    }
}
