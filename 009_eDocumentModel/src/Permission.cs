using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    /// <summary>
    /// A named permission that users and groups are given on cases.
    /// </summary>
    public class Permission
    {
        [Key]
        public Guid Id { get; set; }

        public string Name { get; set; }
    }
}
