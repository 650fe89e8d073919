/*
 * Entity Framework row for the FlowProcess table. It holds a process's names, an optional start
 * status, the owning customer id, two subject-and-body message template pairs, an authorization
 * type and an optional delete-schedule flag.
 */
namespace eDocument.Model {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Serializable]
    [Table("FlowProcess")]
    public class FlowProcess
    {
        [Key]
        [Column("FlowProcessID")]
        public System.Guid Id { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public string Description { get; set; }
        public Nullable<System.Guid> StartStatusId { get; set; }

        /// <summary>
        /// CustomerId is the name used in code, but the property reads and writes the ConsumerID
        /// column.
        /// </summary>
        [Column("ConsumerID")]
        public System.Guid CustomerId { get; set; }
        public string MessageTemplateUserMessageSubject { get; set; }

        public string MessageTemplateUserMessageBody { get; set; }

        public string MessageTemplateCaseAssignedMessageSubject { get; set; }

        public string MessageTemplateCaseAssignedMessageBody { get; set; }

        [Column(TypeName = "text")]
        public string AuthorizationType { get; set; }

        public Nullable<bool> IsIncludedInDeleteSchedule { get; set; }
    }
}
