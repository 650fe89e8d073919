/*
 * Process order relative to another. Undefined is -1, so default(ProcessOrder) is InsteadOf.
 */
namespace eDocument.Server.Common
{
    public enum ProcessOrder
    {
        Undefined = -1,
        InsteadOf = 0,
        Before = 1,
        After = 2,
    }
}
