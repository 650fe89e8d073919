/*
 * Bundles a consumer's customer record with its related records, delete profile, return URL,
 * subscription flag and encryption key settings, all as plain settable properties.
 */
namespace eDocument.Server.Model
{
    using eDocument.Model;
    using System;

    public sealed class ConsumerContext
    {
        public Customer Consumer { get; set; }
        public DsfCustomer DsfConsumer { get; set; }
        public EnhetsregisteretCustomer EnhetsregisteretConsumer { get; set; }
        public DeleteProfile DeleteProfile { get; set; }
        public ReturnUrlOnConsumer ReturnUrlOnConsumer { get; set; }
        public bool IsSubscriber { get; set; }
        public Guid EncryptionKeyId { get; set; }
        public string EncryptionKey { get; set; }
    }
}
