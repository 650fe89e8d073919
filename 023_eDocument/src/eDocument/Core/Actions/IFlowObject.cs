/*
 * Flow object exposing only the settable username of the current user.
 */
namespace eDocument.Core.Actions
{
	public interface IFlowObject
	{
		string CurrentUsername { get; set; }
	}
}
