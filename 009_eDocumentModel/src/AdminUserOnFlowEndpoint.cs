/*
 * Grants an admin user a permissions string on a flow endpoint. The composite key (AdminUserId,
 * FlowEndpointId) allows one row per pair.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    public class AdminUserOnFlowEndpoint
    {
        [Key]
        [Column(Order = 1)]
        public Guid AdminUserId { get; set; }

        [Key]
        [Column(Order = 2)]
        public Guid FlowEndpointId { get; set; }

        public string Permissions { get; set; }
    }
}
