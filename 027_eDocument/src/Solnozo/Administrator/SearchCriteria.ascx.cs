using System;
using System.Globalization;
using System.Web.UI.WebControls;
using eDocument.Server.Administrator.eDocument.Server.Services;

namespace Solnozo.Administrator
{
    /// <summary>
    /// The statistics search's criteria: a submission period, which instances (processed, failed
    /// or all) and a reference number. Search raises Updated when the criteria are valid.
    /// </summary>
    public class SearchCriteria : System.Web.UI.UserControl
    {
        protected TextBox txtStartDate;
        protected TextBox txtEndDate;
        protected DropDownList ddlStatus;
        protected TextBox txtReferenceNumber;
        protected Label lblMessage;

        public event EventHandler Updated;

        /// <summary>Starts the period one month back and ends it today.</summary>
        public void InitDates()
        {
            txtStartDate.Text = DateTime.Today.AddMonths(-1).ToShortDateString();
            txtEndDate.Text = DateTime.Today.ToShortDateString();
        }

        /// <summary>
        /// True when both dates are dates and the period does not end before it starts; otherwise
        /// the reason is shown.
        /// </summary>
        public bool Validate()
        {
            lblMessage.Text = string.Empty;
            DateTime start, end;
            if (!DateTime.TryParse(txtStartDate.Text, CultureInfo.CurrentCulture, DateTimeStyles.None, out start))
            {
                lblMessage.Text = "Ugyldig fra-dato.";
                return false;
            }
            if (!DateTime.TryParse(txtEndDate.Text, CultureInfo.CurrentCulture, DateTimeStyles.None, out end))
            {
                lblMessage.Text = "Ugyldig til-dato.";
                return false;
            }
            if (end < start)
            {
                lblMessage.Text = "Til-dato er før fra-dato.";
                return false;
            }
            return true;
        }

        /// <summary>
        /// The criteria as the statistics service takes them. The period ends at the end of its last
        /// day; an empty reference number is no criterion.
        /// </summary>
        public FilterCriteria GetFilterCriteria()
        {
            var criteria = new FilterCriteria
            {
                StartDate = DateTime.Parse(txtStartDate.Text, CultureInfo.CurrentCulture).Date,
                EndDate = DateTime.Parse(txtEndDate.Text, CultureInfo.CurrentCulture).Date.AddDays(1).AddTicks(-1),
                InstanceProcessStatus = InstanceProcessStatus.All
            };
            if (ddlStatus != null && !string.IsNullOrEmpty(ddlStatus.SelectedValue))
                criteria.InstanceProcessStatus = (InstanceProcessStatus)Enum.Parse(typeof(InstanceProcessStatus), ddlStatus.SelectedValue);
            if (!string.IsNullOrWhiteSpace(txtReferenceNumber?.Text))
                criteria.ReferenceNumber = txtReferenceNumber.Text.Trim();
            return criteria;
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            if (Validate())
                Updated?.Invoke(this, EventArgs.Empty);
        }
    }
}
