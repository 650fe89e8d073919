using eDocument.Controls;using eDocument.DOM;

namespace eDocument.Designer.Controls
{
    /// <summary>
    /// Represents a control that can be displayed in designer
    /// </summary>
    public interface IDesignerControl : eDocument.Designer.Common.IPropertyGridDisplayable, eDocument.Designer.Common.IDesignerObject
    {
        /// <summary>
        /// Display controls cast this value to their own core type, so setting it to another type
        /// fails on the next access.
        /// </summary>
        eDocument.Controls.Field CoreField { get; set; }
        void Construct();
        void UpdateControl();
    }
}
