/*
 * Shows per-template instance counts for the current search criteria in a grid with a totals
 * footer, and offers two downloads: a semicolon-separated summary of all rows, and a zip of one
 * template's stored form data as CSV files. Update fetches the counts and binds the grid. Binding
 * fires the row handler, which relies on the vault flag and template list that Update sets just
 * before it binds. Running totals live in instance fields: Page_Load zeroes them, each data row
 * adds to them, and the footer row prints them. The two download handlers write straight to the
 * HTTP response and run independently of the grid.
 */
using eDocument.Model;
using eDocument.Server.Administrator;
using ApiAdmin = eDocument.Server.Administrator.ApiAdmin;
using VaultAdmin = eDocument.Server.Administrator.VaultAdmin;
using eDocument.Server.Administrator.eDocument.Server.Services;
using Brevity;
using Brevity.StringTemplate;
using Ionic.Zip;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace Solnozo.Administrator
{
    public class SearchTemplateResult : System.Web.UI.UserControl
    {
        /// <summary>
        /// One logger per control type; the download handler uses it to log failures.
        /// </summary>
        private global::Common.Logging.ILog log = global::Common.Logging.LogManager.GetLogger(typeof(SearchTemplateResult));

        protected LinkButton lnkTemplatesCsv;
        protected GridView gridCountPerTemplate;
        protected Label lblMessage;
        protected Panel pnlMessage;
        protected Label lblModalMessage;

        private SearchCriteria _searchCriteria = null;
        /// <summary>
        /// Running totals over the bound rows. They are valid only within a single bind, because
        /// Page_Load resets them on every request.
        /// </summary>
        private int _submittedCount = 0;
        private int _executedCount = 0;
        private int _abortedOrMissingCount = 0;
        /// <summary>
        /// Set by Update before binding. The row handler reads this and the list below to decide
        /// whether a row gets the download icon class.
        /// </summary>
        private bool _userHasVaultAccess = false;
        private List<TemplatesWithCoremodel> _templatesWithCoremodel;
        public class TemplatesWithCoremodel
        {
            public string FormId { get; set; }
        }
        public SearchCriteria SearchCriteria
        {
            get
            {
                return _searchCriteria;
            }
            set
            {
                _searchCriteria = value;
            }
        }


        protected void Page_Load(object sender, EventArgs e)
        {
            _submittedCount = 0;
            _executedCount = 0;
            _abortedOrMissingCount = 0;
        }

        /// <summary>
        /// Counts the submitted, processed and failed instances per template for the criteria. A
        /// template's stored form data can be downloaded when the customer has the vault and
        /// instances of it still hold their data.
        /// </summary>
        public void Update()
        {
            AdministratorService srv = ServiceLocator.GetService();
            GetStatInstanceCountRequest request = new GetStatInstanceCountRequest();
            request.Credentials = new Credentials();
            request.Credentials.Username = SessionData.Consumer.Username;
            request.Credentials.Password = SessionData.Consumer.Password;
            request.RequestID = Guid.NewGuid().ToString();
            request.ConsumerID = SessionData.Consumer.Id;
            request.FilterCriteria = this.SearchCriteria.GetFilterCriteria();

            GetStatInstanceCountResponse response = srv.GetStatInstanceCount(request);
            lblMessage.Text = response.IsSuccess ? string.Empty : response.Message;

            // Vault access needs two things: the vault must be configured, and the consumer's
            // module string must contain the given token. A null module string is treated as
            // empty, so it gives false rather than throwing.
            _userHasVaultAccess = VaultAdmin.Util.IsVaultConfigured
                && (SessionData.Consumer.AdditionalModules ?? string.Empty).Contains("priroro-vault");
            using (PriroroContext ctx = new PriroroContext())
            {
                Guid customerId = SessionData.Consumer.Id;
                // Collects the distinct form ids of templates for which this customer has at least
                // one submitted instance whose core model is not deleted. These are the only
                // templates that still have form data to download.
                _templatesWithCoremodel = (from instance in ctx.Instances
                                           join version in ctx.TemplateVersions on instance.TemplateVersionId equals version.Id
                                           join template in ctx.Templates on version.TemplateId equals template.Id
                                           where instance.CustomerId == customerId && instance.IsSubmitted && !instance.IsCoreModelDeleted
                                           select template.FormId)
                    .Distinct()
                    .ToList()
                    .Select(formId => new TemplatesWithCoremodel { FormId = formId })
                    .ToList();
            }

            // On failure the grid is bound to null. It then shows no data rows, and lblMessage
            // carries the service message.
            gridCountPerTemplate.DataSource = response.IsSuccess ? response.SubmittedCountPerTemplate : null;
            gridCountPerTemplate.DataBind();
        }

        /// <summary>
        /// Fires once per row during DataBind. Data rows come before the footer, so the footer sees
        /// the complete totals.
        /// </summary>
        protected void gridCountPerTemplate_RowBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                StatInstanceCount dataItem = e.Row.DataItem as StatInstanceCount;
                if (dataItem != null)
                {
                    // The executed count is derived, not read. For example, 10 submitted and 3
                    // aborted gives 7 executed, and 7 is added to the running total.
                    int exec = dataItem.SubmittedCount - dataItem.AbortedCount;
                    _submittedCount += dataItem.SubmittedCount;
                    _abortedOrMissingCount += dataItem.AbortedCount;
                    _executedCount += exec;

                    e.Row.Cells[2].Text = exec.ToString();

                    // Assumes the download link is the second control in the sixth cell; a
                    // different column layout makes this cast or index throw.
                    LinkButton lnkDownloadSingle = (LinkButton)e.Row.Cells[5].Controls[1];

                    // With no vault access, or with no kept core model for this form id, the link
                    // keeps its default look. The download click handler does not check this flag.
                    if (_userHasVaultAccess && _templatesWithCoremodel.Any(t => t.FormId == dataItem.TemplateFormID))

                        lnkDownloadSingle.Attributes.Add("class", "budicon budicon-file-download");

                }
            }

            else if (e.Row.RowType == DataControlRowType.Footer)
            {
                // Marks the header and footer rows as thead and tfoot so they render in those
                // table sections.
                e.Row.TableSection = TableRowSection.TableFooter;
                e.Row.Cells[0].Text = "Totalt: ";
                // Totals use the "n0" format, which adds group separators and no decimals.
                e.Row.Cells[2].Text = _executedCount.ToString("n0");
                e.Row.Cells[3].Text = _abortedOrMissingCount.ToString("n0");
                e.Row.Cells[4].Text = _submittedCount.ToString("n0");
            }
            else if (e.Row.RowType == DataControlRowType.Header)
            {
                e.Row.TableSection = TableRowSection.TableHeader;
            }
        }

        protected void lnkDownloadCsvData_OnClick(object sender, EventArgs e)
        {
            try
            {
                var filterCriteria = SearchCriteria.GetFilterCriteria();

                using (PriroroContext ctx = new PriroroContext())
                {
                    // The clicked link's CommandArgument must hold the template id as a Guid. A
                    // missing or malformed value throws, and the catch below reports it.
                    Guid templateId = new Guid((sender as LinkButton)?.CommandArgument);
                    filterCriteria.TemplateID = new[] { templateId };
                    // Single throws unless exactly one template exists, and exactly one
                    // subscription by this customer. Either failure ends in the catch block.
                    var template = ctx.Templates.Single(t => t.Id == templateId);
                    var subscription = ctx.Subscriptions.Single(
                        s => s.TemplateId == template.Id && s.SubscribedByCustomerId == SessionData.Consumer.Id);

                    // A vault token is fetched only when the subscription is tied to a form box;
                    // otherwise null is passed to the form-data call.
                    string vaultToken = null;
                    if (subscription.FormBoxId != null)
                    {
                        var formBox = ctx.FormBoxes.Single(b => b.Id == subscription.FormBoxId.Value);
                        var vapourClient = ctx.VapourClients.Single(c => c.Id == formBox.VapourClientId.Value);
                        vaultToken = VaultAdmin.Util.GetVaultToken(vapourClient.VaultVapourClientId);
                    }

                    var json = ApiAdmin.Util.GetFormDataCsv(filterCriteria, vaultToken);
                    var csv = json?["csv"] as JArray;
                    // A null response, a missing "csv" array or an empty one all lead to the same
                    // message in the modal panel, and nothing is downloaded.
                    if (json == null || csv == null || !csv.Any())
                    {
                        pnlMessage.Visible = true;
                        lblModalMessage.Text = "Det finnes ingen lagrede data for skjematypen.";
                        return;
                    }

                    Response.Clear();
                    // Buffering is off, so the zip streams to the client as it is saved.
                    Response.Buffer = false;

                    Response.ContentType = "application/zip";
                    Response.ContentEncoding = Encoding.GetEncoding("utf-8");
                    Response.AddHeader("content-disposition", "filename=Søknader.zip");

                    using (var zip = new ZipFile(Encoding.UTF8))
                    {
                        // Each array element becomes one entry, numbered from 1. Three elements
                        // produce Søknader1.csv, Søknader2.csv and Søknader3.csv.
                        var i = 1;
                        foreach (string item in csv)
                            zip.AddEntry($"Søknader{i++}.csv", item, Encoding.UTF8);

                        zip.Save(Response.OutputStream);
                    }
                    Response.Flush();
                    Response.Close();
                }
            }
            catch (Exception ex)
            {
                pnlMessage.Visible = true;
                lblModalMessage.Text = "En feil oppstod ved nedlasting av skjemadata: " + ex.Message;
                log.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Repeats the count request made in Update and renders the rows as semicolon-separated
        /// text. If the service reports failure, nothing is written.
        /// </summary>
        protected void lnkTemplatesCsv_Click(object sender, EventArgs e)
        {
            AdministratorService srv = ServiceLocator.GetService();

            GetStatInstanceCountRequest request = new GetStatInstanceCountRequest();
            request.Credentials = new Credentials();
            request.Credentials.Username = SessionData.Consumer.Username;
            request.Credentials.Password = SessionData.Consumer.Password;
            request.RequestID = Guid.NewGuid().ToString();
            request.FilterCriteria = this.SearchCriteria.GetFilterCriteria();

            GetStatInstanceCountResponse response = srv.GetStatInstanceCount(request);
            if (response.IsSuccess)
            {
                // Renders the header line, then one line per StatInstanceCount through the
                // template's list section. Each line holds name, form id, executed, aborted and
                // submitted counts in the same order as the header.
                string csvData = ("Skjema;ID;Mottatt;Feilet;Totalt"
                                 + "<\\n>"
                                 + "<template:{template|"
                                 + "<template.TemplateName>;<template.TemplateFormID>;<template.ExecutedCount>;<template.AbortedCount>;<template.SubmittedCount>"
                                + "<\\n>}>")
                                 .Set("template", response.SubmittedCountPerTemplate)
                                 .Render(StringTemplate.DefaultDelimiter);

                this.Page.Response.Clear();
                this.Page.Response.Buffer = true;
                this.Page.Response.ContentType = "text/csv";
                // The summary is sent as ISO-8859-1, while the zip entries use UTF-8.
                this.Page.Response.ContentEncoding = Encoding.GetEncoding("iso-8859-1");
                this.Page.Response.AddHeader("content-disposition", string.Format("inline; filename={0}.csv", "skjemaer"));
                this.Page.Response.Write(csvData);
                // Ends the request right after the CSV is written, so no page markup follows it.
                this.Page.Response.End();
            }
        }
    }
}
