using eDocument.Core;
using eDocument.Core.Model.Context;
using eDocument.Core.Resources;
using eDocument.Preview.ObjectsRegister;
using eDocument.Preview.Util;

namespace eDocument.Controls
{
        public interface IPropertyGridObject
        {
            /// <summary>
            /// The core object that a property grid shows and edits.
            /// </summary>
            IeDocumentCoreObject CoreObject { get; set; }
        }
}
