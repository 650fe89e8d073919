/*
 * Maps a customer-owned process in table Process. The two-argument constructor sets a new Guid id,
 * an empty comment, the local creation time, and the given name and customer. The empty
 * constructor leaves every property at its default.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
	[Serializable]
	[Table("Process")]
	public class Process
	{
		public Process(string name, Guid customerId)
		{
			Id = Guid.NewGuid();
			Comment = string.Empty;

			// DateTime.Now records local time, not UTC.
			CreatedOn = DateTime.Now;
			Name = name;
			CustomerId = customerId;
		}

        public Process()
        {
        }

        [Key]
		[Column("ProcessID")]
		public Guid Id { get; set; }
		public string Name { get; set; }

		public DateTime CreatedOn { get; set; }
		public string Comment { get; set; }

		[Column("ConsumerID")]
		public Guid CustomerId { get; set; }

        /// <summary>
        /// i.e "ConsumerId"
        /// </summary>
        [NotMapped]
        public Guid ConsumerId
        {
            // Reads and writes CustomerId, so both names refer to the single ConsumerID column.
            // NotMapped keeps this alias out of the model.
            get { return CustomerId; }
            set { CustomerId = value; }
        }

        /// <summary>
        /// Error-level Obsolete: any code that references IsDsl fails to compile.
        /// </summary>
        [Obsolete("No longer in use", true)]
        public bool IsDsl { get; set; }

        public int? RestartAbortedProcessInterval { get; set; }

        public bool IsWizardCreated { get; set; }
	}
}
