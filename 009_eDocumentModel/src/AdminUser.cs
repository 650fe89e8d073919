/*
 * Holds an administrator account: its username and email, password and salt fields, lockout
 * counters, optional directory identities and two-factor settings. This class only stores these
 * values; it computes and checks none of them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Security.Cryptography;

namespace eDocument.Model
{
    public class AdminUser
    {
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Username and Email both carry unique indexes and fixed VARCHAR lengths of 200 and 400.
        /// The database therefore rejects a second account that reuses either value.
        /// </summary>
        [Required]
        [Index(IsUnique = true)]
        [Column(TypeName = "VARCHAR")]
        [StringLength(200)]
        public string Username { get; set; }
        public string DisplayName { get; set; }
        [Required]
        [Index(IsUnique = true)]
        [Column(TypeName = "VARCHAR")]
        [StringLength(400)]
        public string Email { get; set; }
        public string Password { get; set; }
        public byte[] Salt { get; set; }
        public string PasswordReset { get; set; }
        public string AdUser { get; set; }
        public bool IsSuperAdmin { get; set; }
        public Guid? LastSelectedCustomerId { get; set; }
        public string AzureAdUserId { get; set; }
        /// <summary>
        /// A new account starts at zero failed attempts and unlocked. Nothing in this class raises
        /// the counter or sets the lock.
        /// </summary>
        public int FailedLoginAttempts { get; set; } = 0;
        public bool IsLocked { get; set; } = false;

        /// <summary>2FA enabled för denna användaren</summary>
        public bool IsTwoFactorEnabled { get; set; } = false;

        /// <summary>Secret for TOTP</summary>
        public string TwoFactorSecretKey { get; set; }

        /// <summary>Recovery codes till med hash och salt</summary>
        public string TwoFactorRecoveryCodes { get; set; }

        /// <summary>2FA setup complete</summary>
        public bool TwoFactorSetupCompleted { get; set; } = false;
    } // end of class
}
