/*
 * Computes a form's payment amount through one endpoint and provides static helpers for an
 * external payment API: building and posting a payment request, fetching or checking a payment by
 * id, and keeping a submitted model on disk until the payment completes. Payment settings come
 * from the customer's JSON properties in the database, and the key prefix selects the test or live
 * endpoints. The payment id ties the helpers together: CreatePaymentRequest returns one, and
 * SaveModel, GetSavedModel, RemoveModel, ProcessPaymentResponse and IsPaymentOk all take one. The
 * nested classes mirror the JSON body posted to the API.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Web.Http;
using Common.Logging;
using eDocument.Api.Filters;
using eDocument.Core.Model;
using eDocument.Core.Web;
using eDocument.DOM;
using eDocument.Integration.Dibs;
using eDocument.Model;
using eDocument.Server;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.Common;
using eDocument.Server.Model.Responses;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eDocument.Api.Controllers
{
    [CacheControl(false)]
    public class PaymentController : ApiController
    {
        /// <summary>
        /// Used only to load the template and form that GetAmount deserializes against.
        /// </summary>
        private readonly CoreService _service;
        /// <summary>
        /// Passed to CoreModel.JsonDeserialize when the posted JSON is turned into a model.
        /// </summary>
        private readonly RSACryptoServiceProvider _privateKey;
        private static readonly ILog Log = LogManager.GetLogger(typeof(PaymentController).FullName);

        /// <summary>
        /// Each controller instance creates its own service and fetches the key from the key store.
        /// </summary>
        public PaymentController()
        {
            _service = new CoreService();
            _privateKey = CoreModelKeyStore.GetKey();
        }

        /// <summary>
        /// Reads the template version and reference id from the posted JSON and loads the form for
        /// that customer. It then deserializes the model and returns PaymentInfo.GetAmount
        /// unchanged. Unlike IsPayment, the value is neither made absolute nor scaled.
        /// </summary>
        [AcceptVerbs("POST")]
        [Route("{customerId}/payment/amount")]
        public HttpResponseMessage GetAmount([FromBody] JObject json, string customerId)
        {
            var templateVersionID = InstancesBaseController.GetTemplateVersionIdFromJsonModel(json);
            var refId = InstancesBaseController.GetRefIdFromJsonModel(json);

            priroRo form;
            var response = TemplatesController.GetTemplate(_service, templateVersionID, customerId, out form, refId);
            // The scope stays open until the response is built, so both deserialization and the
            // amount calculation run under the template's endpoint name.
            using (eDocument.Server.BLL.ServerPropertyLayerManager.CreateScope(response.CurrentEndpointName))
            {
                var model = CoreModel.JsonDeserialize(json, form, _privateKey);
                var amount = PaymentInfo.GetAmount(form, model);
                return Request.CreateResponse(HttpStatusCode.OK, amount);
            }
        }

        /// <summary>
        /// Result of CreatePaymentRequest: PaymentId is set on success, and ErrorMessage is set
        /// when the API answers with a non-success status.
        /// </summary>
        public class CreatePaymentRequestResult
        {
            public bool IsSuccess { get; set; }
            public string ErrorMessage { get; set; }
            public string PaymentId { get; set; }
        }

        /// <summary>
        /// Counts the form as a payment when the absolute total is above zero, and returns that
        /// total scaled by 100 as an integer. For example, -149.5 becomes 149.5 and then amount
        /// 14950 with true. A zero total leaves amount at 0 and returns false.
        /// </summary>
        public static bool IsPayment(priroRo form, ICoreModel model, out int amount)
        {
            var val = PaymentInfo.GetAmount(form, model);
            val = Math.Abs(val);
            amount = 0;
            var isPayment = false;
            if (val > 0)
            {
                // Convert.ToInt32 rounds fractional values rather than truncating them. A total
                // above 21474836.47 exceeds int range and throws OverflowException.
                amount = Convert.ToInt32(val * 100);
                isPayment = true;
            }
            return isPayment;
        }

        /// <summary>
        /// Builds the settings from the customer's "dibseasy" section. When validate is true, each
        /// missing or malformed value throws. When validate is false, blanks pass through and
        /// IsTest keeps whatever value the new DibsSettings started with.
        /// </summary>
        public static DibsSettings GetDibsSettings(Guid customerId, bool validate = true)
        {
            var settings = new DibsSettings();
            var settingsJson = GetDBSettings(customerId);
            // This check comes before any validation, so a customer with no payment section gives
            // null rather than an exception, even with validate on.
            if (settingsJson["dibseasy"] == null)
                return null;
            settings.Key = settingsJson["dibseasy"]["key"]?.ToString();
            if (!string.IsNullOrWhiteSpace(settings.Key))
            {
                // AuthKey is the text after the last hyphen. For example, "live-abc-123" gives
                // "123", while "test-" gives an empty string and throws when validating.
                var key = settings.Key.Split('-')?.Last();
                if (string.IsNullOrWhiteSpace(key) && validate)
                    throw new Exception("Invalid config 'dibseasy.key' - expected to contain <test|live>-<key>.");
                settings.AuthKey = key;
            }
            // AuthKey is only assigned inside the block above, so a blank key leaves it unset
            // whether or not validation throws here.
            if (string.IsNullOrWhiteSpace(settings.Key) && validate)
            {
                throw new Exception("Missing config 'dibseasy.key'");
            }

            
            settings.TermsUrl = settingsJson["dibseasy"]["terms"]?.ToString();
            if (string.IsNullOrWhiteSpace(settings.TermsUrl) && validate)
                throw new Exception("Missing config 'dibseasy.terms'");


            settings.CheckoutKey = settingsJson["dibseasy"]["checkoutkey"]?.ToString();
            if (string.IsNullOrWhiteSpace(settings.CheckoutKey) && validate)
                throw new Exception("Missing config 'dibseasy.checkoutkey'");

            // The prefix check runs only for a non-blank key. An unrecognised prefix is ignored
            // when validate is false.
            if (!string.IsNullOrWhiteSpace(settings.Key ))
            {
                if (settings.Key.StartsWith("test-")) settings.IsTest = true;
                else if (settings.Key.StartsWith("live-")) settings.IsTest = false;
                else if (validate) throw new Exception("Invalid config 'dibseasy.key' - must start with either 'test' or 'live.");
            }
            
            // ApiUrl ends with a slash, so callers append a payment id directly to fetch that
            // payment, or post to the bare URL to create one.
            if (settings.IsTest)
            {
                settings.ApiUrl = "https://test.api.dibspayment.eu/v1/payments/"; // Test environment
                settings.JsUrl = "https://test.checkout.dibspayment.eu/v1/checkout.js?v=1"; // Test environment
            }
            else
            {
                settings.ApiUrl = "https://api.dibspayment.eu/v1/payments/"; // Live environment
                settings.JsUrl = "https://checkout.dibspayment.eu/v1/checkout.js?v=1"; // Live environment
            }
            return settings;
        }
        /*
         * 
         * Create EasyObject
         * 
         */
        private static EasyObject CreateEasyObject(int amount, ICoreModel model, DibsSettings dibsSettings, string viewerUrl)
        {
            // A blank viewer URL is rejected before the body is built, because it becomes the
            // checkout URL.
            if (string.IsNullOrWhiteSpace(viewerUrl))
                throw new ArgumentNullException(nameof(viewerUrl));

            var easyObject = new EasyObject()
            {
                order = new Order
                {
                    items = new System.Collections.Generic.List<Item> {
                    new Item {
                        // Tax is one fifth of the gross, rounded, and net is gross minus tax. For
                        // example, 12500 gives tax 2500 and net 10000, and 999 gives tax 200 and
                        // net 799. With quantity 1, unitPrice equals net, and the item's gross
                        // equals the order amount.
                        reference = model.ReferenceNumber, 
                        name =  model.eDocumentTemplateName, 
                        quantity = 1, 
                        unit = "stk", 
                        unitPrice = amount - Convert.ToInt32(Math.Round(amount / 5.0, 0)), 
                        taxRate = 2500, 
                        taxAmount = Convert.ToInt32(Math.Round(amount / 5.0, 0)),
                        grossTotalAmount = amount,
                        netTotalAmount = amount - Convert.ToInt32(Math.Round(amount / 5.0, 0))
                    }
                },
                    amount = amount,
                    currency = "NOK",
                    reference = model.ReferenceNumber
                },
                checkout = new Checkout
                {
                    charge = true,
                    integrationType = "EmbeddedCheckout",
                    url = viewerUrl,
                    termsUrl = !string.IsNullOrEmpty(dibsSettings.TermsUrl) ? dibsSettings.TermsUrl : model.ViewerUrl,
                    merchantHandlesConsumerData = false
                }
           };

            // Fields not set here, such as returnUrl, consumer, notifications and paymentMethods,
            // stay null and are written as JSON nulls by the default serializer settings.
            return easyObject;
        }

        /// <summary>
        /// Fetches the payment by id with the consumer's settings and stores the raw response body
        /// on the model under the "priroro:PaymentInfo" meta key. It blocks on the HTTP call. A
        /// non-success status throws with the reason phrase, and the model is left unchanged.
        /// </summary>
        public static void ProcessPaymentResponse(string paymentId, ICoreModel model)
        {
            Log.Debug($"Processing payment for {model.ReferenceNumber}, paymentId {paymentId}.");

            var settings = GetDibsSettings(model.ConsumerID);
            var getPaymentURL = new Uri(settings.ApiUrl + paymentId);
            var client = new HttpClient();
            // The auth key is sent as the bare Authorization header value, with no scheme prefix.
            client.DefaultRequestHeaders.Add("Authorization", settings.AuthKey);
            client.DefaultRequestHeaders.Add("Accept", "application/json");
            HttpResponseMessage response = client.GetAsync(getPaymentURL).Result;
            if (response.IsSuccessStatusCode)
            {
                Log.Debug($"Payment was processed successfully: {model.ReferenceNumber}, paymentId {paymentId}");
                var PaymentResponse = response.Content.ReadAsStringAsync().Result;
                model.SetMeta("priroro:PaymentInfo", PaymentResponse);
            }
            else
            {
                throw new Exception("Payment was not processed successfully: " + response.ReasonPhrase);
            }
        }

        /// <summary>
        /// Returns true only when the lookup succeeds and the response has a payment.charges array
        /// whose first entry passes the amount check. A missing charges field gives false. Any
        /// exception, such as an empty charges array, missing settings or a failed request, is
        /// logged and also gives false.
        /// </summary>
        public static bool IsPaymentOk(string paymentId, Guid consumerId)
        {
            try { 
                var settings = GetDibsSettings(consumerId);
                var getPaymentURL = new Uri(settings.ApiUrl + paymentId);
                var client = new HttpClient();

                client.DefaultRequestHeaders.Add("Authorization", settings.AuthKey);
                client.DefaultRequestHeaders.Add("Accept", "application/json");
                HttpResponseMessage response = client.GetAsync(getPaymentURL).Result;

                if (response.IsSuccessStatusCode)
                {
                    var PaymentResponse = response.Content.ReadAsStringAsync().Result;
                    dynamic jsonObj = JsonConvert.DeserializeObject(PaymentResponse);
                    if (jsonObj["payment"]["charges"] != null && (bool)jsonObj["payment"]["charges"][0]["amount"])
                    {
                        return true;
                    }
                }
            } catch (Exception ex)
            {
                Log.Error("IsPaymentOk: " + ex.Message, ex);
                return false;
            }
            return false;
        }

        /// <summary>
        /// Builds the order body with CreateEasyObject and posts it to the API base URL. The amount
        /// is the integer gross, in the same units IsPayment produces. A non-success status comes
        /// back as a failed result rather than an exception. Settings errors from GetDibsSettings
        /// still throw.
        /// </summary>
        public static async Task<CreatePaymentRequestResult> CreatePaymentRequest(HttpRequestMessage request, int amount, CoreModel model, string viewerUrl)
        {
            Log.Debug($"Creating payment request for {model.ReferenceNumber}, amount {amount}.");

            var settings = GetDibsSettings(model.ConsumerID);

            var client = new HttpClient();
            client.DefaultRequestHeaders.Add("Authorization", settings.AuthKey);
            client.DefaultRequestHeaders.Add("Accept", "application/json");

            var easyObject = CreateEasyObject(amount, model, settings, viewerUrl);
            string stringPayload = JsonConvert.SerializeObject(easyObject);
            var httpContent = new StringContent(stringPayload, Encoding.UTF8, "application/json");
            // Replaces the content type that StringContent set, so the header becomes plain
            // application/json without a charset parameter.
            httpContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
            var easyObjectPostURL = new Uri(settings.ApiUrl);

            var response = await client.PostAsync(easyObjectPostURL, httpContent);
            
            if (response.IsSuccessStatusCode)
            {
                var paymentResponse = await response.Content.ReadAsStringAsync();
                var paymentJson = JObject.Parse(paymentResponse);
                // A success body without a paymentId property throws here instead of returning a
                // failed result.
                var paymentId = paymentJson["paymentId"].ToString();
                Log.Debug($"Successfully created payment request for {model.ReferenceNumber}, amount {amount}, paymentId {paymentId}");
                return new CreatePaymentRequestResult()
                {
                    IsSuccess = true,
                    PaymentId = paymentId
                };
            }
            else
            {
                Log.Error($"Failed to create payment request for {model.ReferenceNumber}, amount {amount}.");
                return new CreatePaymentRequestResult()
                {
                    IsSuccess = false,
                    ErrorMessage = "Easy pay failed: " + response.ReasonPhrase
                };
            }
        }

        /// <summary>
        /// Single throws when no customer, or more than one, has this id. Null JsonProperties gives
        /// an empty object, which makes GetDibsSettings return null.
        /// </summary>
        private static JObject GetDBSettings(Guid customerId)
        {
            Customer customer = null;
            using (var ectx = new PriroroContext())
            {
                customer = ectx.Customers.Single(c => c.Id == customerId);
            }
            JObject customerProperties;
            if (customer.JsonProperties != null)
            {
                var jsonPropertyObj = JObject.Parse(customer.JsonProperties);
                customerProperties = jsonPropertyObj;
            } else
            {
                customerProperties = new JObject();
            }

            return customerProperties;
        }


        /*
         * Callback storage area
         * */
        public static async Task SaveModel(string paymentId, string customerId, CoreModel coreModel, JObject jsonModel, string submitToken)
        {
            // Puts customerId, instanceId and submitToken first and then merges the model into
            // them. Model properties with the same names replace those values, and arrays are
            // unioned.
            if (jsonModel == null) throw new ArgumentNullException(nameof(jsonModel));
            if (string.IsNullOrWhiteSpace(paymentId)) throw new ArgumentException("paymentId must be set", nameof(paymentId));
            var json = new JObject(
                    new JProperty("customerId", customerId),
                    new JProperty("instanceId", coreModel.eDocumentInstanceID),
                    new JProperty("submitToken", submitToken));
            json.Merge(jsonModel, new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Union });

            var path = GetSavedModelPath(paymentId);
            // Both branches only log. CreateText below overwrites an existing file, so saving
            // twice under one payment id keeps only the latest model.
            if (System.IO.File.Exists(path))
            {
                Log.Debug($"Saved model-file already exists for paymentId {paymentId}.");
            }
            else
            {
                Log.Debug($"Creating new model-file for paymentId {paymentId}.");
            }

            using (System.IO.StreamWriter file = System.IO.File.CreateText(path))
            {
                await file.WriteLineAsync(json.ToString());
                await file.FlushAsync();
            }

            Log.Info($"Saved model-file for paymentId {paymentId}.");
        }

        public static async Task<JObject> GetSavedModel(string paymentId)
        {
            // Reads back the object written by SaveModel. A missing file throws.
            if (string.IsNullOrWhiteSpace(paymentId)) throw new ArgumentException("paymentId must be set", nameof(paymentId));

            var path = GetSavedModelPath(paymentId);
            if (!System.IO.File.Exists(path))
            {
                throw new Exception($"Saved model-file does not exist for paymentId {paymentId}.");
            }

            using (System.IO.StreamReader file = System.IO.File.OpenText(path))
            {

                var content = await file.ReadToEndAsync();
                // DateParseHandling.None keeps date-like strings as the exact text that was saved,
                // instead of turning them into DateTime values.
                var json = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(content, new Newtonsoft.Json.JsonSerializerSettings { DateParseHandling = Newtonsoft.Json.DateParseHandling.None });
                return json;
            }
        }

        /// <summary>
        /// A missing file is not an error, so removing twice is harmless.
        /// </summary>
        public static void RemoveModel(string paymentId)
        {
            if (string.IsNullOrWhiteSpace(paymentId)) throw new ArgumentException("paymentId must be set", nameof(paymentId));

            var path = GetSavedModelPath(paymentId);
            if (!System.IO.File.Exists(path))
            {
                Log.Debug($"Nothing to delete, no saved model-file exists for paymentId {paymentId}.");
                return;
            }

            System.IO.File.Delete(path);
        }

        private static string GetSavedModelPath(string paymentId)
        {
            // Rejects ids containing characters invalid in file names, such as path separators,
            // and ids made only of dots, such as ".." or an empty string. Null is not handled
            // here; callers check for it before calling.
            if (paymentId.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0 || paymentId.Trim('.').Length == 0)
                throw new ArgumentException("paymentId is not a valid identifier", nameof(paymentId));
            // The payment id is the whole file name, with no extension, joined to the configured
            // folder with a backslash.
            return $"{ConfigurationSettings.Instance.PaymentModelFolder}\\{paymentId}";
        }

        /* End of Callback storage area
         *  
         * **/

        public class Item
        {
            /// <summary>
            /// All amount fields in this class are integers; CreateEasyObject fills them from the
            /// scaled amount.
            /// </summary>
            public string reference { get; set; }
            public string name { get; set; }
            public int quantity { get; set; }
            public string unit { get; set; }
            public int unitPrice { get; set; }
            public int taxRate { get; set; }
            public int taxAmount { get; set; }
            public int grossTotalAmount { get; set; }
            public int netTotalAmount { get; set; }
        }
        /// <summary>
        /// CreateEasyObject sets amount equal to the single item's grossTotalAmount, so the order
        /// total matches its lines.
        /// </summary>
        public class Order
        {
            public System.Collections.Generic.List<Item> items { get; set; }
            public int amount { get; set; }
            public string currency { get; set; }
            public string reference { get; set; }
        }

        public class ShippingCountry
        {
            public string countryCode { get; set; }
        }

        public class ConsumerType
        {
            public System.Collections.Generic.List<string> supportedTypes { get; set; }
            /// <summary>
            /// The @ prefix escapes the keyword, so this property serializes with the name
            /// "default".
            /// </summary>
            public string @default { get; set; }
        }

        /// <summary>
        /// CreateEasyObject sets only charge, integrationType, url, termsUrl and
        /// merchantHandlesConsumerData; the rest remain at their defaults.
        /// </summary>
        public class Checkout
        {
            public bool charge { get; set; }
            public bool publicDevice { get; set; }
            public string integrationType { get; set; }
            public string returnUrl { get; set; }
            public bool merchantHandlesConsumerData { get; set; }
            public string url { get; set; }
            public string termsUrl { get; set; }
            public Consumer consumer { get; set; }
            public System.Collections.Generic.List<ShippingCountry> shippingCountries { get; set; }
            public ConsumerType consumerType { get; set; }
        }

        public class Consumer
        {
            public string email { get; set; }
            public ShippingAddress shippingAddress { get; set; }
            public PrivatePerson privatePerson { get; set; }
            public PhoneNumber phoneNumber { get; set; }
            public Company company { get; set; }
        }

        public class PrivatePerson
        {
            public string firstName { get; set; }
            public string lastName { get; set; }
        }

        public class PhoneNumber
        {
            public string prefix { get; set; }
            public string number { get; set; }
        }

        public class Company
        {
            public string name { get; set; }
            public Contact contact { get; set; }
        }

        public class Contact
        {
            public string firstName { get; set; }
            public string lastName { get; set; }
        }

        public class ShippingAddress
        {
            public string postalCode { get; set; }
        }

        /// <summary>
        /// Not filled anywhere in this class; it exists so the request shape can carry webhooks.
        /// </summary>
        public class Webhook
        {
            public string eventName { get; set; }
            public string url { get; set; }
            public string authorization { get; set; }
        }

        public class Notifications
        {
            public System.Collections.Generic.List<Webhook> webhooks { get; set; }
        }

        /// <summary>
        /// Same fields as Item, used as the fee inside a PaymentMethod.
        /// </summary>
        public class Fee
        {
            public string reference { get; set; }
            public string name { get; set; }
            public int quantity { get; set; }
            public string unit { get; set; }
            public int unitPrice { get; set; }
            public int taxRate { get; set; }
            public int taxAmount { get; set; }
            public int grossTotalAmount { get; set; }
            public int netTotalAmount { get; set; }
        }

        public class PaymentMethod
        {
            public string name { get; set; }
            public Fee fee { get; set; }
        }

        /// <summary>
        /// The root object serialized as the request body. The lower-case property names are
        /// written as-is, so they are the JSON field names the API receives.
        /// </summary>
        public class EasyObject
        {
            public Order order { get; set; }
            public Checkout checkout { get; set; }
            public Notifications notifications { get; set; }
            public System.Collections.Generic.List<PaymentMethod> paymentMethods { get; set; }
        }
    }
}
