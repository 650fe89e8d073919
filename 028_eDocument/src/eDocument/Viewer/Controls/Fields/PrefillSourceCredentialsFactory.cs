/*
 * Keeps credential objects per consumer and per runtime type, and hands them out for a prefill
 * integration type. The mapping turns the integration type's full name into a credential type
 * name, which Type.GetType resolves. Registering stores an object under its consumer and its exact
 * runtime type, and Get returns the object for the mapped type. ConsumerContextRemoved has the
 * signature of a cache removal callback and drops a consumer's objects when its ConsumerContext
 * leaves the cache. Every access to _sources takes a lock on it.
 */
namespace eDocument.Viewer.Controls.Fields
{
    using eDocument.Controls;
    using eDocument.Viewer.Controls;
    using eDocument.Viewer.Model.Integration;
    using eDocument.Viewer.Services;
    using System;
    using System.Collections.Generic;
    using System.Web.Caching;
    using global::Common.Logging;

    public sealed class PrefillSourceCredentialsFactory : IPrefillSourceCredentialsFactory
    {
        private static ILog log = LogManager.GetLogger(typeof(PrefillSourceCredentialsFactory));
        /// <summary>
        /// Maps an integration type's full name to a credential type name resolvable by
        /// Type.GetType.
        /// </summary>
        private readonly Dictionary<string, string> _mapping;
        /// <summary>
        /// Maps a consumer ID to that consumer's credential objects, keyed by their exact runtime
        /// type.
        /// </summary>
        private readonly Dictionary<Guid, Dictionary<Type, IPrefillSourceCredentials>> _sources;

        public PrefillSourceCredentialsFactory(Dictionary<string, string> mapping)
        {
            _mapping = mapping;
            _sources = new Dictionary<Guid, Dictionary<Type, IPrefillSourceCredentials>>();
            log.Debug("PrefillSourceCredentialsFactory initialized");
        }

        /// <summary>
        /// Returns null when no mapping exists, when the consumer has nothing registered, or when
        /// no object of the mapped type is registered. A registered subclass of the mapped type
        /// does not match, because the lookup uses the exact type.
        /// </summary>
        public IPrefillSourceCredentials Get(Type prefillIntegrationType, Guid consumerID)
        {
            log.Debug("Get() start");

            if (prefillIntegrationType == null)
            {
                throw new ArgumentNullException("prefillIntegrationType");
            }

            IPrefillSourceCredentials result = null;

            if (_mapping.ContainsKey(prefillIntegrationType.FullName))
            {
                // The lock covers both the consumer lookup and the type lookup.
                lock (_sources)
                if (_sources.ContainsKey(consumerID))
                {
                    Dictionary<Type, IPrefillSourceCredentials> dic = _sources[consumerID];
                    Type credentialType = Type.GetType(_mapping[prefillIntegrationType.FullName]);
                    if (dic.ContainsKey(credentialType))
                    {
                        result = dic[credentialType];
                        log.Debug(String.Format("Found credentials object of type '{0}' registered for prefillIntegrationType '{1}', ConsumerID {2}.", result.GetType().FullName, prefillIntegrationType.FullName, consumerID));
                    }
                    else
                    {
                        log.Warn(String.Format("No credentials object of type '{0}' registered for prefillIntegrationType '{1}', ConsumerID {2}", credentialType, prefillIntegrationType.FullName, consumerID));
                    }
                }
                else
                {
                    log.Debug(String.Format("No objects registered for consumer '{0}'", consumerID));
                }
            }
            else
            {
                log.Debug(String.Format("No mapping found for prefillIntegrationType '{0}'", prefillIntegrationType.FullName));
            }

            log.Debug("Get() end");
            
            return result;
        }

        public void RegisterPrefillSourceCredentials(IPrefillSourceCredentials source, Guid consumerID)
        {
            log.Debug("RegisterPrefillSourceCredentials() start");

            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            // Guid.Empty is rejected, so Get with an empty consumer ID finds nothing.
            if (consumerID == Guid.Empty)
            {
                throw new ArgumentException("consumerID cannot be Guid.Empty", "consumerID");
            }

            lock (_sources)
            {
                if (!_sources.ContainsKey(consumerID))
                {
                    _sources[consumerID] = new Dictionary<Type, IPrefillSourceCredentials>();
                }

                // A second object of the same runtime type for a consumer replaces the first.
                _sources[consumerID][source.GetType()] = source;
            }
            log.Debug(String.Format("Registered credentials object for type '{0}', ConsumerID = {1}.", source.GetType().FullName, consumerID));

            log.Debug("RegisterPrefillSourceCredentials() end");
        }

        public void ConsumerContextRemoved(string key, object val, CacheItemRemovedReason reason)
        {
            log.Debug("ConsumerContextRemoved() start");
            // Values that are not a ConsumerContext are ignored, and a consumer with nothing
            // registered is left as it is.
            ConsumerContext cc = val as ConsumerContext;
            if (cc != null)
            {
                lock (_sources)
                if (_sources.ContainsKey(cc.Consumer.ConsumerID))
                {
                    _sources.Remove(cc.Consumer.ConsumerID);
                    log.Debug(String.Format("Removed source for ConsumerID = {0} beacause it was removed from cache: {1}", cc.Consumer.ConsumerID, reason));
                }
            }
            log.Debug("ConsumerContextRemoved() end");
        }
    }
}
