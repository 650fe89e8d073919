using System;
using System.Threading.Tasks;
using eDocument.Controls;
using eDocument.Core.Model;

namespace eDocument.Examples.UnitTesting
{
    /// <summary>
    /// A customer with its order lines, as the customer service gives it.
    /// </summary>
    public class Customer
    {
        public string Name { get; set; }
        public string Address { get; set; }
        public OrderLine[] Orders { get; set; }
    }

    public class OrderLine
    {
        public string ProductName { get; set; }
        public int ProductQuantity { get; set; }
    }

    /// <summary>
    /// The service the prefill looks customers up in; tests hand in a mock of it.
    /// </summary>
    public interface ICustomerService
    {
        Customer GetCustomer(string customerId);
    }

    /// <summary>
    /// Fills in a customer's name, address and order lines from the customer id in its input field. A customer id
    /// the service does not know is an error.
    /// </summary>
    [Serializable]
    public class CustomerPrefill : SingleInputPrefillIntegrationBase<CustomerPrefill.Output>
    {
        public enum Output
        {
            CustomerName,
            CustomerAddress,
            OrderLine,
            OrderLineProductName,
            OrderLineProductQuantity
        }

        [NonSerialized]
        private readonly ICustomerService _customerService;

        public CustomerPrefill(ICustomerService customerService)
        {
            _customerService = customerService ?? throw new ArgumentNullException(nameof(customerService));
        }

        public void Trigger(ICoreModel model)
        {
            Trigger(new PrefillIntegrationContext(model));
        }

        public override Task Trigger(PrefillIntegrationContext context)
        {
            string customerId = GetInputValue(context);
            Customer customer = _customerService.GetCustomer(customerId);
            if (customer == null)
                throw new ApplicationException($"No customer with id {customerId}.");

            SetOutputValue(Output.CustomerName, customer.Name, context);
            SetOutputValue(Output.CustomerAddress, customer.Address, context);

            foreach (OrderLine order in customer.Orders ?? new OrderLine[0])
            {
                IRowInstance row = AddRow(Output.OrderLine, context);
                SetOutputValue(Output.OrderLineProductName, order.ProductName, context, row);
                SetOutputValue(Output.OrderLineProductQuantity, order.ProductQuantity, context, row);
            }

            return Task.CompletedTask;
        }
    }
}
