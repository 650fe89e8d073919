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
