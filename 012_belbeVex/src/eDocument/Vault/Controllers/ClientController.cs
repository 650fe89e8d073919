using System.Web.Mvc;
using eDocument.Vault.Filters;

namespace eDocument.Vault.Controllers
{
    /// <summary>
    /// The page client/{customerId} (RouteConfig's MVC route): a visitor without a token is sent to the
    /// customer's login first (MvcTokenAuthorizeAttribute); the view is Views/Client/Index.aspx of the site.
    /// </summary>
    [MvcTokenAuthorize]
    public class ClientController : Controller
    {
        public ActionResult Index(string customerId)
        {
            return View();
        }
    }
}
