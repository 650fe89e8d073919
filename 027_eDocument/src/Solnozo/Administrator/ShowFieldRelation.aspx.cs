/*
 * Manages one field relation of the session's template through four child controls built in
 * OnInit. Each child's change events lead to Reload. On the first request Page_Load checks
 * authorization, loads the template source and checks the relation. It then stores the relation in
 * SessionData.FieldRelation and loads the key values and XML adapters into SessionData. Postbacks
 * skip that load and rely on what the session already holds, with the child controls' events
 * calling Reload.
 */
using System;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.DOM;
using eDocument.Server.Administrator;
using Newtonsoft.Json.Linq;
using Solnozo.Administrator.Controls.FieldRelation;
using Solnozo.Administrator.Controls.FieldRelation.XmlAdapter;
using IntegrationItem = eDocument.Server.Administrator.eDocument.Server.Services.IntegrationItem;

namespace Solnozo.Administrator
{
    /// <summary>
    /// One field relation of the form that SelectFieldRelation put in the session: the relation of the
    /// given name in the template's current version, and its key values for the session's
    /// subscription (under the given parent key value, if any), listed, edited and removed in
    /// ItemList and added in CreateItem, with its XML sources in AdapterList and CreateAdapter.
    /// </summary>
    public class ShowFieldRelation : Page
    {
        private global::Common.Logging.ILog log = global::Common.Logging.LogManager.GetLogger(typeof(ShowFieldRelation));

        protected Label lblFieldRelationCaption;
        protected Label lblParentKeyValueCaption;
        protected Label lblMessage;
        protected PlaceHolder phFieldRelation;

        private ItemList itemList;
        private CreateItem createItem;
        private AdapterList adapterList;
        private CreateAdapter createAdapter;

        /// <summary>
        /// Read from the query string on every access; a missing parameter gives null, which then
        /// matches no relation name unless a relation's Name is null.
        /// </summary>
        private string FieldRelationName { get { return Request.QueryString["FieldRelationName"]; } }

        private Guid ParentKeyValueID
        {
            // Missing or empty gives Guid.Empty, passed to the item query as is. A value that is
            // not a GUID makes the constructor throw, which Page_Load's catch reports in
            // lblMessage.
            get { return string.IsNullOrEmpty(Request.QueryString["ParentKeyValueID"]) ? Guid.Empty : new Guid(Request.QueryString["ParentKeyValueID"]); }
        }

        /// <summary>
        /// The child controls are created and added on every request, postbacks included, before
        /// base.OnInit. That way they exist in time for view state and for their events to reach
        /// Reload.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            itemList = new ItemList();
            itemList.ItemUpdated += new EventHandler(Reload);
            itemList.ItemDeleted += new EventHandler(Reload);
            createItem = new CreateItem();
            createItem.ItemCreated += new EventHandler(Reload);
            adapterList = new AdapterList();
            adapterList.ItemUpdated += new EventHandler(Reload);
            adapterList.ItemDeleted += new EventHandler(Reload);
            createAdapter = new CreateAdapter();
            createAdapter.ItemCreated += new EventHandler(Reload);
            // Besides ItemCreated, the adapter form reports a message through ItemEvent, which is
            // shown and then followed by a reload.
            createAdapter.ItemEvent += new ItemEventHandler(createAdapter_ItemEvent);
            phFieldRelation.Controls.Add(itemList);
            phFieldRelation.Controls.Add(createItem);
            phFieldRelation.Controls.Add(adapterList);
            phFieldRelation.Controls.Add(createAdapter);
            base.OnInit(e);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!Authorizor.IsAuthorized(false, false))
                {
                    return;
                }

                // Set before the postback return, so the captions are HTML-encoded and refreshed
                // on every request.
                lblFieldRelationCaption.Text = HttpUtility.HtmlEncode(Request.QueryString["FieldRelationCaption"]);
                lblParentKeyValueCaption.Text = HttpUtility.HtmlEncode(Request.QueryString["ParentKeyValueCaption"]);
                // On a postback the relation and lists stored on the first load stay in the
                // session untouched.
                if (IsPostBack)
                {
                    return;
                }

                lblMessage.Text = string.Empty;
                // Cleared first, so a failed check never leaves the relation of an earlier page in
                // the session.
                SessionData.FieldRelation = null;
                phFieldRelation.Visible = false;

                var source = ServiceLocator.GetService().GetTemplateSourceFile(SessionData.eDocumentTemplateID);
                // Binary is used whenever it is present; Json is parsed only without it.
                var form = source.Binary != null ? priroRo.BinaryDeserialize(source.Binary) : priroRo.JsonDeserialize(JObject.Parse(source.Json));

                // The first relation whose name matches exactly, case included, wins.
                var fieldRelation = form.GetFieldRelations().FirstOrDefault(x => x.Name == FieldRelationName);
                if (fieldRelation == null)
                {
                    log.Warn("[ERR1=D100] [ERR2=22017] [ERR3=33000] No FieldRelation with name = " + FieldRelationName
                        + ", eDocumentTemplateID = " + SessionData.eDocumentTemplateID.ToString());
                    lblMessage.Text = "Skjemaet har ingen feltrelasjon med navnet " + HttpUtility.HtmlEncode(FieldRelationName) + ".";
                    return;
                }
                if (fieldRelation.KeyField == null)
                {
                    log.Warn("[ERR1=D130] [ERR2=22018] [ERR3=33000] The FieldRelation with name = " + FieldRelationName + " has no KeyField.");
                    lblMessage.Text = "Feltrelasjonen har ikke noe nøkkelfelt. Ta kontakt med support.";
                    return;
                }
                // A null DependentFields list is accepted, but every entry must be non-null and
                // have a Field. Example: with entries 0 and 2 valid and entry 1 null, index 1 is
                // logged and the page stops before storing the relation.
                if (fieldRelation.DependentFields != null)
                {
                    for (int i = 0; i < fieldRelation.DependentFields.Count; i++)
                    {
                        if (fieldRelation.DependentFields[i] == null || fieldRelation.DependentFields[i].Field == null)
                        {
                            log.Warn("[ERR1=D130] [ERR2=22020] [ERR3=33000] The FieldRelation with name = " + FieldRelationName
                                + " has a DependentField at index = " + i.ToString() + " that is null or has no Field.");
                            lblMessage.Text = "Feltrelasjonen har et avhengig felt uten felt. Ta kontakt med support.";
                            return;
                        }
                    }
                }

                // Stored only after every check passes, and only then is the placeholder with the
                // child controls shown.
                SessionData.FieldRelation = fieldRelation;
                LoadItems();
                phFieldRelation.Visible = true;
            }
            catch (Exception ex)
            {
                // This catch also covers failures of the service call and of deserializing the
                // form.
                log.Error("[ERR1=D100] [ERR2=22016] [ERR3=33000] " + ex.Message, ex);
                lblMessage.Text = ex.Message + ": " + ex.StackTrace;
            }
        }

        /// <summary>The relation's key values and XML sources, the key values in the order the list's header shows.</summary>
        private void LoadItems()
        {
            var service = ServiceLocator.GetService();
            // A null result from the service becomes an empty array, so the sort and the session
            // always get a list.
            var integrationItems = new ArrayList(service.GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueID(
                SessionData.SubscriptionID, SessionData.FieldRelation.Name, ParentKeyValueID) ?? new IntegrationItem[0]);
            integrationItems.Sort(new ItemComparer
            {
                SortColumn = SessionData.UseSpecificSortSequence ? "sequence" : ItemHeader.CurrentSortColumn,
                Ascending = ItemHeader.CurrentSortOrderIsAsc
            });
            SessionData.IntegrationItems = integrationItems;
            // The adapters are stored in the order the service returns them; a null result becomes
            // an empty list.
            SessionData.XmlAdapters = new ArrayList(service.GetXmlAdaptersBySubscriptionIDAndFieldRelationName(
                SessionData.SubscriptionID, SessionData.FieldRelation.Name) ?? new eDocument.Server.Administrator.eDocument.Server.Services.XmlAdapter[0]);
        }

        /// <summary>
        /// Refreshes the session lists first, then the two list controls; the two create forms are
        /// not updated.
        /// </summary>
        private void Reload(object sender, EventArgs e)
        {
            LoadItems();
            itemList.Update();
            adapterList.Update();
        }

        private void createAdapter_ItemEvent(object sender, ItemEventArgs e)
        {
            // The message is encoded before display, then the same reload runs as for the other
            // events.
            lblMessage.Text = HttpUtility.HtmlEncode(e.Message);
            Reload(sender, e);
        }
    }
}
