/*
 * Named reference dates: today, the first day of the current week, month or year, or CustomDate
 * and NoDate.
 */
using eDocument.Controls.Calculation;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eDocument.Controls
{
        public enum Dates
        {
            Today, FirstDayOfCurrentWeek, FirstDayOfCurrentMonth, FirstDayOfCurrentYear, CustomDate, NoDate
        }
}
