namespace eDocument.Server.BLL.Processing
{
    /// <summary>
    /// Values of Customer.OperationModel that the server gives the customers it makes: PerFile is 0,
    /// the hosted model a new customer gets (the administrator's OperationModels.WebServiceV3).
    /// </summary>
    internal static class OperationModel
    {
        public const int PerFile = 0;
    }
}
