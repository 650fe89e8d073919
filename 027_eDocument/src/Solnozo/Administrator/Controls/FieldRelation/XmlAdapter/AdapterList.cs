using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Common.Logging;
using eDocument.Server.Administrator;
using ServiceAdapter = eDocument.Server.Administrator.eDocument.Server.Services.XmlAdapter;

namespace Solnozo.Administrator.Controls.FieldRelation.XmlAdapter
{
    /// <summary>
    /// A vertical stack of rows representing the xml adapters held in the session.
    /// </summary>
    internal sealed class AdapterList : Table, INamingContainer
    {
        private static ILog log = LogManager.GetLogger(typeof(AdapterList).FullName);
        
        /// <summary>
        /// Event member fired when an adapter has been updated.
        /// </summary>
        public event System.EventHandler ItemUpdated;

        /// <summary>
        /// Event member fired when an adapter has been deleted.
        /// </summary>
        public event System.EventHandler ItemDeleted;

        /// <summary>
        /// Fires event
        /// </summary>
        /// <param name="e"></param>
        private void OnItemUpdated(System.EventArgs e)
        {
            if (this.ItemUpdated != null)
            {
                this.ItemUpdated(this, e);
            } //if
        } //OnItemUpdated

        /// <summary>
        /// Fires event
        /// </summary>
        /// <param name="e"></param>
        private void OnItemDeleted(System.EventArgs e)
        {
            if (this.ItemDeleted != null)
            {
                this.ItemDeleted(this, e);
            } //if
        } //OnItemDeleted

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public AdapterList()
        {
            // Rows are stacked in a table at 90% of the container width.
            this.Width = Unit.Percentage(90);
        } //AdapterList

        /// <summary>
        /// Update current control.
        /// </summary>
        public void Update()
        {
            // Rebuilds all rows from SessionData.XmlAdapters; called by the page after an update
            // or delete changes the session list.
            this.CreateChildControls();
        } //Update
        
        /// <summary>
        /// Creates child controls.
        /// </summary>
        protected override void CreateChildControls()
        {
            try
            {
                //Kaller base-klassen
                base.CreateChildControls();

                //Fjerner alle eksisterende rader
                this.Rows.Clear();               

                log.Debug("CreateChildControls() start");

                //Check for XmlAdapters in SessionData
                if (SessionData.XmlAdapters != null && SessionData.XmlAdapters != null && SessionData.XmlAdapters.Count > 0)
                {
                    //Legge til headeren (header-raden) først  
                    AdapterHeader kvh = new AdapterHeader();
                    this.Rows.Add(kvh);

                    //Kaster om til array
                    ServiceAdapter[] adapters = (ServiceAdapter[])SessionData.XmlAdapters.ToArray(typeof(ServiceAdapter));
                    log.Debug("SessionData.XmlAdapters contains " + adapters.Length.ToString() + " adapters.");

                    //Kaller opprettelse av grunnlag.
                    if (adapters != null && adapters.Length > 0)
                    {
                        for (int i = 0; i < adapters.Length; i++)
                        {
                            //Sjekker for null objekter
                            if (adapters[i] != null)
                            {
                                //Legger til en row for hver adapter
                                Adapter item = new Adapter(adapters[i]);
                                item.ItemUpdated += new System.EventHandler(item_ItemUpdated);
                                item.ItemDeleted += new System.EventHandler(item_ItemDeleted);
                                this.Rows.Add(item);

                                //For improved readability we keep every second row with a gray background.
                                if (i == 0 || i % 2 == 0)
                                {
                                    item.BackColor = System.Drawing.Color.LightGray;
                                } //if
                            } //if
                        } //for
                    } //if
                    else
                    {
                        log.Debug("SessionData.XmlAdapters is null or contains no items.");
                    } //else
                } //if

                log.Debug("CreateChildControls() end");
            } //try
            catch
            {
                throw;
            } //catch
        } //CreateChildControls

        #region Event handlers/delegates
        /// <summary>
        /// Re-raises a row's event from the list so the page only needs to subscribe here; the
        /// sender becomes the list.
        /// </summary>
        private void item_ItemUpdated(Object sender, System.EventArgs e)
        {
            this.OnItemUpdated(e);
        } //item_ItemUpdated
       
        private void item_ItemDeleted(Object sender, System.EventArgs e)
        {
            this.OnItemDeleted(e);
        } //item_ItemDeleted
        #endregion
    } //AdapterList
} //Solnozo.Administrator.Controls.FieldRelation.XmlAdapter
