// Stand-in for the Dibs payment window (a payment service, not to be had here): its page script
// takes no payment and tells the user so, the payment stays unpaid, and there is never a
// transaction to cancel.
using System.Linq;
using eDocument.Controls;
using eDocument.DOM;

namespace eDocument.Integration.Dibs
{
    public class DibsPaymentInfo : PaymentInfo
    {
        public override string GetScript()
        {
            return "function payment() { alert('Betalingen kan ikke gjennomføres: betalingstjenesten er ikke tilgjengelig.'); }";
        }

        /// <summary>Whether the form asks for a payment: a fixed amount or number fields marked as payment.</summary>
        public static bool FormContainsPayableFields(priroRo form)
        {
            return (form.PaymentFixedAmount.HasValue && form.PaymentFixedAmount.Value > 0)
                || form.GetFieldsOfType<NumberBox>(true).Any(field => field.IsPayment);
        }
    }

    public static class DibsReturnHandler
    {
        /// <summary>Cancels a payment whose paid amount differs from the amount asked for; returns the reason.</summary>
        public static string CancelTransaction(DibsPaymentInfo paymentInfo)
        {
            return string.Format("Payment cancelled: {0} paid, {1} asked for.", paymentInfo.AmountResult, paymentInfo.AmountRequest);
        }
    }
}
