/*
 * Lets a logged-in administrator store a customer's own text for one resource key and culture
 * through a static page method. The method inserts a non-base ResourceValue row or updates the
 * existing one. The customer is taken from SessionData.ConsumerID rather than from a parameter, so
 * each call writes only for the session's customer. The page class also holds a helper that
 * reduces culture codes to language codes, with Norwegian bokmål always first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using Common.Logging;
using eDocument.Model;

namespace eDocument.Server.Administrator.Resources
{
    public class Edit : Page
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(Edit).FullName);

        protected Label lblHeader;
        protected Label lblMessage;
        protected DropDownList ddlCultures;
        protected GridView gvResourceKeys;

        #region Helper methods

        /// <summary>
        /// Builds a list of distinct lower-case language codes that always starts with "nb". The
        /// four Norwegian and US-English culture codes map to their bare language, and any other
        /// code is only lower-cased. For example, ["en-US", "nb-NO", "de"] gives ["nb", "en",
        /// "de"], because "nb-NO" maps to the "nb" already present.
        /// </summary>
        private static List<string> RemoveCultureVariants(List<string> languagesList)
        {
            var newLanguagesList = new List<string>() { "nb" };
            foreach (var culture in languagesList)
            {
                var language = culture.ToLower() == "en-us"
                                   ? "en"
                                   : culture.ToLower() == "nb-no"
                                         ? "nb"
                                         : culture.ToLower() == "nn-no"
                                               ? "nn"
                                               : culture.ToLower() == "se-no" ? "se" : culture.ToLower();

                // Skips duplicates, so first-seen order is kept after the seeded "nb".
                if (!newLanguagesList.Contains(language))
                    newLanguagesList.Add(language);
            }

            return newLanguagesList;
        }

        #endregion

        #region Page- and Control events

        protected void ddlCultures_OnSelectedIndexChanged(object sender, EventArgs e)
        {

        }

        #endregion

        #region Webmethods

        [WebMethod]
        public static void SetValue(string keyId, string customerValue, string cultureId)
        {
            // Authorization is checked before any database work, and a failure reaches the client
            // as an exception.
            if (!Authorizor.IsAuthorized(false, false))
            {
                throw new Exception("Bruker er ikke autorisert, vennligst logg inn på nytt.");
            }
            using (var db = new PriroroContext())
            {
                // Single throws if the session's customer id has no row, so the null checks below
                // are never reached in that case.
                var customer = db.Customers.Single(c => c.Id == SessionData.ConsumerID);

                if (string.IsNullOrEmpty(keyId) || string.IsNullOrEmpty(cultureId))
                    throw new ArgumentNullException("Obligatorisk parameter er null. KeyId: " + keyId + " CultureId: " + cultureId);

                // new Guid throws FormatException on a malformed id, and Single throws if the key
                // does not exist.
                var resourceKey = db.ResourceKey.Single(x => x.Id == new Guid(keyId));
                // A customer override is identified by key, customer, culture and IsBaseValue
                // false; SingleOrDefault throws if more than one such row exists.
                var resourceValue = db.ResourceValue.SingleOrDefault(x => x.ResourceKeyId == resourceKey.Id
                                                                    && x.CustomerId == customer.Id
                                                                    && x.ResourceCultureId == new Guid(cultureId)
                                                                    && x.IsBaseValue == false);

                if(resourceValue != null)
                {
                    resourceValue.Value = customerValue.Trim();
                }
                else
                {
                    resourceValue = new ResourceValue
                    {
                        Id = Guid.NewGuid(),
                        Value = customerValue.Trim(),
                        IsBaseValue = false,
                        ResourceCultureId = new Guid(cultureId),
                        ResourceKeyId = resourceKey.Id,
                        CustomerId = customer.Id
                    };
                  
                    db.ResourceValue.Add(resourceValue);
                }
                    

                // The update or insert is committed by this one SaveChanges call.
                db.SaveChanges();
      
            }
        }

        #endregion
    }
    /// <summary>
    /// Plain holder for a key, its key id as text, and the shared base text and customer text of
    /// that key.
    /// </summary>
    class TextValue
    {
        public string Key { get; set; }
        public string ResourceKeyId { get; set; }
        public string BaseValue { get; set; }
        public string CustomerValue { get; set; }
    }
}
