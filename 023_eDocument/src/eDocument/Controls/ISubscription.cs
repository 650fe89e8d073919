/*
 * Exposes a read-only Values property for the subscription.
 */
namespace eDocument.Controls
{
        public interface ISubscription
        {
            Values Values { get; }
        }
}
