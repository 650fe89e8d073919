/*
 * Three visibility outcomes, the last for when only JavaScript can decide.
 */
namespace eDocument.Core.Util
{
	public enum Visibility
	{
		Visibible,
		Hidden,
		NeedJavaScriptToDetermine
	}
}
