/*
 * Puts only a caption in the property grid for a section container. The constructor casts the
 * container to IeDocumentCoreObject and Caption casts it to ICaptionable, so the object passed in
 * must implement both interfaces or the cast throws InvalidCastException.
 */
using eDocument.Controls;
using System.ComponentModel;
using eDocument.Designer.Common;
using eDocument.Designer.Views;
using eDocument.DOM;
using eDocument.Designer.Controls;
using eDocument.Designer.Model;
using System.Windows.Forms.Design;
using eDocument.Designer.Views.Editors;
using System.Drawing.Design;
using eDocument.Core;

namespace eDocument.Designer.PropertyGridObjects {
    public class PathPropertyObject : PropertyGridObject {
        [Category("Sti")]
        public string Caption
        {
            get { return ((ICaptionable)this.CoreObject).Caption; }
            set { ((ICaptionable)this.CoreObject).Caption = value; }
        }

        public PathPropertyObject(ISectionContainer coreObject, IDesignerObject designerObject) : base((IeDocumentCoreObject)coreObject, designerObject){ }
    }
}
