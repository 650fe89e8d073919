namespace eDocument.Server.Model.Requests
{
    // ReSharper disable once ClassNeverInstantiated.Global
    public sealed class AuthenticateConsumerRequest : CoreServiceRequest
    {

    }
}
