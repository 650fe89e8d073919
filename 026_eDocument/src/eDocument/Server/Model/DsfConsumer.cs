/*
 * Login credentials implementing IPrefillSourceCredentials, with a test flag and the ID of the
 * consumer they belong to.
 */
namespace eDocument.Server.Model
{
    using System;
    using eDocument.Controls;

    public sealed class DsfConsumer : IPrefillSourceCredentials
    {
        public Guid DsfConsumerID { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public bool IsTest { get; set; }
        
        public Guid ConsumerID { get; set; }
    }
}
