using System;

namespace eDocument.Core.Actions
{
	/// <summary>
	/// Flag values combine: All is 7 (1|2|4) and NewAndRestart is 5 (1|4).
	/// </summary>
	[Flags]
	public enum ProcessModes
	{
		New = 1,
		Resume = 2,
		Restart = 4,
		All = 7,
		NewAndRestart = 5,
		// Modes an action may name for sending an event and for finishing a process that had errors.
		SendEvent = 8,
		FinishWithErrors = 16
	}
}
