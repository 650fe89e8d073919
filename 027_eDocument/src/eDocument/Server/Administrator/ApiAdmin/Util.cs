/*
 * Provides helpers for the admin site's calls to the API service. Each call builds an
 * HttpRequestMessage with a relative path resolved by Global.ApiClient, and most attach a JWT as a
 * Cookie header. The JWT is minted for the AdminUser whose username matches the current request's
 * identity. Calls block on .Result and throw on a non-success status. GetApiToken is the single
 * place tokens are made: the Set*Token methods and SetApiCookie all go through it, differing only
 * in the cookie name and in whether the token rides on an outgoing request or goes to the browser.
 * UpdateBaseResources instead pulls four base resource lists from a fixed external host and
 * upserts them into the local database by Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Web;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.Administrator.Common;
using eDocument.Server.Administrator.eDocument.Server.Services;
using Microsoft.Owin.Security;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace eDocument.Server.Administrator.ApiAdmin
{
    public static class Util
    {
        public static void SetToken(HttpContent content)
        {
            string token = GetToken();
            content.Headers.Add("Cookie", ConfigurationSettings.Instance.JwtCookieName + "=" + token);
        }

        /// <summary>
        /// Uses JwtCookieName, whereas SetAdminToken sends the same token under JwtAdminCookieName.
        /// </summary>
        public static void SetToken(HttpRequestMessage message)
        {
            string token = GetToken();
            message.Headers.Add("Cookie", ConfigurationSettings.Instance.JwtCookieName + "=" + token);
        }

        public static void SetAdminToken(HttpRequestMessage message)
        {
            string token = GetToken();
            message.Headers.Add("Cookie", ConfigurationSettings.Instance.JwtAdminCookieName + "=" + token);
        }

        /// <summary>
        /// Single throws if no AdminUser, or more than one, has the current identity's name; the
        /// expiry returned by GetApiToken is discarded.
        /// </summary>
        private static string GetToken()
        {
            using (PriroroContext ctx = new PriroroContext())
            {
                string username = HttpContext.Current.User.Identity.Name;
                AdminUser setAdminUser = ctx.AdminUsers.Single(x => x.Username == username);

                string jwtToken;
                GetApiToken(setAdminUser, out jwtToken);
                return jwtToken;
            }
        }

        public static void DeleteInstance(string customerUsername, Guid instanceId)
        {
            // For user "u1" this gives "u1/admin/instance/delete/<instanceId>", sent as a GET.
            string path = string.Format("{0}/admin/instance/delete/{1}", customerUsername, instanceId);

            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, path);
            SetAdminToken(request);

            // .Result blocks the calling thread, so transport failures surface wrapped in
            // AggregateException, while EnsureSuccessStatusCode throws HttpRequestException on a
            // non-2xx status.
            HttpResponseMessage response = Global.ApiClient.SendAsync(request).Result;
            response.EnsureSuccessStatusCode();
        }

        public static JObject ConvertTemplateVersion(Guid templateId)
        {
            // The first path segment is the username of the consumer held in the current session.
            var path = $"{SessionData.CurrentConsumer.Username}/designer/convertBinaryToJson?templateId={templateId}";

            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, path);
            SetAdminToken(request);

            HttpResponseMessage response = Global.ApiClient.SendAsync(request).Result;
            response.EnsureSuccessStatusCode();

            string json = response.Content.ReadAsStringAsync().Result;

            // An empty body yields null instead of a parse error, so callers must handle null.
            if (string.IsNullOrWhiteSpace(json))
                return null;

            JObject obj = JObject.Parse(json);
            return obj;
        }

        public static void DisconnectVapourClient(Guid clientId)
        {
            // This call sends the token under JwtCookieName through SetToken, unlike the
            // admin-cookie calls around it.
            var path = SessionData.CurrentConsumer.Username + "/vapour/client/disconnect?clientId=" + clientId;
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, path);
            SetToken(request);
            var response = Global.ApiClient.SendAsync(request).Result;
            response.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Sends the admin JWT to the browser as a cookie on the current response.
        /// </summary>
        public static void SetApiCookie(AdminUser adminUser)
        {
            HttpCookie cookie = CreateApiCookie(adminUser);

            HttpContext.Current.Response.AppendCookie(cookie);
        }

        /// <summary>
        /// Only the name, value, domain, path, Secure and HttpOnly are copied into the new cookie;
        /// other settings on the created cookie are not carried over.
        /// </summary>
        private static HttpCookie CreateApiCookie(AdminUser adminUser)
        {
            string jwtToken;
            GetApiToken(adminUser, out jwtToken);

            HttpCookie cookieToClone = JwtCookie.Create(jwtToken, ConfigurationSettings.Instance.JwtAdminCookieName, ConfigurationSettings.Instance.JwtCookieDomain, Global.IsApiHttps);

            HttpCookie cookie = new HttpCookie(cookieToClone.Name, cookieToClone.Value)
            {
                Domain = cookieToClone.Domain,
                Path = cookieToClone.Path,
                Secure = cookieToClone.Secure,
                HttpOnly = cookieToClone.HttpOnly
            };

            return cookie;
        }

        /// <summary>
        /// Signs an ApiUser built from the admin user with JwtTokenKey and returns the expiry. For
        /// example, a lifetime of 60 at 10:00 local time gives 11:00. The email is lowercased, so a
        /// null Email throws.
        /// </summary>
        public static DateTime GetApiToken(AdminUser adminUser, out string newToken)
        {
            ApiUser user = new ApiUser(adminUser.Id.ToString())
            {
                Id = adminUser.Id.ToString(),
                EMail = adminUser.Email.ToLower(),
                SecurityLevel = 1,
                IdleTimeoutMinutes = ConfigurationSettings.Instance.JwtTokenLifetimeMinutes,
                DisplayName = adminUser.DisplayName,
                AdminUserId = adminUser.Id.ToString()
            };

            // The same setting serves as the user's idle timeout above and as the token's absolute
            // lifetime here.
            int tokenLifetimeMinutes = ConfigurationSettings.Instance.JwtTokenLifetimeMinutes;
            DateTime newCookieExpires = DateTime.Now.AddMinutes(tokenLifetimeMinutes);
            newToken = user.ToToken(newCookieExpires, ConfigurationSettings.Instance.JwtTokenKey);
            return newCookieExpires;
        }

        public static void DeleteInstances(Guid customerId, string customerUsername)
        {
            string path = "customers/deleteInstances";

            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, path);
            // The body wraps the fields in "c", for example
            // {"c":{"CustomerId":"<guid>","CustomerUsername":"u1"}}, and the path carries no
            // username prefix.
            request.Content = new StringContent(JsonConvert.SerializeObject(new { c = new { CustomerId = customerId, CustomerUsername = customerUsername } }), Encoding.UTF8, "application/json");

            HttpResponseMessage response = Global.ApiClient.SendAsync(request).Result;
            response.EnsureSuccessStatusCode();
        }

        public static JObject GetFormDataCsv(FilterCriteria criteria, string vaultToken)
        {
            string path = SessionData.CurrentConsumer.Username + "/downloadFormData";

            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, path);
            // Only the first TemplateID is sent, and First throws when criteria lists none.
            request.Content = new StringContent(JsonConvert.SerializeObject(new
            {
                vaultToken = vaultToken,
                templateId = criteria.TemplateID.First(),
                startDate = criteria.StartDate,
                endDate = criteria.EndDate
            }), Encoding.UTF8, "application/json");
            SetAdminToken(request);

            HttpResponseMessage response = Global.ApiClient.SendAsync(request).Result;
            response.EnsureSuccessStatusCode();

            string json = response.Content.ReadAsStringAsync().Result;

            if (string.IsNullOrWhiteSpace(json))
                return null;

            JObject obj = JObject.Parse(json);
            return obj;
        }

        public static void UpdateBaseResources()
        {
            // All four lists are fetched, each with its own request, before any database work, so
            // a failed fetch throws before anything is written.
            var testHost = "https://api.formservice.example/resources/";
            var httpClient = new HttpClient();
            var cultureResult = httpClient.GetAsync(testHost + "baseCultures").Result;
            cultureResult.EnsureSuccessStatusCode();
            var cultures = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ResourceCulture>>(cultureResult.Content.ReadAsStringAsync().Result);
            httpClient = new HttpClient();
            var categoryResult = httpClient.GetAsync(testHost + "baseCategories").Result;
            categoryResult.EnsureSuccessStatusCode();
            var categories = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ResourceCategory>>(categoryResult.Content.ReadAsStringAsync().Result);
            httpClient = new HttpClient();
            var keyResult = httpClient.GetAsync(testHost + "baseKeys").Result;
            keyResult.EnsureSuccessStatusCode();
            var keys = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ResourceKey>>(keyResult.Content.ReadAsStringAsync().Result);
            httpClient = new HttpClient();
            var valueResult = httpClient.GetAsync(testHost + "baseValues").Result;
            valueResult.EnsureSuccessStatusCode();
            var values = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ResourceValue>>(valueResult.Content.ReadAsStringAsync().Result);

            using (var ctx = new PriroroContext())
            {
                #region Resources
                // Upsert by Id: unknown Ids are added and known ones are overwritten, while stored
                // rows missing from the feed are left untouched; a list that deserializes to null
                // is skipped.
                if (cultures != null)
                {
                    foreach (var culture in cultures)
                    {
                        // FirstOrDefault queries the database, not pending adds, so an Id repeated
                        // within one feed would be added twice.
                        var dbCulture = ctx.ResourceCulture.FirstOrDefault(c => c.Id == culture.Id);
                        if (dbCulture == null)
                        {

                            dbCulture = new ResourceCulture()
                            {
                                Id = culture.Id,
                                Value = culture.Value,
                                Caption = culture.Caption,
                            };
                            ctx.ResourceCulture.Add(dbCulture);
                        }
                        else
                        {
                            dbCulture.Value = culture.Value;
                            dbCulture.Caption = culture.Caption;
                        }
                    }
                }
                // Categories follow the same upsert, copying Name and Caption.
                if (categories != null)
                {
                    foreach (var category in categories)
                    {
                        var dbCategory = ctx.ResourceCategory.FirstOrDefault(c => c.Id == category.Id);
                        if (dbCategory == null)
                        {
                            dbCategory = new ResourceCategory()
                            {
                                Id = category.Id,
                                Name = category.Name,
                                Caption = category.Caption,
                            };
                            ctx.ResourceCategory.Add(dbCategory);
                        }
                        else
                        {
                            dbCategory.Name = category.Name;
                            dbCategory.Caption = category.Caption;
                        }
                    }
                }
                if (keys != null)
                {
                    foreach (var key in keys)
                    {
                        // Keys also copy ResourceCategoryId and CustomerId from the feed on both
                        // insert and update.
                        var dbKey = ctx.ResourceKey.FirstOrDefault(k => k.Id == key.Id);
                        if (dbKey == null)
                        {
                            dbKey = new ResourceKey()
                            {
                                Id = key.Id,
                                Key = key.Key,
                                Description = key.Description,
                                ResourceCategoryId = key.ResourceCategoryId,
                                CustomerId = key.CustomerId
                            };
                            ctx.ResourceKey.Add(dbKey);
                        }
                        else
                        {
                            dbKey.Key = key.Key;
                            dbKey.Description = key.Description;
                            dbKey.ResourceCategoryId = key.ResourceCategoryId;
                            dbKey.CustomerId = key.CustomerId;
                        }
                    }
                }
                if (values != null)
                {
                    foreach (var value in values)
                    {
                        // Values carry their key, culture, customer and IsBaseValue flag, and all
                        // of these are overwritten on update.
                        var dbValue = ctx.ResourceValue.FirstOrDefault(v => v.Id == value.Id);
                        if (dbValue == null)
                        {
                            dbValue = new ResourceValue()
                            {
                                Id = value.Id,
                                ResourceKeyId = value.ResourceKeyId,
                                Value = value.Value,
                                CustomerId = value.CustomerId,
                                ResourceCultureId = value.ResourceCultureId,
                                IsBaseValue = value.IsBaseValue
                            };
                            ctx.ResourceValue.Add(dbValue);
                        }
                        else
                        {
                            dbValue.ResourceKeyId = value.ResourceKeyId;
                            dbValue.Value = value.Value;
                            dbValue.CustomerId = value.CustomerId;
                            dbValue.ResourceCultureId = value.ResourceCultureId;
                            dbValue.IsBaseValue = value.IsBaseValue;
                        }
                    }
                }
                #endregion
                // One SaveChanges writes all four tables; Entity Framework runs it in a single
                // transaction, so a failure stores none of the changes.
                ctx.SaveChanges();
            }
        }

    }
}
