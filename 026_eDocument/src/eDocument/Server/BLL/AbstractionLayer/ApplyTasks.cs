/*
 * Chooses which tasks to apply: none, all, or committed ones.
 */
namespace eDocument.Server.BLL.AbstractionLayer
{
    public enum ApplyTasks : int { None = 0, All = 1, CommittedOnly = 2 }
}
