/*
 * Looks up the templates a customer can use today and returns them both as model objects and as a
 * JSON list. The customer is found by username, and their subscriptions are joined to templates
 * and filtered by activity flags and date windows. Template names are then replaced with
 * culture-specific names where the repository has one. The templates are sorted by the final name
 * and each is copied into the JSON array as id, formId and name.
 */
using System;
using System.Data.Entity;
using System.Linq.Expressions;
using System.Threading.Tasks;
using eDocument.Api.Common;
using eDocument.Core.Actions;
using eDocument.Core.Web;
using eDocument.Model;
using Newtonsoft.Json.Linq;
using System.Linq;
using System.Globalization;

namespace eDocument.Api.Core.Handlers.Template
{
    /// <summary>
    /// Gets its database context factory, name lookup and current date from injected services, so
    /// the clock and names can be swapped in tests.
    /// </summary>
    public class GetActiveTemplatesForCustomerHandler : IApiService
    {
        private readonly IDbFactory _dbFactory;
        private readonly ITemplateNameRepository _templateNameRepository;
        private readonly IClock _clock;

        public GetActiveTemplatesForCustomerHandler(IDbFactory dbFactory, ITemplateNameRepository templateNameRepository, IClock clock)
        {
            _dbFactory = dbFactory;
            _templateNameRepository = templateNameRepository;
            _clock = clock;
        }

        /// <summary>
        /// Carries the JSON payload through the base type, plus the sorted template entities in the
        /// same order as the JSON array.
        /// </summary>
        public class Result : Result<JObject>
        {
            public Result(JObject json) : base(json) { }
            public eDocument.Model.Template[] Templates { get; set; }
        }

        /// <summary>
        /// A null or empty culture falls back to the default culture below.
        /// </summary>
        public async Task<Result> GetActiveTemplatesForCustomer(string customerUsername, string culture = null)
        {
            // Only the date part is kept and the subscription dates are also truncated, so each
            // bound covers its whole day: a ToDate with any time on today's date still passes.
            var nowDate = _clock.Now.Date;
            using (var db = _dbFactory.CreateDbContext())
            {
                // Single throws unless exactly one customer has this username, so an unknown
                // username ends the call with an exception.
                var customer = db.Customers.Single(c => c.Username == customerUsername);
                // A subscription must be active for the subscriber (null counts as active) and
                // explicitly for the publisher, and today must fall inside both date windows; a
                // null bound leaves that side open.
                var templatesQuery = db.Templates
                    .AsNoTracking().Join(
                    db.Subscriptions.AsNoTracking(),
                    template => template.Id,
                    subscription => subscription.TemplateId,
                    (template, subscription) => new { template, subscription })
                    .Where(
                        h__TransparentIdentifier0 => 
                            h__TransparentIdentifier0.subscription.SubscribedByCustomerId == customer.Id 
                            && (h__TransparentIdentifier0.subscription.SubscriberIsActive == null
                                || (h__TransparentIdentifier0.subscription.SubscriberIsActive != null
                                    && h__TransparentIdentifier0.subscription.SubscriberIsActive.Value == true))
                                && h__TransparentIdentifier0.subscription.PublisherIsActive == true
                            && (
                                    (
                                        (
                                            h__TransparentIdentifier0.subscription.FromDate == null
                                            || DbFunctions.TruncateTime(h__TransparentIdentifier0.subscription.FromDate).Value <= nowDate
                                        )
                                        && (
                                            h__TransparentIdentifier0.subscription.ToDate == null
                                            || DbFunctions.TruncateTime(h__TransparentIdentifier0.subscription.ToDate).Value >= nowDate
                                        )
                                    )
                                    && (
                                        (
                                            h__TransparentIdentifier0.subscription.ConsumerFromDate == null
                                            || DbFunctions.TruncateTime(h__TransparentIdentifier0.subscription.ConsumerFromDate).Value <= nowDate
                                        )
                                        && (
                                            h__TransparentIdentifier0.subscription.ConsumerToDate == null
                                            || DbFunctions.TruncateTime(h__TransparentIdentifier0.subscription.ConsumerToDate).Value >= nowDate
                                        )
                                    )
                                )
                        )
                        .Select( h__TransparentIdentifier0 => h__TransparentIdentifier0.template);
                var jsonResult = new JObject();
                var templateArray = new JArray();
                // The array is attached before it is filled; it is added by reference, so the
                // entries added in the loop below appear in jsonResult.
                jsonResult.Add("templates", templateArray);

                var cultureInfo = new CultureInfo("nb-NO");
                if (!string.IsNullOrEmpty(culture))
                    cultureInfo = new CultureInfo(culture);

                // The query first runs against the database here.
                var templates = await templatesQuery.ToArrayAsync();

                foreach (var t in templates)
                {
                    // The entities are not tracked, so renaming them here does not change stored
                    // data; a null from the repository keeps the stored name.
                    t.Name = _templateNameRepository.GetTemplateName(t, cultureInfo.ToString()) ?? t.Name;
                }

                // Sorting happens after renaming, so the order follows the names the caller sees.
                var result = new Result(jsonResult) { Templates = templates.OrderBy(t => t.Name).ToArray() };
                foreach (var t in result.Templates)
                {
                    // ReSharper disable once UseObjectOrCollectionInitializer
                    dynamic templateAsObject = new JObject();
                    // Assignments on the dynamic JObject create JSON properties with these names.
                    templateAsObject.id = t.Id;
                    templateAsObject.formId = t.FormId;
                    templateAsObject.name = t.Name;

                    templateArray.Add(templateAsObject);
                }

                return result;
            }
        }
    }
}
