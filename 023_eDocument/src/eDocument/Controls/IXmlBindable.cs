using eDocument.Core.Model;
using System.Windows.Forms;

namespace eDocument.Controls
{
    /// <summary>
    /// Enums which controls execution
    /// </summary>
    public enum ExecutionMode
    {
        /// <summary>
        /// ValueChange is a user edit; the others are model load, resume, new repeater row or
        /// group.
        /// </summary>
        ValueChange,
        NewModel,
        ResumeModel,
        NewRow,
        NewGroup,
        Unknown,
        /// <summary>
        /// Validate and ValidateAndClose check a filled-in document; PreFillSetup is the first run of
        /// a form's prefills.
        /// </summary>
        Validate,
        ValidateAndClose,
        PreFillSetup,
        // The names the API's callers give the same runs: a new or resumed model, one field's
        // change, a new row.
        New = NewModel,
        Resume = ResumeModel,
        Single = ValueChange,
        RunAll = NewRow
    }

    /// <summary>
    /// A bindable fed from an XML source, with name and caption taken through the given paths.
    /// </summary>
    public interface IXMLBindable
    {
        string NamePath { get; set; }
        string CaptionPath { get; set; }
        string Source { get; set; }

        /// <summary>
        /// Kun brukt der remotexmldatabox ikke stottes
        /// NB  Briefcase bruker ikke denne
        /// </summary>
        void BindNow(ICoreModel model);

        /// <summary>
        /// Når bindingen utføres
        /// </summary>
        BindTime BindTime { get; set; }
    }
}
