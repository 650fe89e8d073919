/*
 * Fills form outputs with a signed-in user's Azure AD details in two steps.
 * AddAzureADInfoToApiUser runs first: it builds the ApiUser's property bag from the user itself
 * and from Microsoft Graph lookups made with the access token in the JSON. Trigger runs later: it
 * reads that bag from the context's user or the current request's principal, and copies each key
 * it finds into its AzureADOutput. Both methods depend on the same "azuread:" key strings, so a
 * key renamed on one side silently stops that output from being filled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;
using Common.Logging;
using eDocument.Core.Actions;
using eDocument.Core.Web;
using static eDocument.Core.Web.ApiUser;
using eDocument.Integration.Prefill;
using Microsoft.Graph;
using Microsoft.Identity.Client;
using Newtonsoft.Json.Linq;

namespace eDocument.Integration.AzureAD
{
    [Controls.CustomField("AzureAD", typeof(AzureADPropertyGridObject))]
    [Serializable]
    public sealed class AzureADPrefill : Controls.NoInputPrefillIntegrationBase<AzureADPrefill.AzureADOutput>
    {
        private static readonly ILog Log = LogManager.GetLogger<AzureADPrefill>();
        public enum AzureADOutput
        {
            EmailAddress,
            Mobile,
            GivenName,
            /// <summary>
            /// The explicit 4 skips 3, and later members count on from it: DisplayName is 5,
            /// Manager 10, SamAccountName 12.
            /// </summary>
            Surname = 4,
            DisplayName,
            JobTitle,
            Department,
            Company,
            EmployeeId,
            Manager,
            ManagerEmail,
            SamAccountName,
        }

        /// <summary>
        /// Calls SetOutputValue once for each "azuread:" key present, and skips keys that are
        /// absent. The work is synchronous, so the method returns an already completed task.
        /// </summary>
        public override Task Trigger(Controls.PrefillIntegrationContext context)
        {
            if (context == null) throw new ArgumentNullException(nameof(context));

            // Falls back to the ApiUser behind the current HTTP principal when the context has no
            // user or that user has no bag; the fallback needs a live HttpContext.
            var properties = context.User?.PropertyBag ?? (HttpContext.Current?.User as ApiUserPrincipal)?.ApiUser?.PropertyBag;

            if (properties != null)
            {
                // A key that is present with a null value, as Graph can return, still reaches
                // SetOutputValue.
                if (properties.ContainsKey("azuread:email"))
                    SetOutputValue(AzureADOutput.EmailAddress, properties["azuread:email"], context);
                if (properties.ContainsKey("azuread:userMobilePhone"))
                    SetOutputValue(AzureADOutput.Mobile, properties["azuread:userMobilePhone"], context);
                if (properties.ContainsKey("azuread:givenName"))
                    SetOutputValue(AzureADOutput.GivenName, properties["azuread:givenName"], context);
                if (properties.ContainsKey("azuread:surName"))
                    SetOutputValue(AzureADOutput.Surname, properties["azuread:surName"], context);
                if (properties.ContainsKey("azuread:displayName"))
                    SetOutputValue(AzureADOutput.DisplayName, properties["azuread:displayName"], context);
                if (properties.ContainsKey("azuread:userJobTitle"))
                    SetOutputValue(AzureADOutput.JobTitle, properties["azuread:userJobTitle"], context);
                if (properties.ContainsKey("azuread:userCompanyName"))
                    SetOutputValue(AzureADOutput.Company, properties["azuread:userCompanyName"], context);
                if (properties.ContainsKey("azuread:userDepartment"))
                    SetOutputValue(AzureADOutput.Department, properties["azuread:userDepartment"], context);
                if (properties.ContainsKey("azuread:userEmployeeId"))
                    SetOutputValue(AzureADOutput.EmployeeId, properties["azuread:userEmployeeId"], context);
                if (properties.ContainsKey("azuread:samAccountName"))
                    SetOutputValue(AzureADOutput.SamAccountName, properties["azuread:samAccountName"], context);
                if (properties.ContainsKey("azuread:managerName"))
                    SetOutputValue(AzureADOutput.Manager, properties["azuread:managerName"], context);
                if (properties.ContainsKey("azuread:managerEmail"))
                    SetOutputValue(AzureADOutput.ManagerEmail, properties["azuread:managerEmail"], context);
            }
            else
                Log.Error("Properties on user is null.");
                
            return Task.CompletedTask;
        }
        /// <summary>
        /// Replaces any existing bag with a new dictionary, so values from an earlier call are
        /// dropped. The method then blocks on two Graph calls.
        /// </summary>
        public static void AddAzureADInfoToApiUser(JObject json, ApiUser apiUser)
        {
            apiUser.PropertyBag = new Dictionary<string, string>();
            // The JSON must carry accessToken; when it is missing, the indexer yields null and
            // ToString throws.
            var accessToken = json["accessToken"].ToString();

            apiUser.PropertyBag["azuread:displayName"] = apiUser.DisplayName;
            // The e-mail serves as the Graph user key for both lookups below.
            var username = apiUser.EMail;
            apiUser.PropertyBag["azuread:email"] = username;

            // Every Graph request sends the token as a Bearer header, and the token is not
            // refreshed here.
            var graphServiceClient = new GraphServiceClient(new DelegateAuthenticationProvider(
                async requestMessage => { requestMessage.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken); }));

            // Result blocks until Graph answers. A failure here escapes as an AggregateException,
            // because only the manager lookup is guarded. Select limits the reply to the fields
            // copied below.
            var msUser = Task.Run(async () => await graphServiceClient
                .Users[username].Request()
                .Select("department,employeeId,jobTitle,companyName,mobilePhone,givenName,surName,onPremisesSamAccountName").GetAsync()).Result;

            // Fields the directory leaves empty are stored as null, so their keys still exist.
            apiUser.PropertyBag["azuread:userDepartment"] = msUser.Department;
            apiUser.PropertyBag["azuread:userEmployeeId"] = msUser.EmployeeId;
            apiUser.PropertyBag["azuread:userJobTitle"] = msUser.JobTitle;
            apiUser.PropertyBag["azuread:userCompanyName"] = msUser.CompanyName;
            apiUser.PropertyBag["azuread:userMobilePhone"] = msUser.MobilePhone;
            apiUser.PropertyBag["azuread:givenName"] = msUser.GivenName;
            apiUser.PropertyBag["azuread:surName"] = msUser.Surname;
            apiUser.PropertyBag["azuread:samAccountName"] = msUser.OnPremisesSamAccountName;

            //Hent ut leder
            try
            {
                // Kept in its own try so that a missing manager or a failed call still leaves the
                // fields above in place. The manager keys are then absent, and Trigger skips them.
                var managerObject = Task.Run(async () => await
                                           graphServiceClient
                                               .Users[username]
                                               .Manager
                                               .Request()
                                               .GetAsync()).Result;

                // The manager comes back as a directory object. A cast to User throws if it is
                // another kind, and the catch below handles that too.
                apiUser.PropertyBag["azuread:managerName"] = ((User)managerObject).DisplayName;
                apiUser.PropertyBag["azuread:managerEmail"] = ((User)managerObject).Mail;

            }
            catch (Exception e)
            {
                Log.ErrorFormat("Får ikke hentet ut leder: {0} - {1}",e.Message,e.InnerException);
            }
           
            
        }
    }
}
