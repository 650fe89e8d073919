namespace eDocument.Server.Model.Requests
{
    // ReSharper disable once ClassNeverInstantiated.Global
    public abstract class CoreServiceRequest : Request
    {
    }
}
