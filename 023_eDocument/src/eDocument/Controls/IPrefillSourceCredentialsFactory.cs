/*
 * Registers credentials per consumer ID, and looks them up by integration type and consumer ID.
 */
using System;

namespace eDocument.Controls
{
        public interface IPrefillSourceCredentialsFactory
        {
            IPrefillSourceCredentials Get(Type prefillIntegrationType, Guid consumerID);
            void RegisterPrefillSourceCredentials(IPrefillSourceCredentials source, Guid consumerID);
        }
}
