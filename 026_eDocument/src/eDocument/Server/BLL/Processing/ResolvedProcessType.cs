/*
 * Classifies a resolved process as standalone, base or sub.
 */
namespace eDocument.Server.BLL.Processing
{
    public enum ResolvedProcessType
    {
        Standalone,
        Base,
        Sub
    }
}
