/*
 * Answers an authorized POST whose raw body is a search string, treated as an instance reference
 * only when it is six characters long after trimming. The match is limited to the caller's
 * customer. The response is a JSON object whose "hits" array holds the instance. For submitted
 * instances it also holds one box entry per form-box assignment, oldest first, each with its
 * linked bundle nested inside when one exists. Any other query length returns OK with an empty
 * array.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using eDocument.Api.Filters;
using eDocument.Core.Web;
using eDocument.Core.Web.Filters;
using Newtonsoft.Json.Linq;
using eDocument.Model;

namespace eDocument.Api.Controllers
{
    /// <summary>
    /// This controller is for searching for instances
    /// </summary>
    [CacheControl(false)]
    public class SearchController : BaseController
    {
        /// <summary>
        /// Search
        /// </summary>
        /// <param name="customerId">CustomerId</param>
        /// <returns>Error or result</returns>
        [HttpPost]
        [Route("{customerId}/admin/search")]
        [TokenAuthenticationFilter(true, false)]
        public HttpResponseMessage Search(string customerId)
        {
            // Failed authorization returns 403 with Error before any body read or database query.
            if (!Authorize(customerId))
                return Request.CreateResponse(HttpStatusCode.Forbidden, Error);
            // Blocks on the async read; the whole body text is the query, not a JSON document.
            var searchString = Request.Content.ReadAsStringAsync().Result;
            // Empty or whitespace-only bodies get 403 rather than an empty result.
            if (string.IsNullOrWhiteSpace(searchString))
                return Request.CreateResponse(HttpStatusCode.Forbidden, JsonStatusResponse.Error("No query"));
            // Trimming comes before the length test, so " ab12cd " still counts as six characters.
            searchString = searchString.Trim();
            var hits = new JArray();
            // resp holds the hits array itself, so entries added below appear in the returned
            // object.
            var resp = new JObject(new JProperty("hits", hits));
            using (var db = new PriroroContext())
            {
                // Only exact length 6 is searched; "ab12c" skips the database and returns
                // {"hits":[]}.
                if (searchString.Length == 6)
                {
                    // "ab12cd" becomes "AB12CD" before comparing with RefId.
                    var refId = searchString.ToUpperInvariant();
                    // SingleOrDefault throws if more than one instance has this RefId for the
                    // customer.
                    var instance = db.Instances.SingleOrDefault(i => i.RefId == refId && i.CustomerId == Customer.Id);
                    if (instance != null)
                    {
                        var result = new JObject(
                            new JProperty("type", "instance"),
                            new JProperty("refId", instance.RefId),
                            new JProperty("id", instance.Id),
                            new JProperty("createdOn", instance.CreatedOn),
                            new JProperty("isSubmitted", instance.IsSubmitted)
                        );
                        // Each instance hit carries exactly one timestamp: submittedOn when
                        // submitted, savedOn otherwise.
                        if (instance.IsSubmitted) result.Add(new JProperty("submittedOn", instance.SubmittedOn));
                        else result.Add(new JProperty("savedOn", instance.SavedOn));
                        hits.Add(result);
                        // Box and bundle details are added only for submitted instances.
                        if (instance.IsSubmitted)
                        {
                            // Pairs each assignment with its box, ordered by AddedOn. For each
                            // row, a subquery takes the first bundle link sharing the assignment's
                            // DeliveryId, with no ordering among several.
                            var boxes = db.InstanceOnFormBox
                                .Join(db.FormBoxes, instanceOnBox => instanceOnBox.FormBoxId, box => box.Id, (instanceOnBox, box) => new { instanceOnBox, box })
                                .Where(h => h.instanceOnBox.InstanceId == instance.Id)
                                .OrderBy(h => h.instanceOnBox.AddedOn)
                                .Select(h => new { h.instanceOnBox, h.box, instanceOnBundle = db.InstanceOnBundles.Join(db.Bundles, instanceOnBundle => instanceOnBundle.BundleId, bundle => bundle.Id, (instanceOnBundle, bundle) => new { instanceOnBundle, bundle }).Where(h2 => h2.instanceOnBundle.DeliveryId == h.instanceOnBox.DeliveryId).FirstOrDefault() });
                            foreach (var box in boxes)
                            {
                                var boxResult =
                                    new JObject(
                                        new JProperty("type", "box"),
                                        new JProperty("deliveryId", box.instanceOnBox.DeliveryId),
                                        new JProperty("name", box.box.Name),
                                        new JProperty("addedOn", box.instanceOnBox.AddedOn),
                                        new JProperty("instanceId", box.instanceOnBox.InstanceId),
                                        new JProperty("boxId", box.box.Id));
                                hits.Add(boxResult);
                                // Null when no bundle link shares the delivery id; the box hit
                                // then has no "bundle" property.
                                if (box.instanceOnBundle != null)
                                {
                                    var bundleResult =
                                        new JObject(
                                            new JProperty("id", box.instanceOnBundle.bundle.Id),
                                            new JProperty("createdOn", box.instanceOnBundle.bundle.CreatedOn),
                                            new JProperty("status", box.instanceOnBundle.bundle.Status),
                                            new JProperty("adminUserId", box.instanceOnBundle.bundle.AdminUserId),
                                            new JProperty("vapourClientId",
                                                box.instanceOnBundle.bundle.VapourClientId)

                                        );
                                    // Optional fields are omitted, not sent as null, when absent
                                    // or blank.
                                    if (box.instanceOnBundle.bundle.StatusUpdatedOn.HasValue)
                                        bundleResult.Add(new JProperty("statusUpdatedOn",
                                            box.instanceOnBundle.bundle.StatusUpdatedOn));
                                    if (!string.IsNullOrWhiteSpace(box.instanceOnBundle.instanceOnBundle.Log))
                                        bundleResult.Add(new JProperty("log", box.instanceOnBundle.instanceOnBundle.Log));
                                    // The bundle is nested in its box hit rather than added as a
                                    // separate hit.
                                    boxResult.Add(new JProperty("bundle", bundleResult));
                                }
                            }
                        }
                    }
                }
            }
            // Returns 200 for every non-empty query, including when nothing matched.
            return Request.CreateResponse(HttpStatusCode.OK, resp);
        }
    }
}
