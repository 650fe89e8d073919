/*
 * Lets an administrator filter the current consumer's document template list by a text term. Each
 * search click fetches the whole list through the administrator service. It then filters the list
 * in memory with a DataTable expression that matches the term anywhere in Name or ShortName and
 * skips deleted rows. The matching rows are sorted by ShortName, then Name, before they are bound
 * to the grid. The term is escaped first, so typed wildcard and quote characters are matched
 * literally.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Server.Administrator.eDocument.Server.Services;

namespace eDocument.Server.Administrator.eDocumentTemplate
{
    using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
    public class Search : System.Web.UI.Page
    {
        /// <summary>
        /// Both fields are set inside BindGrid on each search and live only for the current
        /// request.
        /// </summary>
        eDocumentDataSet ds = null;
        AdministratorService service = null;

        protected Label Label1;
        protected TextBox txtSearch;
        protected Button btnSearch;
        protected DataGrid dgTemplates;
        protected Label lblMessage;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!Authorizor.IsAuthorized(false, false))
                return;

            this.lblMessage.Text = String.Empty;

        }

        protected void btnSearch_Click(object sender, System.EventArgs e)
        {
            try
            {
                BindGrid();
            }
            catch (Exception ex)
            {
                // Any failure while fetching or filtering is shown to the user as the exception
                // text instead of breaking the page.
                this.lblMessage.Text = ex.Message;
            }
        }

        private void BindGrid()
        {
            string searchTerm = EscapeLikeValue(this.txtSearch.Text.Trim());

            this.service = ServiceLocator.GetService();
            this.ds = this.service.GetEDocumentTemplateListItems(SessionData.ConsumerID, false);

            //search properties:
            //ShortName
            //Name

            string nameSearch = string.Format("Name LIKE '%{0}%'", searchTerm);
            string shortNameSearch = string.Format("ShortName LIKE '%{0}%'", searchTerm);

            DataRow[] filteredRows = this.ds.eDocumentTemplateListItem.Select("IsDeleted = 0 AND (" + nameSearch + " OR " + shortNameSearch + ")", "ShortName, Name");

            this.dgTemplates.DataSource = filteredRows;
            this.dgTemplates.DataBind();
        }

        /// <summary>
        /// Escapes a term for the DataColumn LIKE expression: '[', ']', '%' and '*' are wrapped in
        /// brackets so they match literally, and a single quote is doubled so it stays inside the
        /// quoted literal. For example, 50%'s becomes 50[%]''s.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                switch (c)
                {
                    case '[':
                    case ']':
                    case '%':
                    case '*':
                        sb.Append('[').Append(c).Append(']');
                        break;
                    case '\'':
                        sb.Append("''");
                        break;
                    default:
                        sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }
    }
}
