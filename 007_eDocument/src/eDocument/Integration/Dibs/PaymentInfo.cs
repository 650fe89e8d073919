using System.Linq;
using eDocument.Controls;
using eDocument.Core.Model;
using eDocument.DOM;

namespace eDocument.Integration.Dibs
{
    /// <summary>
    /// The amount a form instance is to pay: the form's fixed amount when it has one, otherwise the
    /// sum of its number fields marked as payment.
    /// </summary>
    public class PaymentInfo
    {
        /// <summary>How the payment service answered a payment.</summary>
        public enum PaymentStatus { OK, Failure, Error }

        /// <summary>The service's answer; none until it has answered.</summary>
        public PaymentStatus? Status { get; set; }

        /// <summary>The amount asked for and the amount paid, in øre.</summary>
        public int AmountRequest { get; set; }
        public int AmountResult { get; set; }

        public string ErrorMessage { get; set; }

        /// <summary>The payment the viewer offers: the Dibs payment window.</summary>
        public static PaymentInfo GetPaymentInfoImplementation()
        {
            return new DibsPaymentInfo();
        }

        /// <summary>Readies a payment of the instance's amount.</summary>
        public virtual void Prepare(priroRo form, ICoreModel model)
        {
            AmountRequest = System.Convert.ToInt32(GetAmount(form, model) * 100);
        }

        /// <summary>The page script that defines payment(), which the viewer's pay button calls.</summary>
        public virtual string GetScript()
        {
            return null;
        }

        /// <summary>Records the answer on the model, as meta of the given field.</summary>
        public void AddMeta(IFieldIdentificator id, ICoreModel model)
        {
            model.SetMeta(id, "Status", Status.ToString());
            model.SetMeta(id, "AmountRequest", AmountRequest.ToString());
            model.SetMeta(id, "AmountResult", AmountResult.ToString());
        }

        public static double GetAmount(priroRo form, ICoreModel model)
        {
            if (form.PaymentFixedAmount.HasValue && form.PaymentFixedAmount.Value > 0)
                return form.PaymentFixedAmount.Value;

            return form.GetFieldsOfType<NumberBox>(true)
                .Where(field => field.IsPayment)
                .Sum(field => field.GetPaymentDoubleValue(model, null));
        }
    }
}
