/*
 * An action that offers an asynchronous Rollback with no result value.
 */
using System.Threading.Tasks;

namespace eDocument.Core.Actions
{
	public interface IRollbackAction
	{
		Task Rollback();
	}
}
