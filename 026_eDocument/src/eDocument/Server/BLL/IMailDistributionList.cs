namespace eDocument.Server.BLL
{
    using eDocument.Core.Model;
    using eDocument.DOM;

    /// <summary>
    /// The MailDistributionList interface
    /// </summary>
    public interface IMailDistributionList
    {
        /// <summary>
        /// Get the adress list as string
        /// </summary>
        /// <param name="mailDistributionListID">Id for the mail distribution list</param>
        /// <param name="document">Eform</param>
        /// <param name="model">Coremodel</param>
        /// <param name="isReceipt">is reciept</param>
        /// <returns>adresss list as string</returns>
        string GetAsString(System.Guid mailDistributionListID, priroRo document, ICoreModel model, out bool isReceipt);
    }
}
