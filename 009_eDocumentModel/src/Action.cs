/*
 * Maps a row of the Action table, which ties a named action to an action type and to a customer
 * through GUID keys.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("Action")]
    public class Action
    {
        /// <summary>
        /// Gives a new action a fresh Id, an empty comment and the local clock time as CreatedOn.
        /// IsWizardCreated stays false.
        /// </summary>
        public Action(string name, Guid actionTypeId, Guid customerId)
        {
            ActionTypeId = actionTypeId;
            Id = Guid.NewGuid();
            Comment = string.Empty;
            CreatedOn = DateTime.Now;
            Name = name;
            CustomerId = customerId;
        }

        /// <summary>
        /// Leaves every property at its default, so Id is Guid.Empty and Comment is null until they
        /// are assigned.
        /// </summary>
        public Action()
        {
        }

        [Key]
        [Column("ActionID")]
        public Guid Id { get; set; }

        [Column("ActionTypeID")]
        public Guid ActionTypeId { get; set; }

        public string Name { get; set; }

        public DateTime CreatedOn { get; set; }

        public string Comment { get; set; }

        [Column("ConsumerID")]
        public Guid CustomerId { get; set; }

        public bool IsWizardCreated { get; set; }
    }
}
