/*
 * Keeps live autosave sessions in one process-wide dictionary, with every access locked on that
 * dictionary. Initialize stores an AutosaveInfo under the key "user_autosaveId".
 * AssociateWithConnectionId points a connection key at that autosave key, so GetByConnectionId and
 * RemoveByConnectionId can reach the session from a connection id alone. When the debug setting is
 * true, Initialize and Update also write the model as indented JSON to one text file per key, and
 * the removal methods delete that file. GetSingle is separate from the cache: it finds the newest
 * unsubmitted autosave-created instance in the database.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web;
using eDocument.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eDocument.Api
{
    /// <summary>
    /// Cached state of one autosave session, stored by Initialize and read back through Get or
    /// GetByConnectionId.
    /// </summary>
    public class AutosaveInfo
    {
        public JObject Model { get; set; }
        public string Username { get; set; }
        public string CustomerUsername { get; set; }
        public bool IsDirty { get; set; }
        public bool IsNew { get; set; }
    }

    /// <summary>
    /// A draft the autosave kept: the instance's reference number to resume it by, and the model (the new
    /// request's data and query parameters) to resume it with.
    /// </summary>
    public class AutosaveMetaRecord
    {
        public string InstanceId { get; set; }
        public string Model { get; set; }
    }

    public static class AutosaveStorage
    {
        /// <summary>
        /// The signed-in user's latest draft of the form at the customer that the autosave kept (an instance it
        /// made that nobody submitted; the user is named as ModelHub names the autosave's user); null when there
        /// is none or nobody is signed in.
        /// </summary>
        public static AutosaveMetaRecord GetSingle(JObject newData, string customerUsername, string formId, JObject queryParams)
        {
            // Uses the thread principal when it is authenticated and otherwise falls back to the
            // request's user, which is null outside an HTTP request.
            var user = Thread.CurrentPrincipal?.Identity?.IsAuthenticated == true ? Thread.CurrentPrincipal : HttpContext.Current?.User;
            var userId = user?.Identity?.IsAuthenticated == true ? user.Identity.Name : null;
            if (string.IsNullOrWhiteSpace(userId))
                return null;
            using (var db = new PriroroContext())
            {
                // Two joins lead from the instance to its template so the form id can be matched,
                // and a third matches the submitting user. Sorting by CreatedOn descending lets
                // FirstOrDefault pick the newest draft.
                var refId = (from instance in db.Instances
                             join version in db.TemplateVersions on instance.TemplateVersionId equals version.Id
                             join template in db.Templates on version.TemplateId equals template.Id
                             join submitUser in db.SubmitUsers on instance.SubmitUserId equals submitUser.Id
                             where instance.IsCreatedByAutosave && !instance.IsSubmitted && !instance.IsDeleted
                                   && instance.Customer.Username == customerUsername && template.FormId == formId && submitUser.Username == userId
                             orderby instance.CreatedOn descending
                             select instance.RefId).FirstOrDefault();
                if (refId == null)
                    return null;
                // The model carries the caller's new data and query parameters, not the stored
                // instance's data, and is serialized without indentation.
                var model = new JObject { ["_priroro_data"] = newData, ["_priroro_queryParams"] = queryParams };
                return new AutosaveMetaRecord { InstanceId = refId, Model = model.ToString(Formatting.None) };
            }
        }

        /// <summary>
        /// Holds two kinds of value: an AutosaveInfo under each autosave key, and a string autosave
        /// key under each connection key. Every read and write locks on this dictionary.
        /// </summary>
        private static readonly Dictionary<string, object> Cache = new Dictionary<string, object>();

        static AutosaveStorage()
        {
            
            // A missing or unparsable setting means false. The flag is read once, when the type is
            // initialized, so a changed setting takes effect only after a restart.
            if (!Boolean.TryParse(ConfigurationSettings.AppSettings["eDocument.Api.IsAutosaveDebug"], out var debugging)) debugging = false;
            _isDebug = debugging;
        }

        public static string GetAutosaveKey(string userId, Guid autosaveId)
        {
            // For example, user "u1" and a Guid give "u1_" followed by the Guid in its default
            // hyphenated form. Keys never end in "_connectionId", so they cannot clash with
            // connection keys.
            return userId + "_" + autosaveId;
        }
        internal static void Initialize(string customerUsername, string userId, Guid autosaveId, JObject model, bool isNew)
        {
            var key = GetAutosaveKey(userId, autosaveId);

            var info = new AutosaveInfo
            {
                CustomerUsername = customerUsername,
                Username = userId,
                Model = model,
                IsNew = isNew
            };

            // The indexer replaces any session already stored under the same key.
            lock (Cache) Cache[key] = info;

            if (_isDebug)
            {
                // The debug file is written only when a model is given.
                if (model != null)
                {
                    using (var tw = File.CreateText(GetPath(key)))
                    {
                        tw.Write(model.ToString(Formatting.Indented));
                        tw.Flush();
                    }
                }
            }
        }


        public static AutosaveInfo Get(string userId, Guid autosaveId)
        {
            var key = GetAutosaveKey(userId, autosaveId);

            lock (Cache)
            {
                // The `as` cast yields null if the key holds something other than an AutosaveInfo.
                if (!Cache.ContainsKey(key))
                    return null;
                return Cache[key] as AutosaveInfo;
            }
        }

        public static void AssociateWithConnectionId(string userId, Guid autosaveId, string connectionId)
        {
            var connectionIdKey = GetConnectionKey(connectionId);
            var autoSaveKey = GetAutosaveKey(userId, autosaveId);

            // Each connection maps to one autosave key, and associating it again overwrites the
            // mapping. Several connections may point at the same session.
            lock (Cache) Cache[connectionIdKey] = autoSaveKey;
        }

        private static string GetConnectionKey(string connectionId)
        {
            return connectionId + "_connectionId";
        }

        public static AutosaveInfo GetByConnectionId(string connectionId)
        {
            var connectionIdKey = GetConnectionKey(connectionId);

            lock (Cache)
            {
                if (!Cache.ContainsKey(connectionIdKey))
                    return null;

                // The lookup takes two steps, and it returns null when the mapping survives but
                // the session itself was removed, for example by RemoveByAutosaveId.
                var autosaveKey = (string)Cache[connectionIdKey];
                if (autosaveKey == null)
                    return null;

                if (!Cache.ContainsKey(autosaveKey))
                    return null;

                return Cache[autosaveKey] as AutosaveInfo;
            }
        }

        public static void Update(string username, Guid autosaveId, JObject model)
        {
            // Only the debug file changes here. The cached AutosaveInfo is not touched.
            if (_isDebug)
            {
                var autosaveKey = GetAutosaveKey(username, autosaveId);
                using (var tw = File.CreateText(GetPath(autosaveKey)))
                {
                    tw.Write(model.ToString(Formatting.Indented));
                    tw.Flush();
                }
            }
        }

        public static void RemoveByConnectionId(string connectionId)
        {
            var connectionIdKey = GetConnectionKey(connectionId);
            lock (Cache)
            {
                if (!Cache.ContainsKey(connectionIdKey))
                    return;

                var autosaveKey = (string)Cache[connectionIdKey];

                // The mapping goes first, then the session. Other connections that pointed at the
                // same session keep their mappings, but lookups through them now return null.
                Cache.Remove(connectionIdKey);

                if (autosaveKey == null)
                    return;

                Cache.Remove(autosaveKey);

                if (_isDebug)
                {
                    File.Delete(GetPath(autosaveKey));
                }
            }
        }

        private static string GetPath(string autosaveKey)
        {
            // Debug files go to a fixed folder, with one file per sanitized key.
            return @"c:\temp\" + GetPathSafeKey(autosaveKey) +".txt";
        }

        private static string GetPathSafeKey(string autosaveKey)
        {
            string invalidChars = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());

            foreach (char c in invalidChars)
            {
                autosaveKey = autosaveKey.Replace(c.ToString(), "_");
            }

            return autosaveKey;
        }

        internal static void RemoveByAutosaveId(string username, Guid autosaveId)
        {
            var autosaveKey = GetAutosaveKey(username, autosaveId);

            // Only the session is removed. Connection mappings that point at it stay in the cache.
            lock (Cache) Cache.Remove(autosaveKey);

            if (_isDebug)
            {
                // Errors while deleting the debug file are swallowed so that removal from the
                // cache still counts as done.
                try
                {
                    File.Delete(GetPath(autosaveKey));
                }
                catch (Exception)
                {
                }
            }
        }

        public static string GetAutosaveKeyByConnectionId(string connectionId)
        {
            var connectionIdKey = GetConnectionKey(connectionId);

            lock (Cache)
            {
                if (!Cache.ContainsKey(connectionIdKey))
                    return null;

                // Returns the mapped key without checking that the session still exists.
                var autosaveKey = (string)Cache[connectionIdKey];
                return autosaveKey;
            }
        }

        /// <summary>
        /// Assigned once, in the static constructor.
        /// </summary>
        private static readonly bool _isDebug;
    }
}
