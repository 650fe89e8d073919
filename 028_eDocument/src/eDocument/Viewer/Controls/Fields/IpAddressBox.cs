/*
 * Adds no behaviour to StrictTextBox; it only declares a constructor that passes the viewer model
 * to the base class.
 */
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Brevity;

using eDocument.Controls;
using eDocument.Core.Model;

namespace eDocument.Viewer.Controls.Fields
{
    internal class IpAddressBox : StrictTextBox
    {
        #region Constructors
        public IpAddressBox(eDocument.Viewer.Model.ViewerModel viewerModel)
            : base(viewerModel)
        {
        }
        #endregion Constructors
    }
}
