/*
 * A tree node that carries an IeDocumentCoreObject alongside its display text, so a selected node
 * in the chooser forms can be mapped back to the object behind it.
 */
using eDocument.Core;

namespace eDocument.Integration.Prefill
{
    using Crownwood.DotNetMagic.Controls;

    public class DesignerNode : Node
    {
        private IeDocumentCoreObject coreObject;

        public IeDocumentCoreObject CoreObject
        {
            get { return coreObject; }
        }

        public DesignerNode(IeDocumentCoreObject coreObject, string text)
            : base(text)
        {
            this.coreObject = coreObject;
        }
    }
}
