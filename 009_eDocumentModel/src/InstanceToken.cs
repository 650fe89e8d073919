/*
 * Token record for an instance, with its creation time.
 */
namespace eDocument.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class InstanceToken
    {
        public Guid InstanceId { get; set; }

        /// <summary>
        /// Token is the key, not InstanceId, so one instance may have several tokens.
        /// </summary>
        [Key]
        public Guid Token { get; set; }

        public DateTime CreatedOn { get; set; }
    }
}
