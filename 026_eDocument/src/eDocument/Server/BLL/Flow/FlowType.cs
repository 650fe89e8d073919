/*
 * Kinds of flow. Undefined is 0, so an unset value reads as Undefined.
 */
namespace eDocument.Server.BLL.Flow
{
	public enum FlowType
	{
		Undefined = 0,
		Save = 1,
		Submit = 2,
		Resume= 3,
		Timeout = 4,
		Custom = 5
	}
}
