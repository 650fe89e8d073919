using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table ProcessOnSubscription for the business layer and the services.
    /// </summary>
    public class ProcessOnSubscription : BaseComponent
    {
        private const string Select = "SELECT ProcessOnSubscriptionID, ProcessID, SubscriptionID, Sequence, Comment, IsAsync FROM [ProcessOnSubscription]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "ProcessOnSubscription");
        }

        public eDocumentDataSet GetBySubscriptionID(Guid subscriptionID)
        {
            return Fill("ProcessOnSubscription", Select + " WHERE SubscriptionID = @subscriptionID", P("@subscriptionID", subscriptionID));
        }
    }
}
