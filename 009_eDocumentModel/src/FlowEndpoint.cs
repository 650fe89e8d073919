/*
 * Maps an endpoint of a flow process in table FlowEndpoint, with an optional default assignee.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("FlowEndpoint")]
    public class FlowEndpoint
    {
        [Column("FlowEndpointID")]
        [Key]
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public string Description { get; set; }

        [Column("FlowProcessID")]
        public Guid FlowProcessId { get; set; }

        public Guid? DefaultAssigneeId { get; set; }

        public string IdentityProviders { get; set; }

        public int ManageByADManager { get; set; }

        /// <summary>
        /// Lets an endpoint be used wherever a string is expected, yielding its Name. Converting a
        /// null endpoint throws NullReferenceException because Name is read without a check.
        /// </summary>
        public static implicit operator string(FlowEndpoint endpoint)
        {
            return endpoint.Name;
        }
    }
}
