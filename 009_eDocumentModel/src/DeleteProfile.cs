/*
 * Maps a customer's deletion profile from the ConsumerDeleteProfile table. It holds day counts for
 * saved and submitted forms, prefill data and users. Every count is nullable, so a profile can
 * leave any category unset, and the values are only stored here.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("ConsumerDeleteProfile")]
    public class DeleteProfile
    {
        [Key]
        [Column("ConsumerDeleteProfileID")]
        public Guid Id { get; set; }


        [Column("ConsumerID")]
        public Guid CustomerId { get; set; }

        public DateTime CreatedOn { get; set; }
        /// <summary>
        /// Egentlig Aldersgrense (days) i delete backgtask
        /// Antall dager etter innlogget bruker har lagret ferdig utfylt skjema det skal lagres sendt og kvitering,
        /// </summary>

        public int? LoggedIn_DeleteSaved { get; set; }

        /// <summary>
        /// Antall dager etter innlogget bruker har levert utfylt skjema det skal lagres og kvitering (f.eks til epost), 
        /// Er notert som egen kolonne "samlingsets alder" i dashbordet samling ferdig utfylt-innlogget bruker- kolonnen
        /// </summary>
        public int? LoggedIn_DeleteSubmitted { get; set; }

        /// <summary>
        /// Antall dager etter en ikke innlogget bruker har levert utfylt skjema, det skal lagres og kvitering (f.eks til epost), 
        /// Er notert som egen kolonne "samlingsets alder" i dashbordet samling ferdig utfylt- anonym bruker- kolonnen
        /// </summary>
        public int? Anonymous_DeleteSubmitted { get; set; }

        /// <summary>
        /// The day count for prefill data, nullable like the others. No range is checked, so zero
        /// or negative values are saved as given.
        /// </summary>
        public int? DeletePrefillData { get; set; }

        /// <summary>
        /// The day count for user deletion, equally nullable and equally unchecked.
        /// </summary>
        public int? DeleteUser { get; set; }

        /// <summary>
        /// The customer that created the profile, stored in the CreatedByConsumerID column; may be
        /// null.
        /// </summary>
        [Column("CreatedByConsumerID")]
        public Guid? CreatedByCustomerId { get; set; }


    }
}
