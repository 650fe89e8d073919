/*
 * Builds the JSON list of a user's instances, split into a submitted array and a saved array. Each
 * row is a ListInstance that joins an instance with its customer, template, optional period and
 * newest subtask. GetInstances fetches the rows for the hashed user id, and
 * CreateInstancesJsonHelper sends each row to one of the arrays by IsSubmitted. The static
 * GetInstanceJson builds a single entry and is also used from other handlers. It writes the
 * localized template name back onto the Template object it was given.
 */
using eDocument.Core.Actions;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Api.Common;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Transactions;
using System;
using System.Threading.Tasks;
using System.Data.Entity;
using System.Runtime.CompilerServices;

namespace eDocument.Api.Core.Handlers.Instance
{
    public partial class GetInstancesHandler : IApiService
    {
        private readonly IDbFactory _dbFactory;
        private readonly ITemplateNameRepository _templateNameRepository;

        /// <summary>
        /// Every timestamp in the output uses this 24-hour, zero-padded format with no time zone.
        /// </summary>
        private const string DateTimeFormatString = "yyyy-MM-dd HH:mm:ss";

        public GetInstancesHandler(IDbFactory dbFactory, ITemplateNameRepository templateNameRepository)
        {
            _dbFactory = dbFactory;
            _templateNameRepository = templateNameRepository;
        }

            
        public async Task<Result<JObject>> GetInstances(ApiUser apiUser, string culture)
        {
            var username = apiUser.IdHashed;

            var instanceResult = await GetInstancesHelperAsync(username); 

            var json = CreateInstancesJsonHelper(instanceResult, culture);

            return new Result<JObject>(json);
        }

        public Newtonsoft.Json.Linq.JObject CreateInstancesJsonHelper(IEnumerable<ListInstance> instanceResult, string culture)
        {
            dynamic json = new JObject();
            dynamic instances = new JObject();
            dynamic submittedInstances = new JArray();
            dynamic savedInstances = new JArray();


            // The arrays are new and have no parent, so Newtonsoft attaches them as they are, and
            // the Add calls below show up under "instances".
            json["instances"] = instances;
            json["instances"]["submitted"] = submittedInstances;
            json["instances"]["saved"] = savedInstances;

            // With no rows, both arrays are still present in the output, just empty.
            foreach (var instane in instanceResult)
            {
                var jsonInstance = GetInstanceJson(instane, culture, _templateNameRepository);
                if (instane.Instance.IsSubmitted)
                    submittedInstances.Add(jsonInstance);
                else
                    savedInstances.Add(jsonInstance);
            }
            return json;

        }
        /// <summary>
        /// One row for the list; NewestSubtask and Period may be null, and GetInstanceJson checks
        /// both.
        /// </summary>
        public class ListInstance
        {
            public eDocument.Model.Customer Customer { get; set; }
            public eDocument.Model.Instance Instance { get; set; }
            public InstanceTask NewestSubtask { get; set; }
            public Period Period { get; set; }
            public eDocument.Model.Template Template { get; set; }

        }
        public static JObject GetInstanceJson(ListInstance listInstance, string culture, ITemplateNameRepository templateNameRepository)
        {
            dynamic json = new JObject();

            var instance = listInstance.Instance;
            var customer = listInstance.Customer;
            var template = listInstance.Template;
            var period = listInstance.Period;

            // When a culture is given, the repository's name replaces template.Name on the entity
            // itself, not on a copy.
            if (!string.IsNullOrWhiteSpace(culture))
            {
                template.Name = templateNameRepository.GetTemplateName(template, culture);
            }

            var name = template.Name;
            // The instance name is appended with no separator: template "A" and instance "B" give
            // "AB".
            if (!string.IsNullOrWhiteSpace(instance.Name))
            {
                name += instance.Name;
            }

            json["name"] = name;
            json["formId"] = template.FormId;
            json["refId"] = instance.RefId;
            json["createdOn"] = instance.CreatedOn.ToString(DateTimeFormatString);
            // A submitted instance with no SubmittedOn falls through to the saved check; if
            // neither date applies, updatedOn is left out.
            if (instance.IsSubmitted && instance.SubmittedOn.HasValue)
                json["updatedOn"] = instance.SubmittedOn.Value.ToString(DateTimeFormatString);
            else if (instance.IsSaved && instance.SavedOn.HasValue)
                json["updatedOn"] = instance.SavedOn.Value.ToString(DateTimeFormatString);

            // disableDelete is written only as true, when the newest subtask exists and is
            // uncommitted; otherwise the key is absent rather than false.
            if (listInstance.NewestSubtask != null && !listInstance.NewestSubtask.IsCommited)
                json["disableDelete"] = true;

            json["customerId"] = customer.Username;
            json["customerName"] = customer.Name;

            if (period != null)
            {
                json["periodOnSubscriptionName"] = period.Name;
                json["periodOnSubscriptionStartDate"] = period.StartDate.ToString(DateTimeFormatString);
                json["periodOnSubscriptionStopDate"] = period.StopDate.ToString(DateTimeFormatString);
            }

            if (listInstance.NewestSubtask != null)
                json["taskId"] = listInstance.NewestSubtask.Id;

            // Submitted entries carry the model deletion time and external reference, while saved
            // entries carry the URL query string instead.
            if (instance.IsSubmitted)
            {
                if (instance.CoreModelDeletedOn.HasValue)
                    json["modelDeletedOn"] = instance.CoreModelDeletedOn.Value.ToString(DateTimeFormatString);
                if (!string.IsNullOrWhiteSpace(instance.ExternalReferenceId))
                    json["refIdExternal"] = instance.ExternalReferenceId;
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(instance.QueryString))
                    json["urlQuery"] = instance.QueryString;
            }

            return json;
        }

    }
}
