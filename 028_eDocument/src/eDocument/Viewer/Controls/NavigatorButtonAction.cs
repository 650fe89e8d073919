/*
 * Lists the actions a navigator button can trigger, from moving between pages to signing,
 * submitting, aborting, saving and paying.
 */
using System;

namespace eDocument.Viewer.Controls
{
    /// <summary>
    /// Actions supported by Button under viewer/Controls.
    /// </summary>
    public enum NavigatorButtonAction
    {
        MoveFirst,
        MoveNext,
        MovePrevious,
        /// <summary>
        /// Using Save compiles with a warning that steers to SaveAndExit.
        /// </summary>
        [Obsolete("You should use SaveAndExit instead of Save")]
        Save,
        Sign,
        Submit,
        ShowSummaryPage,
        Abort,
        SaveAndContinue,
        SaveAndExit,
        Pay,
    }
}
