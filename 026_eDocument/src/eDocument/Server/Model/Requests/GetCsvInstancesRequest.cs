/*
 * Carries consumer, template, date range and vault token for a CSV export; only credentials are
 * validated.
 */
using System;

namespace eDocument.Server.Model.Requests
{
    public class GetCsvInstancesRequest : CoreServiceRequest
    {
        public Guid SubscriberConsumerID { get; set; }
        public Guid TemplateID { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public string VaultToken { get; set; }
    }
}
