/*
 * Maps the ProcessAction join row, which places one action at a numbered position within one
 * process. The ForeignKey attributes tie ActionId and ProcessId to the Action and Process
 * navigation properties, so queries can reach both ends from a row.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace eDocument.Model
{
    [Table("ProcessAction")]
	public class ActionOnProcess
	{
        /// <summary>
        /// Gives the link a fresh Id, an empty comment and synchronous mode. The caller chooses the
        /// sequence.
        /// </summary>
        public ActionOnProcess(Guid actionId,Guid processId, int sequence)
        {
            Id = Guid.NewGuid();
            IsAsync = false;
            Comment = string.Empty;
            ActionId = actionId;
            ProcessId = processId;
            Sequence = sequence;
        }

        public ActionOnProcess()
        {
        }

        [Key]
		[Column("ProcessActionID")]
		public Guid Id { get; set; }

		[Column("ActionID")]
		public Guid ActionId { get; set; }

		[Column("ProcessID")]
		public Guid ProcessId { get; set; }

		/// <summary>
		/// The action's position among the process's actions, exactly as the caller passed it; this
		/// class checks neither its range nor its uniqueness.
		/// </summary>
		public int Sequence { get; set; }

		public bool IsAsync { get; set; }

		public string Comment { get; set; }



        /// <summary>
        /// Entity association code with another entity via relationship.
        /// Can be used as a related entity by Linq queries.
        /// </summary>
        [ForeignKey("ActionId")]
        public Action Action { get; set; }


        /// <summary>
        /// Entity association code with another entity via relationship.
        /// Can be used as a related entity by Linq queries.
        /// </summary>
        [ForeignKey("ProcessId")]
        public Process Process { get; set; }
    }
}
