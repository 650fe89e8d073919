/*
 * Designer control for an XML drop-down list. Layout, drawing and default core field creation come
 * from DropDownList, since the EnsureCoreField and UpdateControl overrides only call the base.
 * What changes is the property grid object, built from CoreField cast to the core XmlDropDownList.
 */
using System.Windows.Forms;

using eDocument.Controls;using eDocument.DOM;
using eDocument.Designer.Dialogs;
using eDocument.Designer.PropertyGridObjects;
using eDocument.Core;

namespace eDocument.Designer.Controls {
    /// <summary>
    /// Summary description for XMLDropDownList.
    /// </summary>
    public class XMLDropDownList : DropDownList
    {
        #region Properties
        public eDocument.Controls.XmlDropDownList CoreXMLDropDownList
        {
            // The cast throws InvalidCastException when CoreField holds another type, so
            // setPropertyGridObject needs an XmlDropDownList core field.
            get { return (eDocument.Controls.XmlDropDownList)CoreField; }
            set { CoreField = value; }
        }
        #endregion

        #region Constructors
        public XMLDropDownList() : base()
        {

        }

        public XMLDropDownList(eDocument.Controls.Field coreField)
            : base(coreField)
        {

        }

        #endregion

        #region Methods
        protected override void EnsureCoreField()
        {
            base.EnsureCoreField();
        }
        #endregion

        #region Overridden methods
        protected override void setPropertyGridObject()
        {
            PropertyGridObject = new XMLDropDownListPropertyObject(this.CoreXMLDropDownList, this);
        }

        public override void UpdateControl()
        {
            base.UpdateControl();
        }
        #endregion
    }
}
