namespace eDocument.Integration.Dsf
{
    /// <summary>
    /// The person register (DSF) account of a consumer, as the viewer's IDsfConsumerService hands it
    /// to the prefill integrations.
    /// </summary>
    public class DsfConsumer
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public bool IsTest { get; set; }
    }
}
