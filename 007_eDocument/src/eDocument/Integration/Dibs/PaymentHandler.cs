using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Common.Logging;
using eDocument.Api.Common;
using eDocument.Core.Model;
using eDocument.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eDocument.Integration.Dibs
{
    /// <summary>
    /// The two steps of a paid submit (003's SubmitInstanceHandler) against Nets Easy: the payment
    /// request for the form's amount, and the submitted model kept under the payment's id until the
    /// client comes back with it. Payment requests go to the customer's Nets Easy address
    /// (DibsSettings); the models are files in the payment model folder.
    /// </summary>
    public class PaymentHandler : IApiService
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(PaymentHandler).FullName);
        private readonly IConfigurationSettings _configurationSettings;

        public PaymentHandler(IConfigurationSettings configurationSettings)
        {
            _configurationSettings = configurationSettings;
        }

        public sealed class CreatePaymentRequestResult
        {
            public bool IsSuccess { get; set; }
            public string ErrorMessage { get; set; }
            public string PaymentId { get; set; }
        }

        /// <summary>
        /// Asks the payment service for a payment of the amount (in øre). A refused request comes back
        /// as a result with the reason; settings and transport failures throw.
        /// </summary>
        public async Task<CreatePaymentRequestResult> CreatePaymentRequest(int amount, CoreModel model, string viewerUrl, Customer customer)
        {
            Log.Debug($"Creating payment request for {model.ReferenceNumber}, amount {amount}.");
            var settings = DibsSettings.GetDibsSettings(customer, true);
            var easyObject = DibsController.CreateEasyObject(amount, model, settings, viewerUrl);

            using (var client = new HttpClient())
            {
                client.DefaultRequestHeaders.Add("Authorization", settings.AuthKey);
                client.DefaultRequestHeaders.Add("Accept", "application/json");
                var content = new StringContent(JsonConvert.SerializeObject(easyObject), Encoding.UTF8, "application/json");
                var response = await client.PostAsync(new Uri(settings.ApiUrl), content).ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                {
                    Log.Error($"Failed to create payment request for {model.ReferenceNumber}, amount {amount}.");
                    return new CreatePaymentRequestResult { IsSuccess = false, ErrorMessage = "Easy pay failed: " + response.ReasonPhrase };
                }

                var paymentJson = JObject.Parse(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                var paymentId = paymentJson["paymentId"].ToString();
                Log.Debug($"Successfully created payment request for {model.ReferenceNumber}, amount {amount}, paymentId {paymentId}");
                return new CreatePaymentRequestResult { IsSuccess = true, PaymentId = paymentId };
            }
        }

        /// <summary>
        /// Keeps the submitted model with the customer, instance and submit token under the payment id;
        /// saving again for the same id replaces it.
        /// </summary>
        public async Task SaveModel(string paymentId, string customerId, CoreModel coreModel, JObject jsonModel, string submitToken)
        {
            if (jsonModel == null) throw new ArgumentNullException(nameof(jsonModel));
            var json = new JObject(
                new JProperty("customerId", customerId),
                new JProperty("instanceId", coreModel.eDocumentInstanceID),
                new JProperty("submitToken", submitToken));
            json.Merge(jsonModel, new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Union });

            using (var file = File.CreateText(GetSavedModelPath(paymentId)))
            {
                await file.WriteLineAsync(json.ToString()).ConfigureAwait(false);
                await file.FlushAsync().ConfigureAwait(false);
            }
            Log.Info($"Saved model-file for paymentId {paymentId}.");
        }

        /// <summary>The model kept under the payment id, its date strings as saved.</summary>
        public async Task<JObject> GetSavedModel(string paymentId)
        {
            var path = GetSavedModelPath(paymentId);
            if (!File.Exists(path)) throw new Exception($"Saved model-file does not exist for paymentId {paymentId}.");
            using (var file = File.OpenText(path))
            {
                var content = await file.ReadToEndAsync().ConfigureAwait(false);
                return (JObject)JsonConvert.DeserializeObject(content, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
            }
        }

        /// <summary>Removes the model kept under the payment id; none kept is no error.</summary>
        public void RemoveModel(string paymentId)
        {
            var path = GetSavedModelPath(paymentId);
            if (File.Exists(path)) File.Delete(path);
        }

        private string GetSavedModelPath(string paymentId)
        {
            if (string.IsNullOrWhiteSpace(paymentId)) throw new ArgumentException("paymentId must be set", nameof(paymentId));
            // The payment id becomes a file name.
            if (paymentId.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || paymentId.Trim('.').Length == 0)
                throw new ArgumentException("paymentId is not a valid identifier", nameof(paymentId));
            return Path.Combine(_configurationSettings.PaymentModelFolder, paymentId);
        }
    }
}
