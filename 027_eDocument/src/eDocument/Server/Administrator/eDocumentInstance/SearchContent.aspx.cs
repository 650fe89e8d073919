/*
 * Searches the content of eDocument instances using up to four value boxes, each with an optional
 * key box, and shows the service's results in a grid. The click handler builds one SearchWord per
 * filled value box, in box order. It then sends them all in a single SearchInstanceContent call.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace eDocument.Server.Administrator.eDocumentInstance
{
	using Services = global::eDocument.Server.Administrator.eDocument.Server.Services;
	public class SearchContent : System.Web.UI.Page
	{


		protected System.Web.UI.HtmlControls.HtmlForm form1;
		protected System.Web.UI.WebControls.TextBox txt1;
		protected System.Web.UI.WebControls.TextBox txtKey1;
		protected System.Web.UI.WebControls.TextBox txt2;
		protected System.Web.UI.WebControls.TextBox txtKey2;
		protected System.Web.UI.WebControls.TextBox txt3;
		protected System.Web.UI.WebControls.TextBox txtKey3;
		protected System.Web.UI.WebControls.TextBox txt4;
		protected System.Web.UI.WebControls.TextBox txtKey4;
		protected System.Web.UI.WebControls.Button btnSearch;
		protected System.Web.UI.WebControls.DataGrid dgInstances;


		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!SessionData.IsAdministratorLoggedIn ) 
			{
				Response.Redirect("~/Forbidden.aspx");
			}
		
		}

		public void btnSearch_Click(object sender, System.EventArgs e)
		{
			
			var words = new List<Services.SearchWord>();
			// An empty value box adds nothing and its key box is ignored; a key is attached only
			// to a word that has a value. With txt1 'x', txtKey1 empty, and txt2 empty but txtKey2
			// 'k', one word is sent with Value 'x' and no Key.
			if (!string.IsNullOrEmpty(this.txt1.Text))
			{
			    // The word is added before its key is set. Since the list holds a reference to it,
			    // a key set afterwards is still sent.
			    var word = new Services.SearchWord {Value = this.txt1.Text};
				 words.Add(word);
				if (!string.IsNullOrEmpty(this.txtKey1.Text))
				{
					word.Key = this.txtKey1.Text;
				}
			}
			if (!string.IsNullOrEmpty(this.txt2.Text))
			{
			    var word = new Services.SearchWord {Value = this.txt2.Text};
				 words.Add(word);
				if (!string.IsNullOrEmpty(this.txtKey2.Text))
				{
					word.Key = this.txtKey2.Text;
				}
			}
			if (!string.IsNullOrEmpty(this.txt3.Text))
			{
			    var word = new Services.SearchWord {Value = this.txt3.Text};
				 words.Add(word);
				if (!string.IsNullOrEmpty(this.txtKey3.Text))
				{
					word.Key = this.txtKey3.Text;
				}
			}
			if (!string.IsNullOrEmpty(this.txt4.Text))
			{
			    var word = new Services.SearchWord {Value = this.txt4.Text};
				 words.Add(word);
				if (!string.IsNullOrEmpty(this.txtKey4.Text))
				{
					word.Key = this.txtKey4.Text;
				}
			}
			// When every value box is empty, an empty array is still sent and the grid is bound to
			// whatever comes back.
			Services.AdministratorService service = ServiceLocator.GetService();
			Services.SearchResult[] results = service.SearchInstanceContent(words.ToArray());
			dgInstances.DataSource = results;
			dgInstances.DataBind();

		}
	}
}
