using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table PkiMethodOnSubscription for the business layer and the services.
    /// </summary>
    public class PkiMethodOnSubscription : BaseComponent
    {
        private const string Select = "SELECT PkiMethodID, SubscriptionID FROM [PkiMethodOnSubscription]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "PkiMethodOnSubscription");
        }

        public eDocumentDataSet GetBySubscriptionID(Guid subscriptionID)
        {
            return Fill("PkiMethodOnSubscription", Select + " WHERE SubscriptionID = @subscriptionID", P("@subscriptionID", subscriptionID));
        }
    }
}
