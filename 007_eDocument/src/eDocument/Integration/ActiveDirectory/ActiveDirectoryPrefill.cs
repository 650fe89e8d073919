/*
 * Runs as a prefill that needs no input field. Trigger reads the Windows identity of the current
 * web request and cuts the account name out of it. It then looks the account up with Find, which
 * builds an escaped LDAP filter through Escape. Set copies single attribute values from the hit
 * into the outputs. All outputs are cleared before anything else, so every early return and every
 * caught failure leaves only what was set up to that point. The work is synchronous, and the
 * returned task is always already complete.
 */
using System;
using System.Configuration;
using System.DirectoryServices;
using System.Threading.Tasks;
using System.Web;
using Common.Logging;
using eDocument.Controls;

namespace eDocument.Integration.ActiveDirectory
{
    /// <summary>
    /// Fills in the signed-in Windows user's directory entry: the user (DOMAIN\name from the
    /// request's identity) is searched by account name in the directory the server's LDAP settings
    /// name (eDocument.Server.LDAP.Path, .Username, .Password; the current domain when the path is
    /// empty). Each output takes the attribute of the same meaning; a missing attribute leaves its
    /// field empty.
    /// </summary>
    [Serializable]
    [CustomField("Active Directory", typeof(AdPropertyGridObject))]
    public sealed class ActiveDirectoryPrefill : NoInputPrefillIntegrationBase<AdOutput>
    {
        /// <summary>
        /// One logger is shared by all instances and named after the class's full name. Warnings
        /// mark lookups that were skipped; errors carry the exception that was caught.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(ActiveDirectoryPrefill).FullName);

        /// <summary>
        /// Does all its work on the calling thread and returns Task.CompletedTask on every path, so
        /// an awaiting caller never yields here. Directory and enum-parsing failures never leave
        /// this method; they are logged instead.
        /// </summary>
        public override Task Trigger(PrefillIntegrationContext context)
        {
            // Runs before the identity check and before the try block. A missing user, an unknown
            // account or a thrown exception therefore all start from ClearOutputValues, not from
            // values left by an earlier trigger.
            ClearOutputValues(context);
            // Every step is null-conditional. A call outside a request (no HttpContext), a request
            // with no user, or a user with no identity all give null here instead of throwing.
            string identityName = HttpContext.Current?.User?.Identity?.Name;
            // Null and the empty string both count as nobody signed in. No search runs and no
            // output is set.
            if (string.IsNullOrEmpty(identityName))
            {
                Log.Warn("Prefill not performed. No signed-in user.");
                return Task.CompletedTask;
            }
            // DOMAIN\name: the account name is the part after the domain.
            string accountName = identityName.Substring(identityName.LastIndexOf('\\') + 1);
            // Everything that contacts the directory or parses enum names sits inside this block.
            // An exception stops the remaining Set calls, but outputs set before it keep their
            // values.
            try
            {
                SearchResult user = Find(accountName);
                // FindOne gives null when no account matches. That case is logged as a warning
                // with the full DOMAIN\name, and the outputs stay cleared.
                if (user == null)
                {
                    Log.Warn("Prefill not performed. No directory entry for " + identityName);
                    return Task.CompletedTask;
                }
                // The two identity outputs are set only once the directory has the account, so an
                // unknown user never gets them. One holds the request's name exactly as it came;
                // the other holds the part after the last backslash.
                SetOutputValue(AdOutput.IdentityNameWithDomainName, identityName, context);
                SetOutputValue(AdOutput.IdentityName, accountName, context);
                // Each Set copies the first value of one attribute. It does nothing when the entry
                // lacks that attribute, so the output stays cleared.
                Set(AdOutput.EmailAddress, user, "mail", context);
                // Both telephone outputs are fed from the same telephoneNumber attribute, so they
                // always end up equal.
                Set(AdOutput.VoiceTelephoneNumber, user, "telephoneNumber", context);
                Set(AdOutput.Telephonenumber, user, "telephoneNumber", context);
                Set(AdOutput.EmployeeId, user, "employeeID", context);
                Set(AdOutput.GivenName, user, "givenName", context);
                Set(AdOutput.MiddleName, user, "middleName", context);
                Set(AdOutput.Surname, user, "sn", context);
                Set(AdOutput.DisplayName, user, "displayName", context);
                Set(AdOutput.DistinguishedName, user, "distinguishedName", context);
                Set(AdOutput.UserPrincipalName, user, "userPrincipalName", context);
                // The attribute strings here must be the directory's schema names; they do not
                // follow the output names, as physicalDeliveryOfficeName for Office shows.
                Set(AdOutput.Office, user, "physicalDeliveryOfficeName", context);
                Set(AdOutput.Department, user, "department", context);
                Set(AdOutput.Title, user, "title", context);
                Set(AdOutput.Mobile, user, "mobile", context);
                // The enum member name and the attribute name are built from the same counter: for
                // i = 3 this sets AdOutput.Extensionattribute3 from extensionAttribute3.
                // Enum.Parse is case-sensitive in this overload, so all eleven members must exist
                // with exactly this spelling. A missing one throws ArgumentException, which the
                // catch below logs, and the higher numbers are then skipped.
                for (int i = 1; i <= 11; i++)
                    Set((AdOutput)Enum.Parse(typeof(AdOutput), "Extensionattribute" + i), user, "extensionAttribute" + i, context);
            }
            catch (Exception ex)
            {
                // Logs the whole exception and swallows it, so the caller sees a completed task
                // either way.
                Log.Error(ex);
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// Reads the three LDAP settings on every call, so a changed configuration takes effect on
        /// the next trigger. Returns the first user object whose sAMAccountName equals the account
        /// name, or null.
        /// </summary>
        private static SearchResult Find(string accountName)
        {
            string path = ConfigurationManager.AppSettings["eDocument.Server.LDAP.Path"];
            string username = ConfigurationManager.AppSettings["eDocument.Server.LDAP.Username"];
            string password = ConfigurationManager.AppSettings["eDocument.Server.LDAP.Password"];
            // With no path, the parameterless DirectoryEntry is used and the username and password
            // settings are ignored. With a path, all three are passed on, and a setting that is
            // absent goes in as null. The entry and the searcher are both disposed once FindOne
            // returns.
            using (DirectoryEntry root = string.IsNullOrEmpty(path) ? new DirectoryEntry() : new DirectoryEntry(path, username, password))
            using (var search = new DirectorySearcher(root))
            {
                // The account name is escaped before it goes into the filter, so characters such
                // as * or ) match literally instead of widening the search or closing the clause;
                // user(1 becomes user\281. The objectClass=user clause keeps other object kinds
                // with the same account name out of the result.
                search.Filter = "(&(objectClass=user)(sAMAccountName=" + Escape(accountName) + "))";
                // FindOne returns the first match or null, so any further matches are never seen.
                return search.FindOne();
            }
        }

        // RFC 4515: the characters that end or change a filter value are written as \hh.
        private static string Escape(string value)
        {
            // Walks the value one char at a time. Only the five listed characters change;
            // everything else, including non-ASCII letters, is copied as is. An empty value gives
            // an empty string.
            var escaped = new System.Text.StringBuilder();
            foreach (char c in value)
            {
                // Each hit becomes a backslash followed by two lowercase hex digits of its code: *
                // gives \2a, ( gives \28, ) gives \29, a backslash gives \5c and NUL gives \00.
                // The backslash is itself in the set, so a backslash already in the input cannot
                // combine with the following characters into a different escape.
                if (c == '\\' || c == '*' || c == '(' || c == ')' || c == '\0')
                    escaped.Append('\\').Append(((int)c).ToString("x2"));
                else
                    escaped.Append(c);
            }
            return escaped.ToString();
        }

        /// <summary>
        /// Copies only the first value of a possibly multi-valued attribute, converted to text with
        /// Convert.ToString. The null check and the count check together cover an attribute absent
        /// from the search result. In that case the output is not touched and keeps the empty state
        /// Trigger cleared it to.
        /// </summary>
        private void Set(AdOutput output, SearchResult user, string attribute, PrefillIntegrationContext context)
        {
            ResultPropertyValueCollection values = user.Properties[attribute];
            if (values != null && values.Count > 0)
                SetOutputValue(output, Convert.ToString(values[0]), context);
        }
    }
}
