/*
 * Type of IPrefillIntegration's LockMode: NoLock, LockPrefilled or Lock; NoLock is zero.
 */
namespace eDocument.Controls
{
        public enum PrefillIntegrationLockMode
        {
            NoLock,
            LockPrefilled,
            Lock
        }
}
