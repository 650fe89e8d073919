/*
 * Maps a form box owned by a customer, with key-related ids and an optional client id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using eDocument.Core.Web;

namespace eDocument.Model
{
	public class FormBox
	{
        public FormBox()
		{
		    
		}
        [Key]
		public Guid Id { get; set; }

        /// <summary>
        /// Name is capped at 200 characters. Together with CustomerId as the second column of
        /// IX_FormBoxNameCustomerId, it must be unique per customer.
        /// </summary>
        [Index("IX_FormBoxNameCustomerId", 1, IsUnique = true)]
        [StringLength(200)]
        public string Name { get; set; }
       
        public string PublicKey { get; set; }

        public Guid KeyInstanceId { get; set; }
        [Index("IX_FormBoxNameCustomerId",2, IsUnique = true)]
        public Guid CustomerId { get; set; }

        public Guid? VapourClientId { get; set; }
        public Guid KeyId { get; set; }
    }
}
