using System.Xml.Serialization;

namespace belbeVex.Viewer.Controls.Fields
{
    internal interface IConditionable
    {
        /// <summary>
        /// Exposes the core-model counterpart behind a viewer-side interface of the same name.
        /// </summary>
        belbeVex.Core.IConditionable CoreConditionable { get; }
    }
}
