using System.Web.UI.WebControls;

namespace eDocument.Server.Administrator.VapourClients
{
	public partial class Edit
	{
		protected TextBox txtName;
		protected Button btnUpdate;
		protected Label lblMessage;
	}
}
