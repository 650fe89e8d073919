/*
 * Adds a Url property to the label wrapper, stored on the LinkLabel core object reached by casting
 * CoreField. Unlike the inherited Caption, Top and Left, changing Url does not refresh the
 * designer object.
 */
using System.ComponentModel;
using eDocument.Controls;

namespace eDocument.Designer.PropertyGridObjects
{
    public class LinkLabelPropertyObject : LabelPropertyObject
    {
        [Category("Utseende")]
        public string Url
        {
            get
            {
                return CoreLinkLabel.Url;
            }
            set
            {
                CoreLinkLabel.Url = value;
            }
        }

        LinkLabel CoreLinkLabel
        {
            get { return (LinkLabel)CoreField; }
            set { CoreField = value; }
        }

        public LinkLabelPropertyObject(Field coreField, Controls.Control designerControl)
            : base(coreField, designerControl)
        { }
    }
}
