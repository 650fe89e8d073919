/*
 * Lets an authorized user browse templates that other customers share and copy one into their own
 * account as a new private, unpublished template. Page_Load fills the grid and the category list
 * on the first request only. A row's copy button runs btnCreateCopy_OnClick, which prefills the
 * form and stores the source version id in a hidden field. btnCreate_OnClick reads that id on a
 * later postback, validates, builds a PublishTemplateRequest and shows either an error or a
 * confirmation panel. A copy must therefore be chosen before create can work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;
using eDocument.Server.Administrator.eDocument.Server.Services;

namespace eDocument.Server.Administrator.eDocumentTemplate;
using eDocumentTemplateCategory = global::eDocument.Server.Administrator.eDocument.Server.Services.eDocumentTemplateCategory;

public partial class Shared : Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Response.Redirect(string) ends the response, so nothing below runs for an unauthorized
        // user.
        if (!Authorizor.IsAuthorized(false, false)) Response.Redirect("~/Forbidden.aspx");

        // Cleared on every request, postbacks included, so a message never carries over to the
        // next request.
        lblCreateMessage.Text = string.Empty;

        // On postbacks the grid and drop-down lists keep their contents from view state.
        if (IsPostBack) return;

        ddlTemplateCategory.SelectedIndex = 0;
        ddlSecurityLevel.SelectedIndex = 0;
        pnlCopy.Visible = false;
        pnlConfirm.Visible = false;
        LoadGrid();
        UpdateTemplateCategoryDropDownList();
    }



    /// <summary>
    /// The templates other customers share (visibility other than private, from customers with the
    /// "templatesShare|" module), most recently published first, each with its current version,
    /// from which a copy is made.
    /// </summary>
    private void LoadGrid()
    {
        using var context = new PriroroContext();
        var customerId = SessionData.ConsumerID;
        // The joins keep only templates that have a current version and a customer row. Private,
        // deleted, deleted-customer and the user's own templates are excluded in SQL. The module
        // check runs in memory after the first ToList and is a substring match on
        // AdditionalModules. For example "x|templatesShare|" is kept, while null is treated as
        // empty and dropped.
        var sharedTemplates = (from template in context.Templates.AsNoTracking()
                               join customer in context.Customers.AsNoTracking() on template.CustomerId equals customer.Id
                               join version in context.TemplateVersions.AsNoTracking() on template.CurrentVersionId equals version.Id
                               where template.Visibility != eDocumentTemplateVisibility.Private && !template.IsDeleted
                                     && !customer.IsDeleted && template.CustomerId != customerId
                               select new SharedTemplate
                               {
                                   FormId = template.FormId,
                                   Name = template.Name,
                                   UpdatedOn = version.CreatedOn,
                                   CustomerName = customer.Name,
                                   TemplateId = template.Id,
                                   CustomerUsername = customer.Username,
                                   TemplateVersionId = version.Id,
                                   CustomerModules = customer.AdditionalModules
                               })
            .ToList()
            .Where(t => (t.CustomerModules ?? string.Empty).Contains("templatesShare|"))
            .OrderByDescending(t => t.UpdatedOn)
            .ToList();
        // gvSharedTemplates_OnRowDataBound casts each DataItem back to SharedTemplate, so the
        // source must hold that type.
        gvSharedTemplates.DataSource = sharedTemplates;
        gvSharedTemplates.DataBind();
    }

    private void UpdateTemplateCategoryDropDownList()
    {
        var codes = Edit.GetCategories();
        ddlTemplateCategory.DataSource = codes;
        ddlTemplateCategory.DataBind();
        // The placeholder is inserted after DataBind so binding does not remove it. It always sits
        // at index 0.
        ddlTemplateCategory.Items.Insert(0, new ListItem("---", "---"));
    }

    protected void gvSharedTemplates_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType != DataControlRowType.DataRow) return;

        var templateItem = (SharedTemplate)e.Row.DataItem;
        var lnkPreview = (HyperLink)e.Row.FindControl("lnkPreview");

        // Example: viewer base + "userA" + "/" + "F1" gives the row's preview address.
        lnkPreview.Attributes["Href"] = List.GetViewerUrl() + templateItem.CustomerUsername + "/" + templateItem.FormId;
    }

    protected override void OnPreRenderComplete(EventArgs e)
    {
        // HeaderRow is touched only when data rows exist. Setting TableHeader makes the header
        // render in a thead section.
        if (gvSharedTemplates.Rows.Count > 0)
        {
            gvSharedTemplates.HeaderRow.TableSection = TableRowSection.TableHeader;
        }
    }

    protected void btnCreate_OnClick(object sender, EventArgs e)
    {
        var srv = ServiceLocator.GetService();

        var selectedCategory = ddlTemplateCategory.SelectedValue;

        // Requires the hidden field to hold a GUID, which btnCreateCopy_OnClick sets. The category
        // comes from the drop-down only when no name is typed; otherwise it stays null until it is
        // replaced below.
        var model = new PublishTemplateRequest
        {
            TemplateId = Guid.NewGuid(),
            FormID = txtFormID.Text.Trim(),
            Name = txtName.Text.Trim(),
            Visibility = eDocumentTemplateVisibility.Private,
            Category = string.IsNullOrEmpty(txtCategoryInput.Text)
                ? new eDocumentTemplateCategory { eDocumentTemplateCategoryID = new Guid(selectedCategory) }
                : null,
                CopyTemplateVersionId = new Guid(hiddenCopyTemplateVersionId.Value),
            IsPublished = false
        };

        using var context = new PriroroContext();
        {
            // FormId must be unique per customer. This lookup has no IsDeleted filter, so deleted
            // templates also block an id.
            var template = context.Templates.FirstOrDefault(x => x.FormId == model.FormID &&
                                                                 x.CustomerId == SessionData.ConsumerID);

            if (template is not null)
            {
                lblCreateTitleDialog.Text = "Feil ved kopiering av skjema";
                lblCreateMessageDialog.Text = "Valgt ID for skjema er allerede i bruk for et annet skjema. Velg en unik ID.";
                pnlError.Visible = true;
                return;
            }

            // valid, continue with submit

            var source = context.TemplateVersions.Single(x => x.Id == model.CopyTemplateVersionId);
            // Follows the source version to its template and owning customer to build the comment,
            // for example "Kopi av Customer A/Order form". Single throws unless exactly one row
            // matches.
            var template2 = context.Templates.Single(x => x.Id == source.TemplateId);
            var customer = context.Customers.Single(x => x.Id == template2.CustomerId);
            model.TemplateComment = "Kopi av " + customer.Name + "/" + template2.Name;

            var box = context.FormBoxes.AsNoTracking()
                .Where(x => x.CustomerId == SessionData.ConsumerID);
            // BoxId is set only when the customer has exactly one form box; with none or several
            // it stays unset.
            if (box.Count() == 1) model.BoxId = box.Single().Id;

            model.Credentials = new Credentials
            {
                Username = SessionData.CurrentConsumer.Username,
                Password = SessionData.CurrentConsumer.Password
            };

            // Index 0 is the placeholder; any other selection is parsed as an integer level.
            if (ddlSecurityLevel.SelectedIndex != 0) model.SecurityLevel = Convert.ToInt32(ddlSecurityLevel.SelectedValue);


            // A typed category name overrides the drop-down. It is rejected when the customer
            // already has a category with that name. Otherwise a new category is sent with a fresh
            // id, and Code and Caption are both set to the trimmed name.
            if (!string.IsNullOrEmpty(txtCategoryInput.Text))
            {
                selectedCategory = txtCategoryInput.Text.Trim();

                var oldCategory = context.Category.AsNoTracking().SingleOrDefault(x => x.Name == selectedCategory && x.CustomerId == SessionData.ConsumerID);

                if (oldCategory is not null)
                {
                    lblCreateTitleDialog.Text = "Feil ved kopiering av skjema";
                    lblCreateMessageDialog.Text = "Kategorien er allerede opprettet.";
                    pnlError.Visible = true;
                    return;
                }

                var newCategoryId = Guid.NewGuid();
                model.Category = new eDocumentTemplateCategory
                { eDocumentTemplateCategoryID = newCategoryId, Code = selectedCategory, Caption = selectedCategory };
            }

            // On success the links use the TemplateId returned by the service, not
            // model.TemplateId.
            var response = srv.PublishTemplate(model);
            if (!response.IsSuccess)
            {
                lblCreateTitleDialog.Text = "Feil";
                lblCreateMessageDialog.Text = response.Message;
                pnlError.Visible = true;
            }
            else
            {
                pnlCopy.Visible = false;
                pnlConfirm.Visible = true;
                lblFormId.Text = model.FormID;
                lblFormName.Text = model.Name;

                lnkFormAdmin.NavigateUrl = $"~/eDocumentTemplate/Edit.aspx?eDocumentTemplateID={response.TemplateId}";
                lnkFormDesigner.NavigateUrl =
                    $"~/priroro-designer/designer.aspx?id={response.TemplateId}&createDraft=true&version=1";

                // The designer note and link are shown only when the source template is maintained
                // in the web designer.
                spanIsDesignerEditable.Visible = divDesignerEditLink.Visible = template2.IsMaintainedInWebDesigner;
            }
        }



    }

    protected void btnCreateCopy_OnClick(object sender, EventArgs e)
    {
        // Shows the copy form and hides the confirmation left from an earlier copy.
        pnlCopy.Visible = true;
        pnlConfirm.Visible = false;

        var lnk = (LinkButton)sender;
        // The clicked button's CommandArgument is parsed as the source template version id.
        var templateVersionId = new Guid(lnk.CommandArgument);

        using var context = new PriroroContext();
        {
            var sourceTemplateVersion = context.TemplateVersions.AsNoTracking()
                .Single(x => x.Id == templateVersionId);

            var sourceTemplate = context.Templates.AsNoTracking()
                .Single(x => x.Id == sourceTemplateVersion.TemplateId);

            // Prefilled values come from another customer's template. Create rejects the id only
            // if the current user already has a template with the same FormId.
            txtFormID.Text = sourceTemplate.FormId;
            txtName.Text = sourceTemplate.Name;
            // Carries the source version id across the postback to btnCreate_OnClick.
            hiddenCopyTemplateVersionId.Value = templateVersionId.ToString();
        }

    }

    protected void btnSearch_OnClick(object sender, EventArgs e)
    {
        // Reruns the same query as the first load; no search input is read.
        LoadGrid();
    }
}

/// <summary>
/// Row model for the shared-templates grid. CustomerModules is used only for the in-memory module
/// filter in LoadGrid.
/// </summary>
internal class SharedTemplate
{
    public string FormId { get; set; }
    public string Name { get; set; }
    public DateTime UpdatedOn { get; set; }
    public string CustomerName { get; set; }

    public Guid TemplateId { get; set; }

    public string CustomerUsername { get; set; }

    public Guid TemplateVersionId { get; set; }

    public string CustomerModules { get; set; }
}
