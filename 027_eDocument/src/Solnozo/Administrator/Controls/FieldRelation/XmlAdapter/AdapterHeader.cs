/*
 * Builds the header row for the table of XML adapter rows, taking every caption from the field
 * relation held in SessionData. AdapterList adds this row first, above one Adapter row per
 * adapter. Column order: name, item XPath, an optional foreign-key XPath, key value and key
 * caption XPaths, one column per dependent field, XML URL, namespaces, and an empty cell over the
 * buttons. Nothing is cached, so captions always come from the current session state when child
 * controls are built.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Common.Logging;
using eDocument.Server.Administrator;
using eDocument.Controls;
using eDocument.Controls.FieldRelations;
using eDocument.Server.Administrator.eDocument.Server.Services;

namespace Solnozo.Administrator.Controls.FieldRelation.XmlAdapter
{
    using Label = System.Web.UI.WebControls.Label;
    using TextBox = System.Web.UI.WebControls.TextBox;
    /// <summary>
    /// Acts as a naming container, so IDs given to its child controls get their own naming scope on
    /// the page.
    /// </summary>
    internal sealed class AdapterHeader : TableRow, INamingContainer
    {
        private static ILog log = LogManager.GetLogger(typeof(AdapterHeader).FullName);
        
        /// <summary>
        /// Constructor
        /// </summary>
        public AdapterHeader()
            : base()
        {
        }

        /// <summary>
        /// Creates child controls.
        /// </summary>
        protected override void CreateChildControls()
        {
            try
            {
                //Kaller base-klassen
                base.CreateChildControls();

                // Debug start and end messages bracket the build of the header cells.
                log.Debug("CreateChildControls() start");

                //Legger headeren ut i siden.
                this.HorizontalAlign = HorizontalAlign.Left;

                #region add columns
                // If the session has no field relation, or the relation has no key field, no cells
                // are added and the header row stays empty.
                if (SessionData.FieldRelation != null)
                {
                    if (SessionData.FieldRelation.KeyField != null)
                    {
                        //Add Caption
                        TableHeaderCell tableHeaderCell = new TableHeaderCell();
                        Label label = new Label();
                        label.Text = "Navn";
                        tableHeaderCell.Controls.Add(label);
                        tableHeaderCell.VerticalAlign = VerticalAlign.Middle;
                        this.Cells.Add(tableHeaderCell);

                        //Add Caption
                        tableHeaderCell = new TableHeaderCell();
                        label = new Label();
                        // The item XPath column is captioned with the relation's own caption, read
                        // through the Field type.
                        label.Text = "XPath " + ((Field)SessionData.FieldRelation).Caption;
                        tableHeaderCell.Controls.Add(label);
                        tableHeaderCell.VerticalAlign = VerticalAlign.Middle;
                        this.Cells.Add(tableHeaderCell);

                        //Add parent xpath to foreign key (optional)
                        if (SessionData.FieldRelation.ParentFieldRelation != null)
                        {
                            //Add Caption
                            tableHeaderCell = new TableHeaderCell();
                            // Only added when the relation has a parent relation, the same
                            // condition under which Adapter rows show their XPathParent cell.
                            label = new Label();
                            label.Text = "XPath fremmednøkkel";
                            tableHeaderCell.Controls.Add(label);
                            tableHeaderCell.VerticalAlign = VerticalAlign.Middle;
                            this.Cells.Add(tableHeaderCell);
                        }

                        //Add Caption
                        tableHeaderCell = new TableHeaderCell();
                        label = new Label();
                        // The key value and key caption columns both take their captions from the
                        // key field, for example "XPath Kunde verdi" and "XPath Kunde ledetekst"
                        // when that caption is "Kunde".
                        label.Text = "XPath " + SessionData.FieldRelation.KeyField.Caption + " verdi";
                        tableHeaderCell.Controls.Add(label);
                        tableHeaderCell.VerticalAlign = VerticalAlign.Middle;
                        this.Cells.Add(tableHeaderCell);

                        //Add Value
                        tableHeaderCell = new TableHeaderCell();
                        label = new Label();
                        label.Text = "XPath " + SessionData.FieldRelation.KeyField.Caption + " ledetekst";
                        tableHeaderCell.Controls.Add(label);
                        tableHeaderCell.VerticalAlign = VerticalAlign.Middle;
                        this.Cells.Add(tableHeaderCell);

                        //Check: Field has dependent feidls
                        if (SessionData.FieldRelation.DependentFields != null && SessionData.FieldRelation.DependentFields.Count > 0)
                        {
                            // Dependent fields are captioned in list order, one header cell for
                            // each one that gets a column.
                            for (int i = 0; i < SessionData.FieldRelation.DependentFields.Count; i++)
                            {
                                // A dependent field whose Field is itself a FieldRelation gets no
                                // header column and is passed over here.
                                if (SessionData.FieldRelation.DependentFields[i].Field is eDocument.Controls.FieldRelations.FieldRelation)
                                {
                                    continue;
                                } //if

                                if (SessionData.FieldRelation.DependentFields[i] != null)
                                {
                                    //Add Caption
                                    tableHeaderCell = new TableHeaderCell();
                                    label = new Label();
                                    // The caption comes from the dependent field entry, not from
                                    // the Field object it wraps.
                                    label.Text = SessionData.FieldRelation.DependentFields[i].Caption;
                                    tableHeaderCell.Controls.Add(label);
                                    tableHeaderCell.VerticalAlign = VerticalAlign.Middle;
                                    this.Cells.Add(tableHeaderCell);
                                } //if
                            } //for
                        } //if

                        //Add Caption
                        tableHeaderCell = new TableHeaderCell();
                        label = new Label();
                        label.Text = "URL til XML fil";
                        tableHeaderCell.Controls.Add(label);
                        tableHeaderCell.VerticalAlign = VerticalAlign.Middle;
                        this.Cells.Add(tableHeaderCell);

                        //Add Caption
                        tableHeaderCell = new TableHeaderCell();
                        label = new Label();
                        label.Text = "Namespace i XML fil";
                        tableHeaderCell.Controls.Add(label);
                        tableHeaderCell.VerticalAlign = VerticalAlign.Middle;
                        this.Cells.Add(tableHeaderCell);

                        //Add width to delete and edit button (anchor for alignment)
                        tableHeaderCell = new TableHeaderCell();
                        // This cell has no text and a fixed 100 pixel width, leaving room for the
                        // delete and edit buttons in view rows or the save and cancel buttons in
                        // edit rows.
                        tableHeaderCell.Width = Unit.Pixel(100);
                        this.Cells.Add(tableHeaderCell);
                    } //if
                } //if
                #endregion

                log.Debug("CreateChildControls() end");
            } //try
            catch
            {
                // A bare throw rethrows the exception with its original stack trace, so errors
                // reach the caller exactly as if there were no try block.
                throw;
            } //catch
        } //CreateChildControls
    } //AdapterHeader
} //Solnozo.Administrator.Controls.FieldRelation.XmlAdapter
