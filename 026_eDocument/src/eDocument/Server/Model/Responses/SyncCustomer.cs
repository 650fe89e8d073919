using eDocument.Model;
using System;

namespace eDocument.Server.Model.Responses {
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
