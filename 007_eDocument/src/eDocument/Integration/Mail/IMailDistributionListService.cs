using System;
using eDocument.Core.Model;
using eDocument.DOM;

namespace eDocument.Integration.Mail
{
    /// <summary>
    /// The addresses of a mail distribution list as one comma-separated recipient string, resolved
    /// for the given form instance. isReceipt tells whether the list is the form's own receipt list.
    /// </summary>
    public interface IMailDistributionListService
    {
        string GetAsString(Guid mailDistributionListID, priroRo document, ICoreModel model, out bool isReceipt);
    }
}
