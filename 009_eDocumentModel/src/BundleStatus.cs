/*
 * Defines the four bundle status values as string constants that code can store and compare.
 */
namespace eDocument.Model
{
    public static class BundleStatus
    {
        public const string PendingFetch = "pendingFetch";

        public const string PendingConfirm = "pendingConfirm";

        public const string Confirmed = "confirmed";

        public const string Rejected = "rejected";
    }
}
