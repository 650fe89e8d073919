/*
 * Maps a case tied to a workflow and a flow status, optionally assigned to a user and an instance.
 * InstanceId has a non-unique index, so lookups by instance are indexed and several cases may
 * share one instance.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eDocument.Model
{
    public class Case
    {
        [Key]
        public Guid Id { get; set; }
        public Guid? AssignedUserId { get; set; }
        public Guid WorkflowId { get; set; }
        [Index]
        public Guid? InstanceId { get; set; }
        public Guid FlowStatusId { get; set; }
        public DateTime CreatedOn { get; set; }
        public bool IsAutoProcessed { get; set; }
        public string Title { get; set; }
        public string TitleCustom { get; set; }
        public string DefaultDiff { get; set; }
    }
}
