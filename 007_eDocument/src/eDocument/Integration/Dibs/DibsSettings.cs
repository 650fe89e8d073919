using System;
using System.Configuration;
using System.Linq;
using eDocument.Model;
using Newtonsoft.Json.Linq;

namespace eDocument.Integration.Dibs
{
    /// <summary>
    /// A customer's Nets Easy (DIBS) payment settings, from the "dibseasy" section of the customer's
    /// JSON properties: the key (test-... or live-..., the part after the last dash is the API
    /// authorization), the terms URL and the checkout key; the environment's API and script URLs
    /// follow from the key's prefix.
    /// </summary>
    public class DibsSettings
    {
        public string Key { get; set; }
        public string AuthKey { get; set; }
        public string TermsUrl { get; set; }
        public string CheckoutKey { get; set; }
        public bool IsTest { get; set; }
        public string ApiUrl { get; set; }
        public string JsUrl { get; set; }

        /// <summary>
        /// Null when the customer has no "dibseasy" section. With validate, a missing or malformed
        /// value throws.
        /// </summary>
        public static DibsSettings GetDibsSettings(Customer customer, bool validate)
        {
            JObject json = customer.JsonProperties != null ? JObject.Parse(customer.JsonProperties) : new JObject();
            JToken dibs = json["dibseasy"];
            if (dibs == null)
                return null;

            var settings = new DibsSettings { Key = dibs["key"]?.ToString() };
            if (!string.IsNullOrWhiteSpace(settings.Key))
            {
                string key = settings.Key.Split('-').Last();
                if (string.IsNullOrWhiteSpace(key) && validate)
                    throw new Exception("Invalid config 'dibseasy.key' - expected to contain <test|live>-<key>.");
                settings.AuthKey = key;
            }
            if (string.IsNullOrWhiteSpace(settings.Key) && validate)
                throw new Exception("Missing config 'dibseasy.key'");

            settings.TermsUrl = dibs["terms"]?.ToString();
            if (string.IsNullOrWhiteSpace(settings.TermsUrl) && validate)
                throw new Exception("Missing config 'dibseasy.terms'");

            settings.CheckoutKey = dibs["checkoutkey"]?.ToString();
            if (string.IsNullOrWhiteSpace(settings.CheckoutKey) && validate)
                throw new Exception("Missing config 'dibseasy.checkoutkey'");

            if (!string.IsNullOrWhiteSpace(settings.Key))
            {
                if (settings.Key.StartsWith("test-")) settings.IsTest = true;
                else if (settings.Key.StartsWith("live-")) settings.IsTest = false;
                else if (validate) throw new Exception("Invalid config 'dibseasy.key' - must start with either 'test' or 'live.");
            }

            // The setting "eDocument.Integration.Dibs.ApiUrl" points the payments API elsewhere.
            settings.ApiUrl = ConfigurationManager.AppSettings["eDocument.Integration.Dibs.ApiUrl"]
                ?? (settings.IsTest ? "https://test.api.dibspayment.eu/v1/payments/" : "https://api.dibspayment.eu/v1/payments/");
            settings.JsUrl = settings.IsTest ? "https://test.checkout.dibspayment.eu/v1/checkout.js?v=1" : "https://checkout.dibspayment.eu/v1/checkout.js?v=1";
            return settings;
        }
    }
}
