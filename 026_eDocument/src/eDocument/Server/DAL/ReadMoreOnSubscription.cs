/*
 * Loads and saves rows of the ReadMoreOnSusbscription table. The table name is spelled that way in
 * both Select and Update, and the two strings must stay alike.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table ReadMoreOnSusbscription for the business layer and the services.
    /// </summary>
    public class ReadMoreOnSubscription : BaseComponent
    {
        private const string Select = "SELECT ReadMoreOnSusbscriptionID, ReadMoreID, SubscriptionID, Sequence FROM [ReadMoreOnSusbscription]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "ReadMoreOnSusbscription");
        }

        /// <summary>
        /// Takes the subscription ID first and the read-more ID second, the reverse of the method
        /// name, so callers must pass them in that order.
        /// </summary>
        public eDocumentDataSet GetByReadMoreAndSubscriptionID(Guid subscriptionID, Guid readMoreID)
        {
            return Fill("ReadMoreOnSusbscription", Select + " WHERE SubscriptionID = @subscriptionID AND ReadMoreID = @readMoreID", P("@subscriptionID", subscriptionID), P("@readMoreID", readMoreID));
        }
    }
}
