/*
 * Two button styles, Button and LinkButton; a field of this type left unset holds Button, value
 * zero.
 */
using System.Drawing.Design;
using System.Xml.Serialization;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using eDocument.Controls.Calculation;

namespace eDocument.Controls
{
        public enum ButtonTypes
        {
            Button, LinkButton
        }
}
