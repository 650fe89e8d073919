using eDocument.Model;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Server.Model.Responses {
    [NotMapped] // a response type, not an entity of the model
    public sealed class SyncCustomer : Customer {
        /// <summary>
        /// Alias for the inherited Id; reading or writing changes that same value.
        /// </summary>
        public Guid CustomerId {
            get => Id;
            set => Id = value;
        }
    }
}
