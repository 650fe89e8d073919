/*
 * Lets a signed-in admin user choose a customer to work on, storing the choice in session state
 * and then redirecting to a target page. On first load it chooses automatically when the requested
 * or referring URL names a customer the user holds roles on, or when the user holds roles on
 * exactly one customer, and it sends users with none to connect an organization. Otherwise the
 * page stays for a manual choice, which the select command checks before calling the same helper
 * and redirect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;

namespace eDocument.Server.Administrator.User
{
    /// <summary>
    /// This class handles the select customer UI
    /// </summary>
    public partial class SelectCustomer : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.User.Identity.IsAuthenticated)
            {
                // Redirect with true ends the response, so an anonymous request never reaches the
                // lookups below, where Single needs a matching AdminUsers row.
                Response.Redirect("~/User/LogIn.aspx", true);
            }

            if (Page.IsPostBack)
            {
                // Postbacks come from the select command, so automatic selection runs only on the
                // first request.
                return;
            }
            using (var c = new PriroroContext())
            {
               
                var user = c.AdminUsers.Single(u => u.Username == HttpContext.Current.User.Identity.Name);
                // Only links with a non-empty Roles value count as customers the user administers.
                var onCustomer = c.AdminUserOnCustomer.Where(u => u.AdminUserId == user.Id && !string.IsNullOrEmpty(u.Roles)).ToList();
                var count = onCustomer.Count();
                //Is not an admin user for any customer
                if (count == 0 ) 
                {
                    Response.Redirect("~/User/ConnectOrganization.aspx");
                    return;
                }

                var customerIdInTargetUrl = GetConsumerIdFromTargetUrl();
                if (customerIdInTargetUrl.HasValue)
                {
                    // A customer id from the URL is used only when it is among those links;
                    // otherwise control falls through to the single-customer check.
                    if (onCustomer.Any(u => u.CustomerId == customerIdInTargetUrl))
                    {
                        SelectCustomerHelper(customerIdInTargetUrl.Value);
                        RedirectToTarget();
                        return;
                    }
                }

                // With two or more customers and no usable id in the URL, nothing is selected and
                // the page renders for a manual choice.
                if (count == 1)
                {
                    SelectCustomerHelper(onCustomer.Single().CustomerId);
                    RedirectToTarget();
                    return;
                }
            }
        }



        protected void btnSelectCustomer_OnCommand(object sender, CommandEventArgs e)
        {
            // CommandArgument must hold a Guid string; a malformed value makes the constructor
            // throw.
            var customerId = new Guid((string)e.CommandArgument);

            using (var c = new PriroroContext())
            {
                var  adminUser = c.AdminUsers.Single(u => u.Username == User.Identity.Name);
                // Super admins may select any customer; other users need a link row for that exact
                // user and customer.
                if (!adminUser.IsSuperAdmin) 
                {
                    var onCustomer = c.AdminUserOnCustomer.SingleOrDefault(u => u.AdminUserId == adminUser.Id && u.CustomerId == customerId);
                    if (onCustomer == null)
                    {
                        lblMessage.Text = "Feil, du har ikke tilgang til denne kunden.";
                        return;
                    }
                }
            }

            SelectCustomerHelper(customerId);
            RedirectToTarget();
        }


        /// <summary>
        /// Reads consumer id from referers query parameters
        /// </summary>
        /// <returns></returns>
        private Guid? GetConsumerIdFromTargetUrl()
        {
            // The url query parameter takes precedence over the Referer header as the source of
            // the target URL.
            Uri referer = null;
            if (!string.IsNullOrWhiteSpace(Request.QueryString["url"]))
            {
                // Resolving the decoded value against a fixed base turns a relative path such as
                // /User/Home.aspx?CustomerId=<guid> into an absolute Uri whose Query can be read;
                // an absolute value replaces the base.
                var baseUri = new Uri("http://localhost");
                referer = new Uri(baseUri, HttpUtility.UrlDecode(Request.QueryString["url"]));
            }
            else if (Request.UrlReferrer != null)
                referer = Request.UrlReferrer;

            if (referer == null)
            {
                return null;
            }

            var parsedQueryString = HttpUtility.ParseQueryString(referer.Query);
            // ConsumerID is checked before CustomerId; a value that is present but malformed
            // throws instead of yielding null.
            var consumerIdInUrl = parsedQueryString["ConsumerID"];

            if (!string.IsNullOrWhiteSpace(consumerIdInUrl))
            {
                return new Guid(consumerIdInUrl);
            }

            consumerIdInUrl = parsedQueryString["CustomerId"];

            if (!string.IsNullOrWhiteSpace(consumerIdInUrl))
            {
                return new Guid(consumerIdInUrl);
            }
            return null;
        }

        private void RedirectToTarget()
        {
            // A local url parameter wins, then Azure AD sign-ins go home, then the referrer, with
            // home as the last resort.
            if (IsLocalTarget(Request.QueryString["url"]))
            {
                Response.Redirect(Request.QueryString["url"]);
            }
            else if (SessionData.IsAzureAdLoggedIn)
            {
                Response.Redirect("~/User/Home.aspx");
            }
            else
            {
                if (Request.UrlReferrer != null)
                {
                    // Redirecting to a referrer that is this page itself would bring the user
                    // straight back here, so that case falls through to home.
                    if (!Request.UrlReferrer.LocalPath.ToUpperInvariant().EndsWith("USER/SELECTCUSTOMER.ASPX"))
                    {
                        Response.Redirect(Request.UrlReferrer.ToString());
                        return;
                    }
                }
                Response.Redirect("~/User/Home.aspx");
            }
        }

        private bool IsLocalTarget(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                return false;
            }
            Uri target;
            if (Uri.TryCreate(url, UriKind.Absolute, out target))
            {
                // An absolute target must use http or https and name the same host as the current
                // request, compared case-insensitively.
                return (target.Scheme == Uri.UriSchemeHttp || target.Scheme == Uri.UriSchemeHttps)
                    && string.Equals(target.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase);
            }
            // Paths starting with //, /\ or \ are rejected because browsers can read them as
            // pointing at another host.
            if (url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\"))
            {
                return false;
            }
            return Uri.TryCreate(url, UriKind.Relative, out target);
        }

        /// <summary>The customers the user has roles on, by name: the rows to choose from.</summary>
        public static IEnumerable<Customer> GetData()
        {
            using (var c = new PriroroContext())
            {
                var user = c.AdminUsers.Single(u => u.Username == HttpContext.Current.User.Identity.Name);
                return (from onCustomer in c.AdminUserOnCustomer
                        join customer in c.Customers on onCustomer.CustomerId equals customer.Id
                        where onCustomer.AdminUserId == user.Id && onCustomer.Roles != null && onCustomer.Roles != ""
                        orderby customer.Name
                        select customer).ToList();
            }
        }

        public static void SelectCustomerHelper(Guid customerId)
        {
            // The id goes into session first, and Single then throws if no customer has that id.
            HttpContext.Current.Session["customerId"] = customerId;
            using (var c = new PriroroContext())
            {
                var customer = c.Customers.AsNoTracking().Single(x => x.Id == customerId);
                SessionData.CurrentConsumer = customer;
                SessionData.IsConsumerLoggedIn = true;

                // Clear runs before Consumer is assigned, so it cannot wipe the newly chosen
                // customer.
                Solnozo.Administrator.SessionData.Clear();
                Solnozo.Administrator.SessionData.Consumer = customer;

                // LastSelectedCustomerId is saved only for authenticated requests, since the user
                // row is found by the signed-in name.
                if (HttpContext.Current.User.Identity.IsAuthenticated)
                {
                    var user = c.AdminUsers.Single(u => u.Username == HttpContext.Current.User.Identity.Name);
                    user.LastSelectedCustomerId = customerId;
                    c.SaveChanges();
                }
            }
        }
    }
    
}
