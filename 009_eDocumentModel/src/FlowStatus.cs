/*
 * Maps a status of a flow process in table FlowStatus.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("FlowStatus")]
    public class FlowStatus
    {
        [Column("FlowStatusID")]
        [Key]
        public Guid Id { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Adds a non-unique index for lookups by endpoint. The column keeps the property name.
        /// </summary>
        [Index]
        public Guid ParentEndpointId { get; set; }

        [Column("FlowProcessID")]
        public Guid FlowProcessId { get; set; }
        public bool IsLocked { get; set; }
        public Guid? DefaultAssigneeId { get; set; }
        public string Caption { get; set; }
        public string Description { get; set; }
    }
}
