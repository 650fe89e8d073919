using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads the view AuthenticationMethodOnConsumerListItem for the business layer and the services.
    /// </summary>
    public class AuthenticationMethodOnConsumerListItem : BaseComponent
    {
        private const string Select = "SELECT ConsumerID, AuthenticationMethodID, Name FROM [AuthenticationMethodOnConsumerListItem]";

        public eDocumentDataSet GetByConsumerID(Guid consumerID)
        {
            return Fill("AuthenticationMethodOnConsumerListItem", Select + " WHERE ConsumerID = @consumerID", P("@consumerID", consumerID));
        }
    }
}
