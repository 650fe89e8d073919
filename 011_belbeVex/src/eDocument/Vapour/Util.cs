/*
 * Helpers that turn a non-success HTTP status into a ResponseException and temporarily clear the
 * thread's SynchronizationContext.
 */
using System;
using System.Net.Http;
using System.Threading;

namespace eDocument.Vapour
{
    static class Util
    {
        public static void VerifyResponseOk(HttpResponseMessage response)
        {
            if (!response.IsSuccessStatusCode)
                throw new ResponseException(response);
        }

        /// <summary>
        /// Clears the current SynchronizationContext until the returned object is disposed, which
        /// restores the previous one. Use it in a using block and dispose it on the same thread.
        /// </summary>
        public static IDisposable CreateSynchronizationContext()
        {
            return new SyncContext();
        }

        private class SyncContext : IDisposable
        {
            private readonly SynchronizationContext _currentSyncContext;

            public SyncContext()
            {
                _currentSyncContext = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(null);
            }

            public void Dispose()
            {
                SynchronizationContext.SetSynchronizationContext(_currentSyncContext);
            }
        }
    }
}
