/*
 * Property-grid adapter for the core XmlDropDownList. It hides the inherited Options property and
 * instead exposes bind time, the caption and name paths, and the source, each forwarded unchanged
 * to the core field held in CoreField.
 */
using System.ComponentModel;
using System.Web.UI;
using eDocument.Controls;
using eDocument.Designer.Controls;
using eDocument.Designer.Views.Editors;

namespace eDocument.Designer.PropertyGridObjects
{
    public class XMLDropDownListPropertyObject : DropDownListPropertyObject
    {
        /// <summary>
        /// This override only hides the option list from the grid; its accessors still read and
        /// write through base.
        /// </summary>
        [Browsable(false)]
        public override FieldOptionCollection Options
        {
            get { return base.Options; }
            set { base.Options = value; }
        }

        [Category("XML nedtrekksliste")]
        public BindTime BindTime
        {
            get { return CoreXMLDropDownList.BindTime; }
            set { CoreXMLDropDownList.BindTime = value;}
        }


        [Category("XML nedtrekksliste")]
        public string CaptionPath
        {
            // The paths and the source are stored as plain strings, with no validation in this
            // class.
            get { return CoreXMLDropDownList.CaptionPath; }
            set { CoreXMLDropDownList.CaptionPath = value;}
        }


        [Category("XML nedtrekksliste")]
        public string NamePath
        {
            get { return CoreXMLDropDownList.NamePath; }
            set { CoreXMLDropDownList.NamePath = value; }
        }

        [Category("XML nedtrekksliste")]
        public string Source
        {
            get { return CoreXMLDropDownList.Source; }
            set { CoreXMLDropDownList.Source = value; }
        }

        #region Core access

        private XmlDropDownList CoreXMLDropDownList
        {
            // Throws InvalidCastException if CoreField is not an XmlDropDownList; the setter
            // replaces CoreField itself.
            get { return (XmlDropDownList) CoreField; }
            set { CoreField = value; }
        }
        #endregion

        /// <summary>
        /// All state comes through the base constructor.
        /// </summary>
        public XMLDropDownListPropertyObject(Field coreField, eDocument.Designer.Controls.Control designerControl) : base(coreField, designerControl)
        {
        }
    }
}
