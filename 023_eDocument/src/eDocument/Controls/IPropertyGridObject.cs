/*
 * Wraps a core object, exposing it through a settable CoreObject property.
 */
using eDocument.Core;
using eDocument.Core.Resources;

namespace eDocument.Controls
{
        public interface IPropertyGridObject
        {
            IeDocumentCoreObject CoreObject { get; set; }
        }
}
