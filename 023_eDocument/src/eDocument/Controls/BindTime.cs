/*
 * Serializable choice of binding time, Now or Dynamic; Now, the first member, is the zero default.
 */
using eDocument.Controls.Calculation.ExpressionEvaluation;
using System;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;

namespace eDocument.Controls
{
        [Serializable]
        public enum BindTime
        {
            Now, Dynamic
        }
}
