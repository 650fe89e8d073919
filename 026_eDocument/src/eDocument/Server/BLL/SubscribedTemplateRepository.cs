/*
 * Lists the published templates that a customer subscribes to and whose subscription is active at
 * the clock's current time. The query joins templates to subscriptions and orders by template
 * name; IClock supplies the time used in the date window.
 */
using eDocument.Api.Common;
using eDocument.Core.Web;
using eDocument.Model;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace eDocument.Server.BLL
{
    internal class SubscribedTemplateRepository : IApiService
    {
        private readonly IDbFactory _dbFactory;
        private readonly IClock _clock;

        public SubscribedTemplateRepository(IDbFactory dbFactory, IClock clock)
        {
            _dbFactory = dbFactory;
            _clock = clock;
        }

        public IEnumerable<Template> GetBySubscribedByConsumerID(Guid subscribedByConsumerID)
        {
            using (PriroroContext context = _dbFactory.CreateDbContext())
            {
                // A template with several active subscriptions for the same customer appears once
                // per subscription.
                IQueryable<Template> query = from template in context.Templates
                                             join subscription in context.Subscriptions on template.Id equals subscription.TemplateId
                                             where subscription.SubscribedByCustomerId == subscribedByConsumerID 
                                             && template.IsPublished == true
                                             && (subscription.FromDate == null || _clock.Now >= subscription.FromDate)
                                             && (subscription.ToDate == null || _clock.Now <= DbFunctions.AddDays(subscription.ToDate.Value, 1))
                                             orderby template.Name
                                             select template;
                return query.ToList();
            }
        }
    }
}
