/*
 * Keeps autosave sessions in memory, in one static dictionary shared by every instance of this
 * service, under two kinds of keys. A "userId_autosaveId" key maps to an AutosaveInfo, and a
 * "connectionId_connectionId" key maps to the autosave key string of that session. Initialize must
 * run before a session can be found by Get, and AssociateWithConnectionId must run before the
 * connection lookups and removals find it. Every read and write of the dictionary takes a lock on
 * it. In debug mode each model is also mirrored to a text file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using eDocument.Api.Common;
using eDocument.Core.Model;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eDocument.Api.Core.Handlers.Instance
{
    public class AutosaveInfo
    {
        public JObject Model { get; set; }
        public string Username { get; set; }
        public string CustomerUsername { get; set; }
        public bool IsDirty { get; set; }
        public bool IsNew { get; set; }
    }

    /// <summary>
    /// Both kinds of entry share one dictionary, so a connection key must never equal an autosave
    /// key. The "_connectionId" suffix keeps them apart unless an autosave key happens to end in
    /// that suffix.
    /// </summary>
    public class AutosaveStorage : IApiService
    {
        private readonly bool _isDebug;

        private static readonly Dictionary<string, object> Cache = new Dictionary<string, object>();
        private IDbFactory _dbFactory;

        public AutosaveStorage(IConfigurationSettings configurationSettings, IDbFactory dbFactory)
        {
            _dbFactory = dbFactory;
            _isDebug = configurationSettings.IsDebug;
        }

        /// <summary>
        /// Example: userId "u1" and a Guid g give "u1_" plus g in its default hyphenated form.
        /// </summary>
        public static string GetAutosaveKey(string userId, Guid autosaveId)
        {
            return userId + "_" + autosaveId.ToString();
        }

        /// <summary>
        /// Assigning through the indexer replaces any session already stored under the same user
        /// and autosave id. IsDirty starts false.
        /// </summary>
        public void Initialize(string customerUsername, string userId, Guid autosaveId, JObject model, bool isNew)
        {
            string key = GetAutosaveKey(userId, autosaveId);
            var info = new AutosaveInfo()
            {
                CustomerUsername = customerUsername,
                Username = userId,
                Model = model,
                IsNew = isNew
            };

            lock (Cache) { Cache[key] = info; }

            // The debug file is written only when a model is given, so a session created with a
            // null model has no file until Update runs.
            if (_isDebug)
            {
                if (model != null)
                {
                    using (StreamWriter w = File.CreateText(GetPath(key)))
                    {
                        w.Write(model.ToString(Formatting.Indented));
                        w.Flush();
                    }
                }
            }
        }

        /// <summary>
        /// Returns null both when the key is absent and, through "as", when the entry under that
        /// key is not an AutosaveInfo.
        /// </summary>
        public static AutosaveInfo Get(string userId, Guid autosaveId)
        {
            var key = GetAutosaveKey(userId, autosaveId);
            lock (Cache)
            {
                if (!Cache.ContainsKey(key))
                    return null;

                return Cache[key] as AutosaveInfo;
            }
        }


        /// <summary>
        /// Points the connection at the autosave key. A later call for the same connection moves it
        /// to the new session, and several connections may point at one session.
        /// </summary>
        public void AssociateWithConnectionId(string userId, Guid autosaveId, string connectionId)
        {
            var connectionKey = GetConnectionKey(connectionId);
            string autosaveKey = GetAutosaveKey(userId, autosaveId);
            lock (Cache) { Cache[connectionKey] = autosaveKey; }
        }

        private static string GetConnectionKey(string connectionId)
        {
            return connectionId + "_connectionId";
        }

        /// <summary>
        /// Resolves in two steps under one lock: connection key to autosave key, then autosave key
        /// to session. Null comes back if either step misses, for example after RemoveByAutosaveId
        /// dropped the session but left the connection entry.
        /// </summary>
        public static AutosaveInfo GetByConnectionId(string connectionId)
        {
            var connectionKey = GetConnectionKey(connectionId);
            lock (Cache)
            {
                if (!Cache.ContainsKey(connectionKey))
                    return null;

                var key = (string)Cache[connectionKey];
                if (key == null)
                    return null;

                if (!Cache.ContainsKey(key))
                    return null;

                return Cache[key] as AutosaveInfo;
            }
        }

        /// <summary>
        /// Leaves the cached AutosaveInfo untouched. Outside debug mode the call does nothing.
        /// </summary>
        public void Update(string username, Guid autosaveId, JObject model)
        {
            if (_isDebug)
            {
                string key = GetAutosaveKey(username, autosaveId);
                using (StreamWriter w = File.CreateText(GetPath(key)))
                {
                    w.Write(model.ToString(Formatting.Indented));
                    w.Flush();
                }
            }
        }

        /// <summary>
        /// Drops the connection entry first and then the session it points to. Other connections
        /// still pointing at that session then resolve to null. The file is deleted outside the
        /// lock.
        /// </summary>
        public void RemoveByConnectionId(string connectionId)
        {
            var connectionKey = GetConnectionKey(connectionId);
            string key;
            lock (Cache)
            {
                if (!Cache.ContainsKey(connectionKey))
                    return;

                key = (string)Cache[connectionKey];
                Cache.Remove(connectionKey);
                if (key == null)
                    return;

                Cache.Remove(key);
            }
            if (_isDebug)
            {
                File.Delete(GetPath(key));
            }
        }

        private static string GetPath(string autosaveKey)
        {
            return @"c:\temp\" + GetPathSafeKey(autosaveKey) + ".txt";
        }

        private static string GetPathSafeKey(string autosaveKey)
        {
            // Joins both invalid-character sets, so characters found in both are simply replaced
            // twice with no further effect.
            var invalid = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());

            foreach (char c in invalid)
            {
                autosaveKey = autosaveKey.Replace(c.ToString(), "_");
            }

            return autosaveKey;
        }

        /// <summary>
        /// Removes only the session entry, not connection entries that name it. Errors deleting the
        /// debug file are swallowed, so removal still completes.
        /// </summary>
        internal void RemoveByAutosaveId(string username, Guid autosaveId)
        {
            string key = GetAutosaveKey(username, autosaveId);
            lock (Cache) { Cache.Remove(key); }
            if (_isDebug)
            {
                try
                {
                    File.Delete(GetPath(key));
                }
                catch { }
            }
        }

        /// <summary>
        /// Returns the stored autosave key even when its session has already been removed.
        /// </summary>
        public static string GetAutosaveKeyByConnectionId(string connectionId)
        {
            var connectionKey = GetConnectionKey(connectionId);
            lock (Cache)
            {
                if (!Cache.ContainsKey(connectionKey))
                    return null;

                var key = (string)Cache[connectionKey];
                return key;
            }
        }

        /// <summary>
        /// A blank or whitespace username skips both the database update and the cache removal.
        /// </summary>
        public void RemoveAutosaveModel(CoreModel model, string username)
        {
            if (!string.IsNullOrWhiteSpace(username))
            {
                using (PriroroContext db = _dbFactory.CreateDbContext())
                {
                    // Single throws when no instance, or more than one, has the model's instance
                    // id, and nothing is removed from the cache in that case.
                    eDocument.Model.Instance instance = db.Instances.Single(i => i.Id == model.eDocumentInstanceID);

                    // 'Clean up' the autosaved Instance
                    instance.IsCreatedByAutosave = false;
                    instance.AutosaveId = model.AutosaveId;

                    db.SaveChanges();
                }

                // Runs only after SaveChanges succeeds, so a failed save leaves the session in
                // memory.
                RemoveByAutosaveId(username, model.AutosaveId);
            }
        }
    }
}
