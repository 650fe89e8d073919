/*
 * Builds the JSON returned to the client about the customer. A "customer" object receives the
 * consumer's contact fields, plus license modules, payment checkout settings and values from the
 * customer's JSON configuration when each is available.
 */
using eDocument.Core.Actions;
using eDocument.Core.Web;
using eDocument.Integration.Dibs;
using Newtonsoft.Json.Linq;
using System;

namespace eDocument.Api.Core.Handlers
{
    public sealed class GetCustomerAsJsonHandler
    {
        public JObject GetCustomerAsJson(IConsumer customer, LicenseInfo licenseInfo, DibsSettings dibsSettings)
        {
            if (customer == null)
            {
                // Only the customer is required; a null license or null payment settings just
                // leave out their keys.
                throw new ArgumentNullException("customer");
            }

            var response = new JObject();
            var customerJson = new JObject();
            response["customer"] = customerJson;

            customerJson["name"] = customer.Name;
            customerJson["address1"] = customer.Address1;
            customerJson["address2"] = customer.Address2;
            customerJson["city"] = customer.City;
            customerJson["telephone"] = customer.Telephone;
            customerJson["url"] = customer.Url;
            customerJson["zip"] = customer.Zip;
            customerJson["e-mail"] = customer.EmailAddress;
            customerJson["imageUrl"] = customer.ImageUrl;
            customerJson["availableCultures"] = customer.AvailableCultures;

            if (licenseInfo != null)
            {
                customerJson["additionalModules"] = licenseInfo.Modules;
            }

            if (dibsSettings != null)
            {
                // The "nets" object exists only when payment settings are given, and then holds
                // both its script URL and checkout key.
                customerJson["nets"] = new JObject();
                customerJson["nets"]["jsUrl"] = dibsSettings.JsUrl;
                customerJson["nets"]["checkoutKey"] = dibsSettings.CheckoutKey;
            }

            if (customer.JsonProperties != null)
            {
                // JObject.Parse throws on text that is not a JSON object, so a malformed
                // configuration fails the whole request.
                var customerConfig = JObject.Parse(customer.JsonProperties);

                // The null-conditional lookups stop a missing "pdf" section from throwing, and
                // "pdfPreview" is omitted unless "preview" exists.
                if (customerConfig["pdf"]?["preview"] != null)
                    customerJson["pdfPreview"] = customerConfig["pdf"]?["preview"];

                // The URL is copied only when it is present and non-empty. For example, { "url":
                // "" } leaves the key out.
                if (customerConfig["tilgjengelighetsErklaring"]?["url"] != null && !string.IsNullOrEmpty(customerConfig["tilgjengelighetsErklaring"]["url"].ToString()))
                    customerJson["tilgjengelighetsErklaring"] = customerConfig["tilgjengelighetsErklaring"]?["url"];
            }


            return response;
        }
    }
}
