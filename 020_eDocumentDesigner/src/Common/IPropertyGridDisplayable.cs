/*
 * Contract for objects that expose a settable property grid object.
 */
using eDocument.Controls;

namespace eDocument.Designer.Common
{
    public interface IPropertyGridDisplayable
    {
        IPropertyGridObject PropertyGridObject { get; set; }
    }
}
