/*
 * Row of the RefreshToken table holding one token per user with its UTC creation and expiry times
 * and extra api user data.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("RefreshToken")]
    public class RefreshToken
    {
        /// <summary>
        /// The user id is the key and is limited to 128 characters, so storing a new token for the
        /// same user has to replace the existing row.
        /// </summary>
        [Key, Required, StringLength(128)]
        public string UserId { get; set; }

        [Required, Column(TypeName = "nvarchar(MAX)")]
        public string Token { get; set; } // encrypted

        /// <summary>
        /// UTC time stamp.
        /// </summary>
        [Required]
        public DateTime Expiration { get; set; }
        /// <summary>
        /// UTC time stamp.
        /// </summary>
        [Required]
        public DateTime CreatedAt { get; set; }

        [Column(TypeName = "nvarchar(MAX)")]
        public string ApiUserData { get; set; }
    }
}
