using System;
using System.Globalization;
using System.Linq;

namespace eDocument.Designer.Service
{
    /// <summary>
    /// The server the designer publishes to: the address of its DesignerService, the user's name and
    /// password, and the customers the user may publish for once signed in.
    /// </summary>
    public class eDocumentServer
    {
        public eDocumentServer(string url, string username, string password)
        {
            Url = url;
            Username = username;
            Password = password;
        }

        public string Url { get; private set; }

        public string Username { get; private set; }

        public string Password { get; private set; }

        /// <summary>The signed-in user as the server knows it.</summary>
        public Consumer Consumer { get; private set; }

        public Customer[] Customers { get; private set; }

        /// <summary>A client of the server's designer service.</summary>
        public DesignerService CreateService()
        {
            return new DesignerService { Url = Url };
        }

        /// <summary>Fills in the user, the customer and the culture every request carries.</summary>
        public T Prepare<T>(T request, Customer customer) where T : Request
        {
            request.RequestID = Guid.NewGuid().ToString();
            request.Credentials = new Credentials { Username = Username, Password = Password };
            request.UiCultureString = CultureInfo.CurrentUICulture.Name;
            request.CustomerId = customer == null ? null : customer.Id.ToString();
            return request;
        }

        /// <summary>Signs in and reads the user's customers; throws with the server's message when refused.</summary>
        public void Connect()
        {
            var service = CreateService();
            var authenticated = service.AuthenticateConsumer(Prepare(new AuthenticateConsumerRequest(), null));
            Check(authenticated);
            Consumer = authenticated.AuthenticatedConsumer;
            var customers = service.GetCustomersForUser(Prepare(new GetCustomersForUserRequest(), null));
            Check(customers);
            Customers = customers.Customers ?? new Customer[0];
            if (Customers.Length == 0 && Consumer != null)
                Customers = new[] { new Customer { Id = Consumer.Id, Username = Consumer.Username, DisplayName = Consumer.Name } };
        }

        /// <summary>Throws with the server's message when a call did not succeed.</summary>
        public static void Check(Response response)
        {
            if (response == null || !response.IsSuccess)
                throw new InvalidOperationException(response == null ? "Ingen svar fra serveren." : response.Message ?? response.ErrorCode);
        }

        public override string ToString()
        {
            return Url;
        }
    }
}
