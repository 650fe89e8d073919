/*
 * Asks for a consumer's context by ConsumerID or Username, optionally with its encryption key.
 */
using System;

namespace eDocument.Server.Model.Requests
{
    // ReSharper disable once ClassNeverInstantiated.Global
    public sealed class GetConsumerContextRequest : ViewerRequest
    {
        public Guid ConsumerID { get; set; }
        public string Username { get; set; }
        public bool NeedEncryptionKey { get; set; }

        public override ValidateResult Validate()
        {
            var result = base.Validate();

            // Supplying both identifiers fails, while supplying neither is accepted; this rule
            // runs only when the inherited check passed.
            if (result.IsValid && (ConsumerID != Guid.Empty && !string.IsNullOrEmpty(Username)))
            {
                return new ValidateResult { IsValid = false, InvalidMessage = "Specify either (or neither) ConsumerID or Username, not both." };
            }
            return result;
        }
    }
}
