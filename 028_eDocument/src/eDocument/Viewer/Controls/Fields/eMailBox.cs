/*
 * Adds no behaviour to StrictTextBox; it only declares a constructor that passes the viewer model
 * on.
 */
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Brevity;

using eDocument.Controls;
using eDocument.Core.Model;

namespace eDocument.Viewer.Controls.Fields
{
    internal class eMailBox : StrictTextBox
    {
        #region Constructors
        public eMailBox(eDocument.Viewer.Model.ViewerModel viewerModel)
            : base(viewerModel)
        {
        }
        #endregion Constructors
    }
}
