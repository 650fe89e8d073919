/*
 * Base class for the designer's property-grid objects. It pairs the document-model object being
 * edited with the designer object that shows it. Both references are hidden from the grid and can
 * be replaced through their setters.
 */
using eDocument.Controls;
using eDocument.Core;
using eDocument.Designer.Common;
using eDocument.Designer.Controls;
using eDocument.Designer.Model;
using eDocument.Globalization;
using System.ComponentModel;



namespace eDocument.Designer.PropertyGridObjects {
    public class PropertyGridObject : GlobalizedObject, IPropertyGridObject {
        private IeDocumentCoreObject coreObject;
        private IDesignerObject designerObject;

        #region property getters/setters
        [Browsable(false)]
        public IeDocumentCoreObject CoreObject
        {
            get { return this.coreObject; }
            set { this.coreObject = value; }
        }

        [Browsable(false)]
        public IDesignerObject DesignerObject {
            get { return this.designerObject; }
            set { this.designerObject = value; }
        }
        #endregion
        /// <summary>
        /// Stores both references without checks. A null is accepted here and fails only later,
        /// when a subclass dereferences it.
        /// </summary>
        public PropertyGridObject(IeDocumentCoreObject coreObject, IDesignerObject designerObject){
            this.coreObject = coreObject;
            this.designerObject = designerObject;
        }
    }
}
