using System;

namespace eDocument.DOM
{
    /// <summary>
    /// Represents which level(s) of validation to perform.
    /// </summary>
    [Serializable]
	public enum ValidationMode
	{
		/// <summary>
		/// Undefined is -1 so that Strict is the zero value.
		/// </summary>
		Undefined = -1,
		Strict = 0,
		Elmer = 1,
		None = 2,
		Mandatory = 3
	}
}
