/*
 * Unit tests for CustomerPrefill that use a strict Rhino Mocks customer service and the fluent
 * form, prefill and model builders. SetUp builds a form with a customer id input, name and address
 * boxes, and an orders grid with two columns. It binds these controls to the prefill's enum
 * outputs and creates a model whose customer id is "123". Each test records the expected
 * GetCustomer("123") call, triggers the prefill during playback and then asserts the model's
 * values.
 */
using System;
using eDocument.Controls;
using eDocument.Core.Fluent;
using eDocument.Core.Model;
using NUnit.Framework;
using Rhino.Mocks;

namespace eDocument.Examples.UnitTesting
{
	// Inside the namespace, so that they come before the examples' own Prefill namespace.
	using Assert = eDocument.Core.Fluent.Assert;
	using Prefill = eDocument.Core.Fluent.Prefill;

	[TestFixture(Description = "Tests the CustomerPrefill class.")]
	public class CustomerPrefillTests
	{
		private MockRepository _mocks;
		private ICustomerService _customerService;

		// Input fields
		private TextBox _customerId;

		// Output fields
		private TextBox _customerName;
		private TextBox _customerAddress;
		private TextBox _productName;
		private NumberBox _productQuantity;
		private DataGrid _orders;

		private CustomerPrefill _customerPrefill;
		private CoreModel _model;

		[SetUp]
		public void SetUp()
		{
			_mocks = new MockRepository();

			// A strict mock fails on any call that was not recorded, so each test must record
			// exactly the GetCustomer call the prefill makes.
			_customerService = _mocks.StrictMock<ICustomerService>();
            // The out parameters capture each created control; the two column controls belong to
            // the orders grid.
            new FormBuilder()
                .Form()
                    .Page()
                        .Field(out _customerId)
                        .Field(out _customerName)
                        .Field(out _customerAddress)
                        .DataGrid(out _orders)
                            .Column(out _productName)
                            .Column(out _productQuantity);            

			_customerPrefill = new CustomerPrefill(_customerService);

            // The OrderLine output maps to the grid itself, and the two OrderLine fields map to
            // its columns, so each order becomes one grid row.
            Prefill.Using(_customerPrefill)
				.Input(_customerId)
				.Output(CustomerPrefill.Output.CustomerName, _customerName)
				.Output(CustomerPrefill.Output.CustomerAddress, _customerAddress)
				.Output(CustomerPrefill.Output.OrderLine, _orders)
				.Output(CustomerPrefill.Output.OrderLineProductName, _productName)
				.Output(CustomerPrefill.Output.OrderLineProductQuantity, _productQuantity);

            // Create a model in memory
            _model = new ModelBuilder()
                .SetValue< string>(_customerId, "123");
        }

		[Test(Description = "Verifies that prefill fails with exception when CustomerService doesn't return a customer.")]
		public void Prefill_throws_exception_when_customerService_returns_null()
		{
			using (_mocks.Record())
			{
				// Returning null simulates a customer id the service does not know.
				Expect.Call(_customerService.GetCustomer("123")).Return(null);
			}

			// Disposing the playback scope also verifies that the recorded call was actually made.
			using (_mocks.Playback())
			{
				NUnit.Framework.Assert.Throws<ApplicationException>(() => _customerPrefill.Trigger(_model));
			}
		}

		[Test(Description = "Verifies that the prefill doesn't fail if a customer has no orders.")]
		public void Prefill_for_customer_with_no_orders()
		{
			// Orders is left unset, and the prefill must treat that as zero rows.
			var customer = new Customer
			               {
			               	Name = "Foo customer",
			               	Address = "Bar road"
			               };

			using (_mocks.Record())
			{
				Expect.Call(_customerService.GetCustomer("123")).Return(customer);
			}

			using (_mocks.Playback())
			{
				_customerPrefill.Trigger(_model);
			}

            Assert.Using(_model)
				.That(_customerName).IsEqualTo(customer.Name)
				.That(_customerAddress).IsEqualTo(customer.Address)
				.That(_orders).ContainsRows(0);
		}

		[Test(Description = "Verifies that prefill sets customer's name and address, and orderlines with correct values.")]
		public void Prefill_sets_customer_info_and_order_lines()
		{
			var customer = new Customer
			               {
			               	Name = "Foo customer",
			               	Address = "Bar road",
			               	Orders = new[]
			               	         {
			               	         	new OrderLine {ProductName = "Widget X", ProductQuantity = 2},
			               	         	new OrderLine {ProductName = "Widget Y", ProductQuantity = 54},
			               	         }
			               };

			using (_mocks.Record())
			{
				Expect.Call(_customerService.GetCustomer("123")).Return(customer);
			}

			using (_mocks.Playback())
			{
				_customerPrefill.Trigger(_model);
			}

			Assert.Using(_model)
				.That(_customerName).IsEqualTo(customer.Name)
				.That(_customerAddress).IsEqualTo(customer.Address)
				.That(_orders).ContainsRows(customer.Orders.Length)
				.That(_orders)
					.Row(customer.Orders[0].ProductName, customer.Orders[0].ProductQuantity)
					.Row(customer.Orders[1].ProductName, customer.Orders[1].ProductQuantity);
		}
	}
}
