/*
 * Lets a viewer field expose the core conditionable object behind it.
 */
using System.Xml.Serialization;

namespace eDocument.Viewer.Controls.Fields
{
    internal interface IConditionable
    {
        eDocument.Core.IConditionable CoreConditionable { get; }
    }
}
