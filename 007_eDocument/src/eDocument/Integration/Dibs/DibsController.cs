/*
 * Works out whether a form needs payment, builds the embedded-checkout request for that amount,
 * and then queries the payment API about the resulting payment id. IsPayment turns the form's
 * payment total into a whole number of hundredths, which CreateEasyObject wraps in a single-line
 * order. After checkout, ProcessPaymentResponse stores the raw payment details on the model, while
 * IsPaymentOk only reports whether a charge exists. Both query methods load the customer's
 * settings through DibsSettings.GetDibsSettings and append the payment id to ApiUrl.
 */
namespace eDocument.Integration.Dibs {
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading.Tasks;
    using global::Common.Logging;
    using Core.Model;
    using DOM;
    using Model;
    using Newtonsoft.Json;

    /// <summary>The Dibs controller.</summary>
    public sealed class DibsController {
        /// <summary>the log.</summary>
        private static readonly ILog Log =
            LogManager.GetLogger(typeof(DibsController).FullName);

        /// <summary>Determines whether payment is.</summary>
        /// <param name="form">The form.</param>
        /// <param name="model">The model.</param>
        /// <param name="amount">The amount.</param>
        /// <returns>The <see cref="bool" />.</returns>
        public static bool IsPayment(priroRo form, ICoreModel model, out int amount) {
            var paymentAmount = PaymentInfo.GetAmount(form, model);
            // A negative total is made positive, so a credit of the same size still counts as a
            // payment.
            paymentAmount = Math.Abs(paymentAmount);
            // The out value stays 0 whenever the method returns false.
            amount = 0;
            var isPayment = false;
            if (paymentAmount > 0) {
                // Scales to hundredths, e.g. 123.45 becomes 12345; Convert.ToInt32 rounds any
                // leftover fraction to a whole number.
                amount = Convert.ToInt32(paymentAmount * 100);
                isPayment = true;
            }

            return isPayment;
        }

        /// <summary>Creates the checkout.</summary>
        /// <param name="amount">The amount.</param>
        /// <param name="model">The model.</param>
        /// <param name="dibsSettings">The dibs settings.</param>
        /// <param name="viewerUrl">The viewer url.</param>
        /// <returns>The <see cref="EasyObject" />.</returns>
        /// <exception cref="ArgumentNullException">viewerUrl</exception>
        public static EasyObject CreateEasyObject(int amount, ICoreModel model, DibsSettings dibsSettings, string viewerUrl) {
            // The viewer URL becomes the checkout url, so a blank value is rejected before
            // anything is built.
            if(string.IsNullOrWhiteSpace(viewerUrl))
                throw new ArgumentNullException("viewerUrl");

            // The order amount equals the single item's gross total. The terms URL falls back to
            // the model's ViewerUrl when the setting is empty.
            var checkout = new EasyObject {
                order = new Order {
                    items = new List< Item > {
                        new Item {
                            // Tax is taken as 20% of the gross amount, rounded, and net is gross
                            // minus that same rounded tax, so net plus tax always equals gross;
                            // e.g. 12345 gives tax 2469 and net 9876.
                            reference = model.ReferenceNumber,
                            name = model.eDocumentTemplateName,
                            quantity = 1,
                            unit = "stk",
                            unitPrice = amount - Convert.ToInt32(Math.Round(amount * 0.2, 0)),
                            taxRate = 2500,
                            taxAmount = Convert.ToInt32(Math.Round(amount * 0.2, 0)),
                            grossTotalAmount = amount,
                            netTotalAmount = amount - Convert.ToInt32(Math.Round(amount * 0.2, 0)),
                        },
                    },
                    amount = amount,
                    currency = "NOK",
                    reference = model.ReferenceNumber,
                },
                checkout = new Checkout {
                    charge = true,
                    integrationType = "EmbeddedCheckout",
                    url = viewerUrl,
                    termsUrl = !string.IsNullOrEmpty(dibsSettings.TermsUrl) ? dibsSettings.TermsUrl : model.ViewerUrl,
                    merchantHandlesConsumerData = false,
                },
            };
            return checkout;
        }

        /// <summary>Processes the payment response.</summary>
        /// <param name="paymentId">The payment id.</param>
        /// <param name="model">The model.</param>
        /// <param name="customer">The customer.</param>
        public static async Task ProcessPaymentResponse(string paymentId, ICoreModel model, Customer customer) {
            Log.Debug($"Processing payment for {model.ReferenceNumber}, paymentId {paymentId}.");

            // Settings are loaded on every call, so they reflect the customer's current
            // configuration.
            var dibsSettings = DibsSettings.GetDibsSettings(customer, true);

            // The URL is plain concatenation, so ApiUrl must already end where the payment id
            // belongs.
            var url = new Uri(dibsSettings.ApiUrl + paymentId);
            var client = new HttpClient();
            // AuthKey is sent unchanged as the whole Authorization header value.
            client.DefaultRequestHeaders.Add("Authorization", dibsSettings.AuthKey);
            client.DefaultRequestHeaders.Add("Accept", "application/json");

            var result = await client.GetAsync(url).ConfigureAwait(false);
            if(result.IsSuccessStatusCode) {
                Log.Debug($"Payment was processed successfully: {model.ReferenceNumber}, paymentId {paymentId}");

                var paymentDetails = await result.Content.ReadAsStringAsync().ConfigureAwait(false);
                // The response body is stored unparsed under this meta key; nothing is stored when
                // the status is not successful.
                model.SetMeta("priroro:PaymentInfo", paymentDetails);
            } else {
                // The failure surfaces to the caller as an exception instead of a return value.
                throw new Exception($"Payment was not processed successfully: {result.ReasonPhrase}");
            }
        }

        /// <summary>Determines whether payment is ok.</summary>
        /// <param name="paymentId">The payment id.</param>
        /// <param name="customer">The customer.</param>
        /// <returns>The <see cref="bool" />.</returns>
        public static async Task<bool> IsPaymentOk(string paymentId, Customer customer) {
            // Any failure, such as a network error, bad settings or unexpected JSON shape, is
            // logged and reported as false.
            try {

                var dibsSettings = DibsSettings.GetDibsSettings(customer, true);

                var url = new Uri(dibsSettings.ApiUrl + paymentId);
                var client = new HttpClient();
                client.DefaultRequestHeaders.Add("Authorization", dibsSettings.AuthKey);
                client.DefaultRequestHeaders.Add("Accept", "application/json");

                var result = await client.GetAsync(url).ConfigureAwait(false);
                if(result.IsSuccessStatusCode) {
                    var paymentResult = await result.Content.ReadAsStringAsync().ConfigureAwait(false);
                    dynamic paymentResultJson = JsonConvert.DeserializeObject(paymentResult);
                    // A response whose payment has no charges member yields null here and ends in
                    // false.
                    var payment = paymentResultJson.payment["charges"];
                    if(payment != null) {
                        // Only the first charge is examined; an empty charges array makes the
                        // indexer throw, which the catch turns into false.
                        var isAnyCharges = (bool)payment[0]["amount"];
                        if(isAnyCharges) return true;
                    }
                    return false;
                }
            } catch(Exception exception) {
                Log.Error("IsPaymentOk: " + exception.Message, exception);
                return false;
            }
            // A non-success status code reaches this point and counts as not paid.
            return false;
        }
    }
}
