/*
 * Marked obsolete as an error, so any use fails to compile; positive integer levels replace it.
 */
using System;

namespace eDocument.DOM
{
	[Obsolete("Positive integer value is used instead because these definitions keep changing.", true)]
	public enum SecurityLevel
	{
		None = 0, 
		UsernamePassword = 100,
		PersonStandard = 200,
		PersonHigh = 300
	}
}
