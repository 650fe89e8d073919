using System;

namespace eDocument.DOM
{
	/// <summary>
	/// Inherited from to create a defined type of location.
	/// </summary>
	[Serializable]
	public abstract class eDocumentLocation { }
}
