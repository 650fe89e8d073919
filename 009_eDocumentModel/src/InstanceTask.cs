using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using Common.Logging;
using eDocument.Core;
using eDocument.Core.Web;

namespace eDocument.Model
{
    // A task corresponds to when a reviewer receives and completes a task regarding a instance sent to 
    // review.
    // The first time a instance is sent to a reviewer a instance task is created. Note that it could
    // also be the case that the instance is sent directly to the submitter during which there
    // is no instance task involved. The original sender and receiver of the instance task is
    // stored in PreviousInstanceId inside the instance.
    // Each time the reviewer recieves the instance again, a new task is created containing the id of the
    // previous task and original sender (i.e the instance is sent back to the reviewer)
    public class InstanceTask
    {
        public InstanceTask()  {}

        /// <summary>
        /// Public static field, so all tasks share one logger.
        /// </summary>
        public static ILog Log = LogManager.GetLogger<InstanceTask>();

        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// All the link ids are nullable and indexed so a task chain can be walked in either
        /// direction.
        /// </summary>
        [Index]
        public Guid? RootInstanceId { get; set; }

        //previous/orginal Instance..
        [Index]
        public Guid? PreviousInstanceId { get; set; }

        /// <summary>
        /// if this task was initiated by a Review from a AdminUser.....
        /// </summary>
        [Index]
        public Guid? PreviousTaskId { get; set; }

        /// <summary>
        /// SubmitUser that holds the executing this task
        /// </summary>
        [Index]
        public Guid? SubmitUserId { get; set; }
        
        /// <summary>
        /// Admin(account)user that holds the task.
        /// </summary>
        [Index]
        public Guid? AdminUserId { get; set; }

        /// <summary>
        /// moment this review task was created
        /// </summary>
        public DateTime CreatedOn { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public DateTime? DueOn { get; set; }

        /// <summary>
        /// A task counts as done only once IsCommited is true; IsDeleted marks it removed without
        /// deleting the row.
        /// </summary>
        public bool IsCommited { get; set; }

        public Guid? FlowStatusId { get; set; }

        public bool IsDeleted { get; set; }
    }
}
