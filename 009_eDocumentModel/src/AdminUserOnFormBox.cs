/*
 * Assigns an admin user one role on a form box, keyed by the (FormBoxId, AdminUserId) pair in that
 * order.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    public class AdminUserOnFormBox
    {
        [Key]
        [Column(Order = 1)]
		public System.Guid FormBoxId { get; set; }

		[Key]
        [Column(Order = 2)]
		public System.Guid AdminUserId { get; set; }

		public string Role { get; set; }

    }
}
