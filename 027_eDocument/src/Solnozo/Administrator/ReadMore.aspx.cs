/*
 * Admin page for the "read more" links attached to one subscription: it lists them in a DataGrid
 * and lets the user add, edit, delete and reorder them. Page_Load checks authorization, reads the
 * subscription from the query string and stores it and the category name in SessionData. Every
 * handler then reads the subscription from SessionData rather than the URL. Each change opens its
 * own short-lived PriroroContext, saves, and then calls LoadReadMoresOnSubscription. That call
 * rebinds the grid and recomputes MaxIndex, which is kept in ViewState for the next insert. The
 * handlers are attached in InitializeComponent during OnInit.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using eDocument.Server.Administrator;
using Common.Logging;
using eDocument.Server.Administrator.eDocument.Server.Services;
using eDocument.Model;
using Solnozo.Administrator.Common;

namespace Solnozo.Administrator
{
    /// <summary>
    /// Hanterar "Läs mer länkar"
    /// </summary>
    public partial class ReadMore : System.Web.UI.Page
    {
        /// <summary>
        /// Logger named after the page's full type name; the catch blocks write coded error entries
        /// to it and the delete handler writes an info entry.
        /// </summary>
        private ILog log = LogManager.GetLogger(typeof(ReadMore).FullName);

        /// <summary>
        /// Heading i breadcrumb
        /// </summary>
        protected System.Web.UI.WebControls.Panel pnlBreadCrumb;

        /// <summary>
        /// Sidhuvud, innehåller namnet på tjänsten.
        /// </summary>
        protected System.Web.UI.WebControls.Panel pnlHeading;

        /// <summary>
        /// Lbl som visar namnet på tjänsten.
        /// </summary>
        protected System.Web.UI.WebControls.Label lblTemplateName;

        /// <summary>
        /// Panel för felmedelanden.
        /// </summary>
        protected System.Web.UI.WebControls.Panel pnlMessage;

        /// <summary>
        /// Lbl för felmedelanden
        /// </summary>
        protected System.Web.UI.WebControls.Label lblMessage;
        
        /// <summary>
        /// Sidans huvudinehåll
        /// </summary>
        protected System.Web.UI.WebControls.Panel pnlContent;

        /// <summary>
        /// Lbl med text för länknamn
        /// </summary>
        protected System.Web.UI.WebControls.Label lblLinkName;
        
        /// <summary>
        /// Txt för att ange länknamn
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtLinkName;
        
        /// <summary>
        /// Lbl med felmeddelande. Visas om inget namn angivits
        /// </summary>
        protected System.Web.UI.WebControls.Label lblMissingName;
        
        /// <summary>
        /// Lbl med text Url
        /// </summary>
        protected System.Web.UI.WebControls.Label lblUrl;
        
        /// <summary>
        /// Txt för att ange url till sidan som länken ska gå till
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtUrl;
        
        /// <summary>
        /// Lbl med felmeddelande. Visas om URL:en är ogiltig.
        /// </summary>
        protected System.Web.UI.WebControls.Label lblInvalidUriFormat;
        
        /// <summary>
        /// Lbl med felmeddelande. Visas om ingen url angivits.
        /// </summary>
        protected System.Web.UI.WebControls.Label lblMissingUrl;
        
        /// <summary>
        /// Btn för att spara ny länk
        /// </summary>
        protected System.Web.UI.WebControls.LinkButton lnkBtnSaveReadMoreLink;
        
        /// <summary>
        /// DataGrid med alla länkar som finns för aktuell tjänst
        /// </summary>
        protected System.Web.UI.WebControls.DataGrid dgReadMoresOnEDocumentTemplate;

        /// <summary>
        /// Namn på tjänsten som länkarna gäller för. Hämtat från QueryString.
        /// </summary>
        private string TemplateName
        {
            get
            {
                // Null when the parameter is absent; Page_Load HTML-encodes it before putting it
                // in the heading label.
                return Request.QueryString["Name"];
            }
        }

        /// <summary>
        /// Namn på Category
        /// </summary>
        private string CategoryName
        {
            get
            {
                // Copied into SessionData.CategoryName on every valid request; it may be null.
                return Request.QueryString["CategoryName"];
            }
        }

        /// <summary>
        /// Max index i listan. För att bestämma hur hög sortering de nya länkarna ska få.
        /// </summary>
        private int MaxIndex
        {
            get
            {
                // Falls back to 0 when ViewState holds no value, for example before
                // LoadReadMoresOnSubscription has run on this page.
                int currentMaxIndex = 0;

                if (ViewState["maxindex"] != null)
                {
                    currentMaxIndex = Convert.ToInt32(ViewState["maxindex"]);
                }

                return currentMaxIndex;


            }
            set
            {
                // Kept in ViewState so it survives postbacks; SaveReadMoreLink uses it as the
                // Sequence of a newly added link.
                ViewState["maxindex"] = value;
            }
        }

        /// <summary>
        /// Kallas på när sidan laddas.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                //  Check if the current user is authorized for this page
                if (!Authorizor.IsAuthorized(false, false))
                {
                    // Returns early, so nothing is bound or stored in SessionData for this
                    // request.
                    return;
                }

                // A SubscriptionID that is not a well-formed GUID throws here, and the catch below
                // shows the message.
                Guid subscriptionID = GetSubscriptionID();

                // The validation labels are hidden on every request, so each one shows only on the
                // postback where SaveReadMoreLink or the update handler turns it on.
                lblMissingUrl.Visible = false;
                lblMissingName.Visible = false;
                lblInvalidUriFormat.Visible = false;

                if (subscriptionID == Guid.Empty)
                {
                    // ERR1=D100; ERR2=22010; ERR3=33000
                    log.Error("[ERR1=D100] [ERR2=22010] [ERR3=33000]");
                    // The return ends only Page_Load, and SessionData keeps whatever subscription
                    // it held before.
                    lblMessage.Text = "Ugyldig forespørsel. Ingen abonnementsID i URL'en.";
                    return;
                }
                else
                {
                    lblTemplateName.Text = HttpUtility.HtmlEncode(this.TemplateName);
                    // Stored in the session because the grid and save handlers read
                    // SessionData.SubscriptionID, not the query string.
                    SessionData.SubscriptionID = subscriptionID;
                    SessionData.CategoryName = this.CategoryName;
                }

                // Binds only on the first request; on postbacks the grid comes back from view
                // state, and each handler rebinds after its own change.
                if (!IsPostBack)
                {
                    SetFocus(txtLinkName);
                    LoadReadMoresOnSubscription();
                }
            }
            catch (Exception ex)
            {
                // ERR1=D100; ERR2=22009; ERR3=33000
                log.Error("[ERR1=D100] [ERR2=22009] [ERR3=33000] " + ex.Message, ex);
                // Shows the exception message followed by its stack trace in the message label.
                lblMessage.Text = ex.Message + ": " + ex.StackTrace;
            }
        }

        /// <summary>
        /// Sätter fokus till aktuellt kontroll
        /// </summary>
        /// <param name="webcontrol"></param>
        private void SetFocus(WebControl webcontrol)
        {
            // Builds a focus script for the control's client ID and registers it under a fixed
            // key, so only one focus script is registered per page.
            string value = JavaScriptRepository.SetControlFocus(webcontrol.ClientID);
            Page.RegisterStartupScript("____SolnozoFocus", value);
        }

        /// <summary>
        /// Hämta ut ID för abonnemanget, skickas via QueryString
        /// </summary>
        /// <returns></returns>
        private Guid GetSubscriptionID()
        {
            // Empty means the parameter is missing, and Page_Load treats that as an invalid
            // request; a malformed value makes the Guid constructor throw instead.
            Guid subscriptionId = Guid.Empty;

            if (Request.QueryString["SubscriptionID"] != null)
            {
                subscriptionId = new Guid(Request.QueryString["SubscriptionID"]);
            }

            return subscriptionId;
        }

        /// <summary>
        /// Kallas när spara länk har tryckts på.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void SaveReadMoreLink(object sender, System.Web.UI.WebControls.CommandEventArgs e)
        {
            try
            {
                // Both checks run before returning, so the missing-name and missing-url labels can
                // show together.
                bool error = false;

                if (string.IsNullOrEmpty(this.txtLinkName.Text.Trim()))
                {
                    this.lblMissingName.Visible = true;
                    error = true;
                }

                if (string.IsNullOrEmpty(this.txtUrl.Text.Trim()))
                {
                    this.lblMissingUrl.Visible = true;
                    error = true;
                }

                if (error == true)
                {
                    return;
                }


                // The untrimmed text is used from here on; only the emptiness test above trimmed
                // it.
                string newUrl = txtUrl.Text;

                //Validate the given urlstring.
                try
                {
                    if (newUrl.Length > 0)
                    {
                        if (!newUrl.StartsWith("http://") && !newUrl.StartsWith("https://"))
                            newUrl = "http://" + newUrl;
                    }

                    // The Uri is built only to validate the string and is then discarded; an
                    // unparsable value throws UriFormatException, which shows the invalid-format
                    // label and stops the save.
                    Uri newUri = new Uri(newUrl);
                }
                catch (UriFormatException)
                {
                    this.lblInvalidUriFormat.Visible = true;
                    return;
                }

                // Two rows are written: the link itself (ReadMore) and its association with the
                // subscription (ReadMoreOnSubscription), which carries the display order.
                using (PriroroContext dbContext = new PriroroContext())
                {
                    // 1. Spara urln
                    eDocument.Model.ReadMore readMoreInstance = new eDocument.Model.ReadMore()
                    {
                        ReadMoreID = Guid.NewGuid(),
                        Url = newUrl,
                        Caption = this.txtLinkName.Text,
                        CreatedByConsumerID = SessionData.ConsumerID
                    };

                    // 2. Koppla urln till ett abonnemang
                    eDocument.Model.ReadMoreOnSubscription readmoreOnSubscription
                        = new eDocument.Model.ReadMoreOnSubscription()
                        {
                            ReadMoreID = readMoreInstance.ReadMoreID,
                            SubscriptionID = SessionData.SubscriptionID,
                            Sequence = this.MaxIndex,
                            ReadMoreOnSusbscriptionID = Guid.NewGuid()
                        };

                    // Both rows are added to the same context, so the single SaveChanges below
                    // sends both inserts together.
                    dbContext.ReadMores.Add(readMoreInstance);
                    dbContext.ReadMoreOnSubscriptions.Add(readmoreOnSubscription);

                    // The new link takes Sequence = MaxIndex. For example, with existing sequences
                    // 0, 1 and 2, MaxIndex is 3, so the new link sorts last.
                    dbContext.SaveChanges();
                }

                // Rebinding shows the new row and advances MaxIndex past the sequence just used.
                this.LoadReadMoresOnSubscription();
            }
            catch (Exception ex)
            {
                // ERR1=D100; ERR2=22011; ERR3=33000
                this.log.Error("[ERR1=D100] [ERR2=22011] [ERR3=33000] " + ex.Message, ex);
                // Shows the exception message and stack trace, as Page_Load does.
                this.lblMessage.Text = ex.Message + ": " + ex.StackTrace;
            }
        }

        /// <summary>
        /// Kallas när man gjort en editering på en länk
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void dgReadMoresOnEDocumentTemplate_UpdateCommand(object sender, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // DataKeys holds each row's ReadMoreID, because LoadReadMoresOnSubscription sets
            // DataKeyField before binding.
            string readMoreId = this.dgReadMoresOnEDocumentTemplate.DataKeys[e.Item.ItemIndex].ToString();

            using (PriroroContext dbContext = new PriroroContext())
            {
                // In the edit row, cells 0 and 1 each hold a TextBox as their first control, for
                // caption and URL; despite their names, common_name holds the caption and
                // description holds the URL.
                string common_name = ((TextBox)e.Item.Cells[0].Controls[0]).Text;
                string description = ((TextBox)e.Item.Cells[1].Controls[0]).Text;

                //Validate the given urlstring.
                if (description.Length > 0)
                {
                    // Same prefix rule as SaveReadMoreLink. An empty URL skips the prefix and the
                    // validation and is saved empty. This handler has no catch, so exceptions from
                    // Single or SaveChanges leave the method uncaught.
                    if (!description.StartsWith("http://") && !description.StartsWith("https://"))
                        description = "http://" + description;

                    try
                    {
                        Uri newUri = new Uri(description);
                    }
                    catch (UriFormatException)
                    {
                        // Returning here keeps EditItemIndex unchanged and does not rebind, so the
                        // row stays in edit mode with the user's input.
                        this.lblInvalidUriFormat.Visible = true;
                        return;
                    }
                }

                Guid guidCurrentReadMoreID = new Guid(this.dgReadMoresOnEDocumentTemplate.DataKeys[e.Item.ItemIndex].ToString());

                // Single throws if no ReadMore, or more than one, has this ID.
                eDocument.Model.ReadMore toEdit
                             = dbContext.ReadMores.Single(x => x.ReadMoreID == guidCurrentReadMoreID);

                toEdit.Caption = common_name;
                toEdit.Url = description;

                dbContext.SaveChanges();
                // Reset to -1 before rebinding so the grid renders every row read-only again.
                this.dgReadMoresOnEDocumentTemplate.EditItemIndex = -1;
                this.LoadReadMoresOnSubscription();
            }
        }

        /// <summary>
        /// Kallas när man avbrutit editering för en Länk
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void dgReadMoresOnEDocumentTemplate_CancelCommand(object sender, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // Rebinding from the database discards whatever was typed into the edit boxes.
            this.dgReadMoresOnEDocumentTemplate.EditItemIndex = -1;
            this.LoadReadMoresOnSubscription();
        }

        /// <summary>
        /// Lists the subscription's links in their order (caption, url, sequence; keyed by the link's
        /// id) and keeps the next free sequence number in MaxIndex for a new link.
        /// </summary>
        private void LoadReadMoresOnSubscription()
        {
            // The query reads with AsNoTracking; nothing in this method is changed or saved.
            using (PriroroContext dbContext = new PriroroContext())
            {
                var subscriptionID = SessionData.SubscriptionID;
                var readMores = (from onSubscription in dbContext.ReadMoreOnSubscriptions.AsNoTracking()
                                 join readMore in dbContext.ReadMores.AsNoTracking() on onSubscription.ReadMoreID equals readMore.ReadMoreID
                                 where onSubscription.SubscriptionID == subscriptionID
                                 orderby onSubscription.Sequence
                                 select new { readMore.ReadMoreID, readMore.Caption, readMore.Url, onSubscription.Sequence }).ToList();

                // The next free sequence is the current maximum plus one, or 0 when the list is
                // empty. Sequences need not be contiguous, for example after a delete: with 0, 2
                // and 5 present, MaxIndex becomes 6.
                this.MaxIndex = readMores.Count == 0 ? 0 : readMores.Max(r => r.Sequence) + 1;
                // Set before DataBind so that DataKeys lines up with the grid rows in display
                // order, which the handlers index by ItemIndex.
                this.dgReadMoresOnEDocumentTemplate.DataKeyField = "ReadMoreID";
                this.dgReadMoresOnEDocumentTemplate.DataSource = readMores;
                this.dgReadMoresOnEDocumentTemplate.DataBind();
            }
        }

        /// <summary>
        /// Hämtar "Sekvenstalet" för länken som skickats med som parameter i en dataGridItem
        /// </summary>
        /// <param name="item">Rad i tabellen som visas med lästermer</param>
        /// <returns></returns>
        private int GetSequence(System.Web.UI.WebControls.DataGridItem item)
        {
            // Reads the sequence from the row's third cell as text; Convert.ToInt32 throws if that
            // cell does not hold a number.
            return Convert.ToInt32(item.Cells[2].Text);
        }

        /// <summary>
        /// Kallas när man tryckt på ta defr i raden för en länk
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void dgReadMoresOnEDocumentTemplate_DeleteCommand(object sender, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            string readMoreId = this.dgReadMoresOnEDocumentTemplate.DataKeys[e.Item.ItemIndex].ToString();

            using (PriroroContext dbContext = new PriroroContext())
            {
                // 1. Remove from ReadMoreOnSubscription
                Guid guidCurrentReadMoreID = new Guid(this.dgReadMoresOnEDocumentTemplate.DataKeys[e.Item.ItemIndex].ToString());
             
                // Deferred query filtered by both the link and the current subscription, so only
                // this subscription's association rows are removed.
                var toDelete 
                             = from data in dbContext.ReadMoreOnSubscriptions where (data.ReadMoreID == guidCurrentReadMoreID && data.SubscriptionID == SessionData.SubscriptionID)
                               select data;
                
                dbContext.ReadMoreOnSubscriptions.RemoveRange(toDelete);
                // The association rows are deleted and saved first, then the ReadMore row itself
                // in a second SaveChanges.
                dbContext.SaveChanges();

                // 2. Remove from ReadMore

                eDocument.Model.ReadMore toDelete2
                                 = dbContext.ReadMores.Single(x => x.ReadMoreID == guidCurrentReadMoreID);

                // Single throws if the ReadMore row is missing, after the association rows have
                // already been saved away.
                dbContext.ReadMores.Remove(toDelete2);
                dbContext.SaveChanges();

                this.dgReadMoresOnEDocumentTemplate.EditItemIndex = -1;
                log.Info("Deleted ReadMore. ReadMoreID = " + readMoreId);
                // Cleared here and recomputed at once by LoadReadMoresOnSubscription from the
                // links that remain.
                this.MaxIndex = 0;
                this.LoadReadMoresOnSubscription();
            }
        }

        /// <summary>
        /// Kallas när man trycker på editera för en länk.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void dgReadMoresOnEDocumentTemplate_EditCommand(object sender, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // Turns off cells 4 and 5 of the clicked row before it is rebound.
            e.Item.Cells[4].Enabled = false;
            e.Item.Cells[5].Enabled = false;
            // The rebind that follows renders this row with edit TextBoxes, and ItemCreated widens
            // them.
            this.dgReadMoresOnEDocumentTemplate.EditItemIndex = e.Item.ItemIndex;
            this.LoadReadMoresOnSubscription();
        }

        /// <summary>
        /// Kallas av Frameworket för att initiera Page
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            // InitializeComponent runs before base.OnInit, so every grid and button handler is
            // attached before any of their events can fire.
            base.OnInit(e);
        }

        /// <summary>
        /// Initialiserar sidan och datakällor
        /// </summary>
        private void InitializeComponent()
        {
            this.lnkBtnSaveReadMoreLink.Command += new System.Web.UI.WebControls.CommandEventHandler(this.SaveReadMoreLink);
            this.dgReadMoresOnEDocumentTemplate.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgReadMoresOnEDocumentTemplate_ItemCommand);
            this.dgReadMoresOnEDocumentTemplate.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgReadMoresOnEDocumentTemplate_CancelCommand);
            this.dgReadMoresOnEDocumentTemplate.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgReadMoresOnEDocumentTemplate_EditCommand);
            this.dgReadMoresOnEDocumentTemplate.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgReadMoresOnEDocumentTemplate_UpdateCommand);
            this.dgReadMoresOnEDocumentTemplate.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgReadMoresOnEDocumentTemplate_DeleteCommand);
            this.dgReadMoresOnEDocumentTemplate.ItemCreated += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgReadMoresOnEDocumentTemplate_ItemCreated);
        }

        /// <summary>
        /// Kallas när en item skapas i datagriden. Anledningen till att vi hanterar det här är att vi vill breda det rummet
        /// för textboxarna som kommer upp när man editerar en rad i griden.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgReadMoresOnEDocumentTemplate_ItemCreated(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            // Only the edit row is changed; the casts assume cells 0 and 1 hold a TextBox as their
            // first control and throw otherwise.
            if (e.Item.ItemType == ListItemType.EditItem)
            {
                TextBox tb = (TextBox)e.Item.Cells[0].Controls[0];
                tb.Width = Unit.Percentage(90);

                TextBox myurl = (TextBox)e.Item.Cells[1].Controls[0];
                myurl.Width = Unit.Percentage(90);
            }
        }

        /// <summary>
        /// Kallas när man har tryckt på "ned" eller "upp" för att ändra ordningen på raderna
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void dgReadMoresOnEDocumentTemplate_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // The two commands swap the clicked row with its neighbour by rewriting the Sequence
            // values; other command names fall through with no effect.
            using (PriroroContext dbContext = new PriroroContext())
            {
                //Flyttning ner
                if (e.CommandName == "MoveDown")
                {
                    // Hämta första 
                    AdministratorService service = ServiceLocator.GetService();

                    Guid readMoreId;
                    // MoveDown example: the clicked row has sequence 4 and the row below has 5.
                    // The clicked row is set to 5 and the row below to 4, so they trade places.
                    readMoreId = new Guid(this.dgReadMoresOnEDocumentTemplate.DataKeys[e.Item.ItemIndex].ToString());

                    int firstSequence = this.GetSequence(e.Item);


                    // Each UpdateReadMoreLinkByReadMoreID call opens its own context and saves, so
                    // the two writes are separate saves.
                    this.UpdateReadMoreLinkByReadMoreID(readMoreId, SessionData.SubscriptionID, firstSequence + 1);

                    // ItemIndex + 1 is the row below in display order, which follows Sequence
                    // because the grid is bound in that order.
                    readMoreId = new Guid(this.dgReadMoresOnEDocumentTemplate.DataKeys[e.Item.ItemIndex + 1].ToString());

                    this.UpdateReadMoreLinkByReadMoreID(readMoreId, SessionData.SubscriptionID, firstSequence);

                    LoadReadMoresOnSubscription();
                //Flyttning upp
                }
                else if (e.CommandName == "MoveUp")
                {
                    // Hämta första 
                    AdministratorService service = ServiceLocator.GetService();

                    Guid readMoreId;
                    readMoreId = new Guid(this.dgReadMoresOnEDocumentTemplate.DataKeys[e.Item.ItemIndex].ToString());

                    int firstSequence = this.GetSequence(e.Item);


                    // MoveUp mirrors MoveDown: a row with sequence 3 is set to 2, and the row
                    // above it (ItemIndex - 1) takes 3.
                    this.UpdateReadMoreLinkByReadMoreID(readMoreId, SessionData.SubscriptionID, firstSequence - 1);

                    readMoreId = new Guid(this.dgReadMoresOnEDocumentTemplate.DataKeys[e.Item.ItemIndex - 1].ToString());

                    this.UpdateReadMoreLinkByReadMoreID(readMoreId, SessionData.SubscriptionID, firstSequence);
                    LoadReadMoresOnSubscription();
                }
            }
        }

        /// <summary>
        /// Ändrar ordningen på en rad för en särskild länk.
        /// </summary>
        /// <param name="readMoreId">ID för LinkU</param>
        /// <param name="subscriptionId">ID för abonnemanget</param>
        /// <param name="sequence">Nytt sekvensnummer</param>
        private void UpdateReadMoreLinkByReadMoreID(Guid readMoreId, Guid subscriptionId, int sequence)
        {
            using (PriroroContext dbContext = new PriroroContext())
            {
                // Single requires exactly one association for this link and subscription and
                // throws when there is none or more than one.
                eDocument.Model.ReadMoreOnSubscription readMoreLink
                         = dbContext.ReadMoreOnSubscriptions.Single(x => x.ReadMoreID == readMoreId && x.SubscriptionID == subscriptionId);

                readMoreLink.Sequence = sequence;

                dbContext.SaveChanges();
            }
        }
    }
}
