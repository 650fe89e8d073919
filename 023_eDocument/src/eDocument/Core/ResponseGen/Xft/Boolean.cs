/*
 * Internal three-state value; within this namespace Boolean names it, not System.Boolean.
 */
namespace eDocument.Core.ResponseGen.Xft
{
	internal enum Boolean
	{
		Undefined,
		Yes,
		No
	}
}
