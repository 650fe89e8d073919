/*
 * Base for statistics requests, adding filter criteria and a consumer ID with no extra validation.
 */
using System;
using eDocument.Server.Model.Requests.StatisticsService;
namespace eDocument.Server.Model.Requests
{
    // ReSharper disable once ClassNeverInstantiated.Global
    public abstract class StatisticsServiceRequest : Request
    {
        public FilterCriteria FilterCriteria { get; set; }

        public Guid ConsumerID { get; set; }
    }
}
