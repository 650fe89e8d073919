using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    /// <summary>
    /// A group of admin users; its type tells what the group is for (see AdminGroupTypeName).
    /// </summary>
    public class AdminGroup
    {
        [Key]
        public Guid Id { get; set; }

        public Guid AdminGroupTypeId { get; set; }
    }
}
