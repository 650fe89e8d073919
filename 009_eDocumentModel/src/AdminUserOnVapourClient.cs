/*
 * Links an admin user to a VapourClient with a roles string. The composite key (VapourClientId,
 * AdminUserId) keeps one row per pair.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    public class AdminUserOnVapourClient
    {
        [Key]
        [Column(Order = 1)]
        public Guid VapourClientId { get; set; }

        [Key]
        [Column(Order = 2)]
        public Guid AdminUserId { get; set; }

        public string Roles { get; set; }
    }
}
