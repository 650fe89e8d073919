using System.Configuration;
using System;
using System.Collections;
using System.Text;
using System.Collections.Specialized;
using System.DirectoryServices;
using Common.Logging;
using System.Runtime.InteropServices;
using System.Web;

namespace eDocument.Server.BLL
{
    /// <summary>
    /// Static helpers over the directory at the configured path, bound with the configured service
    /// account. Several lookups are cached in the ASP.NET cache only while an HttpContext exists.
    /// </summary>
    internal class LDAP
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(LDAP));
        private static readonly string domainUsername = ConfigurationManager.AppSettings["eDocument.Server.LDAP.Username"];
        private static readonly string domainPassword = ConfigurationManager.AppSettings["eDocument.Server.LDAP.Password"];
        private static readonly string ldapPath = ConfigurationManager.AppSettings["eDocument.Server.LDAP.Path"];
        
        /// <summary>
        /// From ldap get email address for the group specified
        /// </summary>
        /// <param name="group"></param>
        /// <returns></returns>
        public static string GetGroupEmailAddress(string group)
        {
            log.Debug(String.Format("Searching in LDAP path '{0}' for group: {1}.", ldapPath, group));


            SearchResult ldapSearchResult;
            DirectoryEntry entry = new DirectoryEntry(ldapPath, domainUsername, domainPassword, AuthenticationTypes.Secure);
            DirectorySearcher search = new DirectorySearcher(entry);

            // The value is escaped so that characters in the group name cannot change the
            // structure of the filter.
            search.Filter = String.Format("(cn={0})", escapeLdapFilterValue(group));
            search.PropertiesToLoad.Add("mail");
            try
            {
                ldapSearchResult = search.FindOne();
            }
            catch (COMException comException)
            {
                throw new Exception(String.Format("COMException in LDAP query. Path:{0}. Username:{1}. Message:{2}",
                                                   entry.Path, group, comException.Message), comException);
            }

            log.Debug(String.Format("SearchResult: {0}. Entry Path: '{1}'. Group: {2}", ldapSearchResult, entry.Path,
                                    group));

            // An empty string, not null, means the group was not found or has no mail value.
            string result = String.Empty;
            if (ldapSearchResult != null)
            {
                result = getFirstOccurenceOfProperty(ldapSearchResult, "mail");
            }

            return result;
        }

        /// <summary>
        /// From ldap get email addresses for all members of the group specified
        /// </summary>
        /// <param name="group"></param>
        /// <returns></returns>
        public static string GetUsersMailAddress(string group)
        {
            log.Debug(String.Format("Searching in LDAP path '{0}' for group: {1}.", ldapPath, group));
            SearchResult ldapSearchResult;
            DirectoryEntry entry = new DirectoryEntry(ldapPath, domainUsername, domainPassword, AuthenticationTypes.Secure);
            DirectorySearcher search = new DirectorySearcher(entry);

            search.Filter = String.Format("(cn={0})", escapeLdapFilterValue(group));
            search.PropertiesToLoad.Add("member");

            try
            {
                ldapSearchResult = search.FindOne();             
            }
            catch (COMException comException)
            {
                throw new Exception(String.Format("COMException in LDAP query. Path:{0}. Username:{1}. Message:{2}",
                                                   entry.Path, group, comException.Message), comException);                
            }

            log.Debug(String.Format("SearchResult: {0}. Entry Path: '{1}'. Username: {2}", ldapSearchResult,
                                    entry.Path, group));

            StringBuilder addresses = new StringBuilder();
            ArrayList users = new ArrayList();
            if (ldapSearchResult != null)
            {

                // Each member DN is looked up in turn, one directory query per member. Only
                // members with a mail value are added. Each address is followed by ';', so the
                // result ends with a trailing ';'.
                for (int i = 0; i < ldapSearchResult.Properties["member"].Count; i++)
                {
                    string user = (string)ldapSearchResult.Properties["member"][i];
                    users.Add(user);
                    search = new DirectorySearcher(entry);

                    // The member's whole DN is used as the filter. For example, "CN=Ann,OU=X"
                    // gives "(distinguishedName=CN=Ann,OU=X)", so escaped commas in an RDN stay intact.
                    search.Filter = String.Format("(distinguishedName={0})", escapeLdapFilterValue(user));
                    search.PropertiesToLoad.Add("mail");

                    try
                    {
                        SearchResult r = search.FindOne();
                        // If FindOne returns null here, the member is skipped.
                        string address = r != null ? getFirstOccurenceOfProperty(r, "mail") : string.Empty;
                        if (address != string.Empty)
                        {
                            addresses.Append(address + ";");
                        }
                    }
                    catch (COMException comException)
                    {
                        throw new Exception(String.Format("COMException in LDAP query. Path:{0}. User:{1}. Message:{2}",
                                                   entry.Path, user, comException.Message), comException);                
                    }

                }
            }
           
            return addresses.ToString();
        }

        /// <summary>
        /// From ldap get email address for the user specified
        /// </summary>
        /// <param name="username">can be both of the format 'domain\username' or 'username' </param>
        /// <returns></returns>
        public static string GetEmail(string username)
        {
            // If the user does not exist, the result is null and an empty string is returned.
            SearchResult result = getSearchResult(username); // takes care of the username being of the format 'domain\username' or 'username' 
            if (result == null) return string.Empty;

            return getFirstOccurenceOfProperty(result, "mail");
        }

        /// <summary>
        /// From ldap get manager for the user specified
        /// Returns username derived from DN and the state of the lastly passed in username (with or without domain)
        /// </summary>
        /// <param name="username">can be both of the format 'domain\username' or 'username' </param>
        /// <returns></returns>
        public static string GetManager(string username)
        {
            SearchResult result = getSearchResult(username); // takes care of the username being of the format 'domain\username' or 'username' 
            if (result == null) return string.Empty;
            string domainPrefix = string.Empty; // include if domain is included
            if (username.Contains("\\"))
            {
                // The domain prefix, including the backslash, is carried over to the returned
                // manager name. A bare username gives a bare manager name.
                domainPrefix = username.Substring(0, username.IndexOf("\\") + 1); // e.g. 'domain\'
            }
            string managerDistinguishedName = getFirstOccurenceOfProperty(result, "manager");

            if (managerDistinguishedName.Length > 0)
            {
                string managerSAMAccountName = getSAMAccountNameByDistinguishedName(managerDistinguishedName, "user");
                return domainPrefix + managerSAMAccountName;
            }
            else return string.Empty;
        }

        /// <summary>
        /// From ldap get information about the user is member of the group specified
        /// </summary>
        /// <param name="username">can be both of the format 'domain\username' or 'username' </param>
        /// <param name="groupname"></param>
        /// <returns></returns>
        public static bool IsMemberOf(string username, string groupname)
        {
            string cachekey = String.Format("InternSkjemaer.LDAP.IsMemberOf({0},{1},{2})", ldapPath, username, groupname);
            if (HttpContext.Current != null && HttpContext.Current.Cache[cachekey] != null)
                return (bool)HttpContext.Current.Cache[cachekey];

            SearchResult result = getSearchResult(username); // takes care of the username being of the format 'domain\username' or 'username' 

            if (result == null) return false;
            ResultPropertyValueCollection propertyValues = result.Properties["memberOf"];

            foreach (string propertyValue in propertyValues)
            {
                // This is a substring match on "CN=name,". A group with the same CN in another OU
                // would also match.
                if (propertyValue.Contains(string.Format("CN={0},", groupname))) // assume the groupname is unambigous
                {
                    if (HttpContext.Current != null)
                        HttpContext.Current.Cache[cachekey] = true;
                    return true;
                }
            }
            if (HttpContext.Current != null)
                HttpContext.Current.Cache[cachekey] = false;
            return false;
        }

        /// <summary>
        /// Get all names of people managed by a spesific person
        /// </summary>
        /// <param name="username">can be both of the format 'domain\username' or 'username' </param>
        /// <returns>StringCollection with the SAMAccount names of all reporting people</returns>
        public static StringCollection GetDirectReports(string username)
        {
            StringCollection reports = new StringCollection();
            string domainPrefix = string.Empty; // include if domain is included
            if (username.Contains("\\"))
            {
                domainPrefix = username.Substring(0, username.IndexOf("\\") + 1); // e.g. 'domain\'
            }
            SearchResult result = getSearchResult(username); // takes care of the username being of the format 'domain\username' or 'username' 

            // A user with no reports gives an empty collection.
            if (result == null) return reports;
            ResultPropertyValueCollection propertyValues = result.Properties["directReports"];
            foreach (string propertyValue in propertyValues)
            {
                string userName = getSAMAccountNameByDistinguishedName(propertyValue, "user");
                // Reports whose DN does not resolve to an account name are skipped.
                if (userName != string.Empty && userName.Trim().Length > 0)
                {
                    reports.Add(domainPrefix + userName);
                    log.Debug(String.Format("DirectReport user: {0}", domainPrefix + userName));
                }
            }
            return reports;

        }

        /// <summary>
        /// Get all groups a spesific user belongs to
        /// </summary>
        /// <param name="username">can be both of the format 'domain\username' or 'username' </param>
        /// <returns>StringCollection with the SAMAccount names of all groups the user belongs to</returns>
        public static StringCollection GetGroups(string username)
        {
            StringCollection groups = new StringCollection();

            SearchResult result = getSearchResult(username); // takes care of the username being of the format 'domain\username' or 'username' 

            if (result == null) return groups;
            ResultPropertyValueCollection propertyValues = result.Properties["memberOf"];
            foreach (string propertyValue in propertyValues)
            {
                // The group's sAMAccountName is returned, not its CN.
                string groupName = getSAMAccountNameByDistinguishedName(propertyValue, "group");
                if (groupName != string.Empty && groupName.Trim().Length > 0)
                {
                    groups.Add(groupName);
                    log.Debug(String.Format("Group: {0}", groupName));
                }
            }
            return groups;

        }

        /// <summary>
        /// Find the SAMAccountName based on the distinguishedName.
        /// </summary>
        /// <param name="distinguishedName">eg. 'CN=Group Name,OU=Domain Groups,DC=example,DC=internal'</param>
        /// <param name="type">eg. 'user', 'computer', or 'group'</param>
        /// <returns>SAMAccountName for the DN, eg. 'group.name'</returns>
        private static string getSAMAccountNameByDistinguishedName(string distinguishedName, string type)
        {
            SearchResult result = null;
            // This binding does not set AuthenticationTypes.Secure, unlike the other lookups.
            DirectoryEntry entry = new DirectoryEntry(ldapPath, domainUsername, domainPassword);
          
            string cachekey = String.Format("InternSkjemaer.LDAP.getSAMAccountNameByDistinguishedName({0})",
                                          distinguishedName);

            if (HttpContext.Current != null)
            {
                // A null result is not cached, so such DNs are queried again each time.
                result = (SearchResult)HttpContext.Current.Cache[cachekey];
                log.Debug(String.Format("Cache for cachekey '{0}': {1}", cachekey, result != null));
            }

            if (result == null)
            {
                DirectorySearcher search = new DirectorySearcher(entry);

                search.PropertiesToLoad.Clear();
                search.PropertiesToLoad.Add("sAMAccountName");

                search.Filter = String.Format("(&(objectCategory=" + type + ")(distinguishedName={0}))", escapeLdapFilterValue(distinguishedName));

                result = search.FindOne();

                if (HttpContext.Current != null && result != null)
                {
                    HttpContext.Current.Cache[cachekey] = result;
                }
            }

            string SAMAccountName = string.Empty;
            if (result != null)
            {
                SAMAccountName = getFirstOccurenceOfProperty(result, "sAMAccountName");
            }
            return SAMAccountName;
        }


        private static SearchResult getSearchResult(string username)
        {
            // Does not work with UPN.
            log.Debug(String.Format("Searching in '{0}' for SAMAccountName:{1}. Using Integrated Security",
                                    ldapPath, username));

            // Only the text after the first backslash is kept, so the cache is keyed by bare
            // account name across domains.
            if (username.Contains("\\")) // Handles the username being of the format 'domain\username'
            {
                string original = username;
                username = username.Substring(username.IndexOf("\\") + 1);
                log.Debug(String.Format("Username '{0}' contains domainname. New parsed username:{1}", original, username));
            }

            string cachekey = String.Format("InternSkjemaer.LDAP.getSearchResult({0})",
                                          username);

            SearchResult result = null;
            if (HttpContext.Current != null)
            {
                // The cache is per application and keyed by account name only. Cached entries can
                // therefore be newer or older than the directory itself.
                result = (SearchResult)HttpContext.Current.Cache[cachekey];
                log.Debug(String.Format("Cache for cachekey '{0}': {1}", cachekey, result != null));
            }

            if (result == null)
            {
                DirectoryEntry entry = new DirectoryEntry(ldapPath, domainUsername, domainPassword);
                entry.AuthenticationType = AuthenticationTypes.Secure;

                result = getSearchResultHelper(entry, username);

                if (HttpContext.Current != null && result != null)
                {
                    HttpContext.Current.Cache[cachekey] = result;
                }
            }


            return result;
        }

        private static SearchResult getSearchResultHelper(DirectoryEntry entry, string username)
        {
            SearchResult result;
            DirectorySearcher search = new DirectorySearcher(entry);
            search.Filter = String.Format("(SAMAccountName={0})", escapeLdapFilterValue(username));

            try
            {
                result = search.FindOne();
            }
            catch (COMException comException)
            {
                throw new Exception(String.Format("COMException in LDAP query. Path:{0}. Username:{1}. Message:{2}",
                                                   entry.Path, username, comException.Message), comException);
            }
            log.Debug(String.Format("SearchResult: {0}. Entry Path: '{1}'. Username: {2}", result, entry.Path, username));

            return result;
        }

        /// <summary>
        /// Returns the string value associated with the first property value from the result
        /// </summary>
        /// <param name="result">LDAP search result</param>
        /// <param name="propertyName">property</param>
        /// <returns></returns>
        private static string getFirstOccurenceOfProperty(SearchResult result, string propertyName)
        {
            ResultPropertyValueCollection rpvc = result.Properties[propertyName];
            string propertyValue = string.Empty;
            if (rpvc.Count > 0)
            {
                log.Debug(String.Format("Property '{0}' contains {1} items. Returning '{2}'", propertyName, rpvc.Count, rpvc[0]));

                propertyValue = (string)rpvc[0];
            }
            else
            {
                log.Debug(String.Format("Property '{0}' contains {1} items. Returning '{2}'", propertyName, rpvc.Count, "empty string"));
            }
            return propertyValue;
        }

        /// <summary>
        /// Escapes the characters that have a special meaning in an LDAP search filter
        /// </summary>
        /// <param name="value">value to put into a filter</param>
        /// <returns></returns>
        private static string escapeLdapFilterValue(string value)
        {
            if (string.IsNullOrEmpty(value)) return value;
            StringBuilder escaped = new StringBuilder();
            foreach (char character in value)
            {
                switch (character)
                {
                    // The backslash must be escaped first, as it is here per character. Otherwise
                    // the escapes added for other characters would themselves be escaped again.
                    case '\\': escaped.Append("\\5c"); break;
                    case '*': escaped.Append("\\2a"); break;
                    case '(': escaped.Append("\\28"); break;
                    case ')': escaped.Append("\\29"); break;
                    case '\0': escaped.Append("\\00"); break;
                    default: escaped.Append(character); break;
                }
            }
            return escaped.ToString();
        }
    }
}
