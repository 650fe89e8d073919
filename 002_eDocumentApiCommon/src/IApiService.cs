namespace eDocument.Api.Common
{
    /// <summary>
    /// Marks a service of the API: the API's start registers every class that has it in its
    /// container, as itself and as its interfaces.
    /// </summary>
    public interface IApiService
    {
    }
}
