/*
 * Finds a localized error text for Response: first in resource tables reached through an
 * IDbFactory, then in the Errors resources. It then formats the text with the given arguments.
 */
using System;
using System.Globalization;
using System.Linq;
using eDocument.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Resources;

namespace eDocument.Server.Model.Responses
{
    public partial class Response
    {
        /// <summary>
        /// The error text of the resource key in the request's language: the customer's own text when
        /// it has one, else the base text, else the Errors resources; then formatted with the args.
        /// </summary>
        private static string GetDatabaseMessage(string resource, Request request, object[] args, IDbFactory dbFactory)
        {
            string message = null;
            // With no factory, the database is skipped and only the Errors resources are used.
            if (dbFactory != null)
            {
                // Opens a fresh context on each call and disposes of it afterwards. The
                // AsNoTracking reads keep the context from tracking the entities.
                using (var db = dbFactory.CreateDbContext())
                {
                    ResourceKey key = db.ResourceKey.AsNoTracking().FirstOrDefault(x => x.Key == resource);
                    string language = GetLanguage(request != null ? request.UiCultureString : null);
                    ResourceCulture culture = db.ResourceCulture.AsNoTracking().FirstOrDefault(x => x.Value == language);
                    // An unknown key, or a language with no ResourceCulture row, leaves message
                    // null, so the Errors resources answer.
                    if (key != null && culture != null)
                    {
                        ResourceValue value = null;
                        Guid customerId;
                        // A missing or unparsable CustomerId skips the customer lookup. Customer
                        // texts are the rows with IsBaseValue false.
                        if (request != null && Guid.TryParse(request.CustomerId, out customerId))
                            value = db.ResourceValue.AsNoTracking().FirstOrDefault(x => x.ResourceKeyId == key.Id && x.CustomerId == customerId && x.ResourceCultureId == culture.Id && !x.IsBaseValue);
                        // An empty customer text also falls back to the base text, so a blank
                        // override never hides it.
                        if (value == null || string.IsNullOrEmpty(value.Value))
                            value = db.ResourceValue.AsNoTracking().FirstOrDefault(x => x.ResourceKeyId == key.Id && x.ResourceCultureId == culture.Id && x.IsBaseValue);
                        if (value != null) message = value.Value;
                    }
                }
            }
            if (string.IsNullOrEmpty(message))
                message = Errors.ResourceManager.GetString(resource, request != null ? request.UiCultureInfo : CultureInfo.CurrentUICulture);
            return Format(message, args);
        }
    }
}
