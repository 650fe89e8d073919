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
		FinishWithErrors = 16,
		// The names the server's callers give the same three runs. A first run:
		Normal = New,
		Run = New,
		Async = New,
		Execute = New,
		EmbeddedApi = New,
		SaveCoreFromTemplate = New,
		// A resumed run: the actions the aborted run finished are skipped (unless they run for Resume).
		RunFailed = Resume,
		ManualResumed = Resume,
		WithoutUserInput = Resume,
		// A run from the start again: a new delivery.
		Redeliver = Restart,
		Transform = Restart,
		ManualRestarted = Restart,
		WithUserInput = Restart
	}
}
