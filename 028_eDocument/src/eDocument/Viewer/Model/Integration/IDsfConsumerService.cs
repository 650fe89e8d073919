namespace eDocument.Viewer.Model.Integration
{
    /// <summary>
    /// Hands the DSF (person register) credentials of the current consumer to the prefill
    /// integrations that the viewer's container resolves.
    /// </summary>
    public interface IDsfConsumerService
    {
        eDocument.Integration.Dsf.DsfConsumer GetDsfConsumer();
    }
}
