/*
 * Creates a template category for the session's customer, together with a localisation entry for
 * it. btnCreate_Click adds three rows to one context: the Category, a ResourceKey whose Key is the
 * category Code and whose Description is its Name, and a base ResourceValue in the "nb" culture
 * that holds the Caption. A single SaveChanges writes all three. Afterwards it redirects to the
 * category list, and Page_Load only clears the message label and checks authorization.
 */
#region Using
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.Entity;
using eDocument.Model;
#endregion

namespace eDocument.Server.Administrator.eDocumentTemplateCategory
{
    public class Create : System.Web.UI.Page
    {
		protected Label Label1;
		protected TextBox txtName;
		protected HyperLink HyperLink7;
		protected RequiredFieldValidator RequiredFieldValidator1;
		protected Label Label2;
		protected TextBox txtCode;
		protected HyperLink Hyperlink1;
		protected RequiredFieldValidator Requiredfieldvalidator2;
		protected Label Label4;
		protected TextBox txtCaption;
		protected HyperLink Hyperlink2;
		protected RequiredFieldValidator Requiredfieldvalidator3;
		protected Label Label5;
		protected TextBox txtImageUrl;
		protected HyperLink Hyperlink3;
		protected Label Label3;
		protected TextBox txtDescription;
		protected Button btnCreate;
		protected Label lblMessage;

        #region Override methods
        protected void Page_Load(object sender, EventArgs e)
		{
			lblMessage.Text = "";

			#region Auth
			if(!Authorizor.IsAuthorized())
			{
				Response.Redirect("~/Forbidden.aspx");
			}
			#endregion
		}

		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		
		private void InitializeComponent()
		{

		}
		#endregion

		#region Event methods
		protected void btnCreate_Click(object sender, System.EventArgs e)
        { 
			// Authorization is checked again on the click, not only in Page_Load.
			if(!Authorizor.IsAuthorized())
			{
				Response.Redirect("~/Forbidden.aspx");
			}
			using(var ctx = new PriroroContext())
			{
				// Text fields are trimmed before storage, except ImageUrl, which is stored exactly
				// as typed.
				var newCategory = new Category
				{
					Id = Guid.NewGuid(),
					Name = txtName.Text.Trim(),
					Code = txtCode.Text.Trim(),
					Description = txtDescription.Text.Trim(),
					CustomerId = SessionData.ConsumerID,
					CreatedOn = DateTime.Now,
					Caption  = txtCaption.Text.Trim(),
					ImageUrl = txtImageUrl.Text
				};
				
				ctx.Category.Add(newCategory);

				// The resource key reuses the category's customer and uses its Code as the lookup
				// key, so a category's caption can be found by its code.
				var newResourceKey = new ResourceKey
				{
					CustomerId = newCategory.CustomerId,
					Description = newCategory.Name.Trim(),
					Id = Guid.NewGuid(),
					Key = newCategory.Code.Trim(),
					ResourceCategoryId = ResourceCategory.CategoryId
				};
				ctx.ResourceKey.Add(newResourceKey);

				// Single throws unless exactly one culture has the value "nb", and then nothing is
				// saved.
				var culture = ctx.ResourceCulture.Single(c => c.Value == "nb");

				// IsBaseValue marks this "nb" caption as the base text for the new key.
				var newResourceValue = new ResourceValue
				{
					CustomerId = newCategory.CustomerId,
					Id = Guid.NewGuid(),
					IsBaseValue = true,
					ResourceCultureId = culture.Id,
					ResourceKeyId = newResourceKey.Id,
					Value = newCategory.Caption.Trim()
				};


				ctx.ResourceValue.Add(newResourceValue);
				// Nothing is written before this call, so a failure anywhere above leaves no
				// partial category or resource rows.
				ctx.SaveChanges();
			}
			
			
			Response.Redirect("~/eDocumentTemplateCategory/List.aspx");
		}
		#endregion
	}
}
