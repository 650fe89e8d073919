/*
 * Lets an object write itself to a Common.Logging log.
 */
namespace eDocument.Core.Model.Common
{
    public interface ILoggable
    {
        void Log(global::Common.Logging.ILog log);
    }
}
