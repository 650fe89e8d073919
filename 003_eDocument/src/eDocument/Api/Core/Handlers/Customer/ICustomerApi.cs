/*
 * Contract for reading a customer's categories and for getting a customer rendered as JSON.
 */
using eDocument.Api.Core.Handlers.Category;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace eDocument.Api.Core.Handlers.Customer
{
    public interface ICustomerApi
    {
        /// <summary>
        /// Options may be omitted and default to null.
        /// </summary>
        Task<GetCategoriesHandler.Result> GetCategories(string customerUsername, GetCategoriesHandler.Options options = null);
        Task<Result<JObject>> GetCustomer(GetCustomerAsJsonHandler.GetCustomerAsJsonRequest request);
    }
}
