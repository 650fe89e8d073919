/*
 * Gives typed access to the PeriodOnSubscription table: the periods of one subscription, one
 * period by its id, and deletion by id.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table PeriodOnSubscription for the business layer and the services.
    /// </summary>
    public class PeriodOnSubscription : BaseComponent
    {
        private const string Select = "SELECT Id, Name, SubscriptionId, StartDate, StopDate, BeforeStartMessage, AfterStopMessage, ReminderDaysBeforeStopDate, ReminderMessage FROM [PeriodOnSubscription]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "PeriodOnSubscription");
        }

        public eDocumentDataSet GetBySubscriptionId(Guid subscriptionId)
        {
            return Fill("PeriodOnSubscription", Select + " WHERE SubscriptionId = @subscriptionId", P("@subscriptionId", subscriptionId));
        }

        public eDocumentDataSet.PeriodOnSubscriptionRow GetByPeriodOnSubscriptionId(Guid periodOnSubscriptionId)
        {
            // The key column here is Id, not PeriodOnSubscriptionId.
            return FillRow<eDocumentDataSet.PeriodOnSubscriptionRow>("PeriodOnSubscription", Select + " WHERE Id = @periodOnSubscriptionId", P("@periodOnSubscriptionId", periodOnSubscriptionId));
        }

        public void Delete(Guid periodOnSubscriptionID)
        {
            // Runs a DELETE statement by Id directly, without going through a data set.
            Execute("DELETE FROM [PeriodOnSubscription] WHERE Id = @periodOnSubscriptionID", P("@periodOnSubscriptionID", periodOnSubscriptionID));
        }
    }
}
