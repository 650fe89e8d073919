/*
 * Lets an administrator describe an XML document as a data source for the session's field
 * relation, then either import its values at once or save the description for later.
 * CreateChildControls builds a table of text boxes, one per XPath setting plus one per plain
 * dependent field, and records each box in _controls. On postback, either link calls BuildDataSet,
 * which maps the boxes back onto a new XmlIntegrationDataApdater by their IDs and checks that the
 * XML source loads. The import link then runs CreateIntegrationItems, which evaluates the XPaths
 * against the document and sends the resulting key and dependent values to the administrator
 * service. The save link instead stores the adapter and its dependent XPaths through
 * PriroroContext. Both paths report through the four error labels, which BuildDataSet clears on
 * each call, and through the ItemEvent and ItemCreated events.
 */
using System;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Collections.Generic;
using System.Web;
using System.Xml;
using System.Xml.XPath;
using System.Web.UI;
using System.Web.UI.WebControls;

using eDocument;
using eDocument.Controls;
using eDocument.Controls.FieldRelations;
using eDocument.Model;

using eDocument.Server.Administrator.eDocument.Server.Services;

namespace Solnozo.Administrator.Controls.FieldRelation.XmlAdapter
{
    using Label = System.Web.UI.WebControls.Label;
    using TextBox = System.Web.UI.WebControls.TextBox;
    /// <summary>
    /// Implements INamingContainer so the child box IDs, which are fixed strings and field names,
    /// get this control's prefix in their unique IDs and don't clash with other controls on the
    /// page.
    /// </summary>
    internal  sealed class CreateAdapter : WebControl, INamingContainer
    {
        #region Events
        
        /// <summary>
        /// Raised by the import path with a success flag and a message giving the number of items
        /// sent to the service.
        /// </summary>
        public event ItemEventHandler ItemEvent;
        /// <summary>
        /// Raised by the save path after the adapter and its dependent XPaths have been written.
        /// </summary>
        public event System.EventHandler ItemCreated; 
      
        private void OnItemCreated(System.EventArgs e)
        {
            // Invoking an event with no subscribers would throw NullReferenceException, so both
            // raisers check for subscribers first.
            if(ItemCreated != null)
            {
                ItemCreated(this, e);
            }
        }

        private void OnItemEvent(ItemEventArgs e)
        {
            if(ItemEvent != null)
            {
                ItemEvent(this, e);
            }
        }
        #endregion

        /// <summary>
        /// One logger per control instance, named after the full type name.
        /// </summary>
        private global::Common.Logging.ILog log = global::Common.Logging.LogManager.GetLogger(typeof(CreateAdapter).FullName);


        #region Members

        /// <summary>
        /// The group of this control's required fields and of its two links, so that the other
        /// buttons of the page (the key values' list and form) post without these fields filled.
        /// </summary>
        private const string ValidationGroup = "xmladapter";

        /// <summary>
        /// Every text box BuildDataSet reads, in the order added. It holds only what
        /// CreateChildControls added, and the click handlers that read it can only fire on links
        /// that method created.
        /// </summary>
        private System.Collections.ArrayList _controls;
        /// <summary>
        /// Error labels shown beside their boxes; BuildDataSet clears them, and the import and save
        /// paths fill them with messages.
        /// </summary>
        private System.Web.UI.WebControls.Label lblXmlUrlError;
        private System.Web.UI.WebControls.Label lblXPathItemError;
        private System.Web.UI.WebControls.Label lblXPathKeyFieldError;
        private System.Web.UI.WebControls.Label lblAdapterNameError;

        #endregion

        /// <summary>
        /// Carries what BuildDataSet reads from the form: the adapter, plus one dependent-value
        /// XPath per dependent field box, each already linked to the adapter's ID.
        /// </summary>
        public class XmlAdapterResult
        {
            public XmlIntegrationDataApdater Adapter;
            public List<XmlIntegrationDependentFieldValue> XmlIntegrationDependentFieldValue = new List<XmlIntegrationDependentFieldValue>();
        }

        #region Constructor
        public CreateAdapter()
        {
            // Created in the constructor so the list exists before CreateChildControls fills it.
            _controls = new System.Collections.ArrayList();
        }
        #endregion


        /// <summary>
        /// Builds the form only when the session has a field relation with a key field; otherwise
        /// the control renders nothing. Any exception is logged and swallowed, which can leave a
        /// partly built form.
        /// </summary>
        protected override void CreateChildControls()
        {
            try
            {
                // The labels are created before the field relation checks, so BuildDataSet can
                // clear them even when the form was skipped.
                this.lblXmlUrlError = new Label();
                this.lblXPathItemError = new Label();
                this.lblXPathKeyFieldError = new Label();
                this.lblAdapterNameError = new Label();
                this.lblXmlUrlError.ForeColor= System.Drawing.Color.Red;
                this.lblXPathItemError.ForeColor= System.Drawing.Color.Red;
                this.lblXPathKeyFieldError.ForeColor = System.Drawing.Color.Red;
                this.lblAdapterNameError.ForeColor= System.Drawing.Color.Red;
                this.lblXmlUrlError.Text = String.Empty;
                this.lblXPathItemError.Text = String.Empty;
                this.lblXPathKeyFieldError.Text = String.Empty;
                this.lblAdapterNameError.Text = String.Empty;
                
                // Both checks are needed because the key field's caption is read below to label
                // two of the rows.
                if(SessionData.FieldRelation != null)
                {
                    if(SessionData.FieldRelation.KeyField != null)
                    {
                        Table tbl = new Table();
                        this.Controls.Add(tbl);


                        // Each row has three cells: the caption, the box, and the validator
                        // together with any error label.
                        Label lbl = new Label();
                        lbl.Text = "Navn";
                        TextBox txb = new TextBox();
                        txb.ID ="adaptername";
                        txb.Width = Unit.Pixel(400);
                        // The validator's group is the same as the two links below, so only those
                        // links require this box; other buttons on the page post without it.
                        RequiredFieldValidator vld = new RequiredFieldValidator();
                        vld.Display = ValidatorDisplay.Dynamic;
                        vld.ControlToValidate = txb.ID;
                        vld.ErrorMessage = "*";
                        vld.ValidationGroup = ValidationGroup;
                        TableRow row = new TableRow();
                        tbl.Rows.Add(row);
                        row.Cells.Add(new TableCell());
                        row.Cells.Add(new TableCell());
                        row.Cells.Add(new TableCell());
                        row.Cells[0].Controls.Add(lbl);
                        row.Cells[1].Controls.Add(txb);
                        row.Cells[2].Controls.Add(vld);
                        row.Cells[2].Controls.Add(this.lblAdapterNameError);
                        // The ID doubles as a key: BuildDataSet recognises this box only by the
                        // string "adaptername".
                        this._controls.Add(txb);

                        lbl = new Label();
                        lbl.Text = "URL til XML fil";
                        txb = new TextBox();
                        txb.ID ="xmlsource";
                        txb.Width = Unit.Pixel(400);
                        vld = new RequiredFieldValidator();
                        vld.Display = ValidatorDisplay.Dynamic;
                        vld.ControlToValidate = txb.ID;
                        vld.ErrorMessage = "*";
                        vld.ValidationGroup = ValidationGroup;
                        row = new TableRow();
                        tbl.Rows.Add(row);
                        row.Cells.Add(new TableCell());
                        row.Cells.Add(new TableCell());
                        row.Cells.Add(new TableCell());
                        row.Cells[0].Controls.Add(lbl);
                        row.Cells[1].Controls.Add(txb);
                        row.Cells[2].Controls.Add(vld);
                        row.Cells[2].Controls.Add(this.lblXmlUrlError);
                        this._controls.Add(txb);

                        lbl = new Label();
                        // The relation itself is read as a Field so its caption can label the
                        // XPath that selects one item node per imported value.
                        lbl.Text = "XPath " + ((Field)SessionData.FieldRelation).Caption;
                        txb = new TextBox();
                        txb.ID ="xpathitem";
                        txb.Width = Unit.Pixel(400);
                        this._controls.Add(txb);
                        vld = new RequiredFieldValidator();
                        vld.Display = ValidatorDisplay.Dynamic;
                        vld.ControlToValidate = txb.ID;
                        vld.ErrorMessage = "*";
                        vld.ValidationGroup = ValidationGroup;
                        row = new TableRow();
                        tbl.Rows.Add(row);
                        row.Cells.Add(new TableCell());
                        row.Cells.Add(new TableCell());
                        row.Cells.Add(new TableCell());
                        row.Cells[0].Controls.Add(lbl);
                        row.Cells[1].Controls.Add(txb);
                        row.Cells[2].Controls.Add(vld);
                        row.Cells[2].Controls.Add(this.lblXPathItemError);
                        
                        // The foreign-key XPath row appears only for a relation with a parent and
                        // has no validator; BuildDataSet stores it only when it is non-empty.
                        if (SessionData.FieldRelation.ParentFieldRelation != null)
                        {
                            lbl = new Label();
                            lbl.Text = "XPath fremmednøkkel";
                            txb = new TextBox();
                            txb.ID ="xpathparent";
                            txb.Width = Unit.Pixel(400);
                            row = new TableRow();
                            tbl.Rows.Add(row);
                            row.Cells.Add(new TableCell());
                            row.Cells.Add(new TableCell());
                            row.Cells[0].Controls.Add(lbl);
                            row.Cells[1].Controls.Add(txb);
                            this._controls.Add(txb);
                        }

                        lbl = new Label();
                        // This XPath and the caption XPath below are evaluated relative to each
                        // item node and paired by position in CreateIntegrationItems.
                        lbl.Text = "XPath " + SessionData.FieldRelation.KeyField.Caption + " verdi";
                        txb = new TextBox();
                        txb.ID ="xpathkeyfieldvalue";
                        txb.Width = Unit.Pixel(400);
                        this._controls.Add(txb);
                        vld = new RequiredFieldValidator();
                        vld.Display = ValidatorDisplay.Dynamic;
                        vld.ControlToValidate = txb.ID;
                        vld.ErrorMessage = "*";
                        vld.ValidationGroup = ValidationGroup;
                        row = new TableRow();
                        tbl.Rows.Add(row);
                        row.Cells.Add(new TableCell());
                        row.Cells.Add(new TableCell());
                        row.Cells.Add(new TableCell());
                        row.Cells[0].Controls.Add(lbl);
                        row.Cells[1].Controls.Add(txb);
                        row.Cells[2].Controls.Add(vld);
                        row.Cells[2].Controls.Add(this.lblXPathKeyFieldError);
                        
                        lbl = new Label();
                        lbl.Text = "XPath " + SessionData.FieldRelation.KeyField.Caption + " ledetekst";
                        txb = new TextBox();
                        txb.ID ="xpathkeyfieldcaption";
                        txb.Width = Unit.Pixel(400);
                        this._controls.Add(txb);
                        vld = new RequiredFieldValidator();
                        vld.Display = ValidatorDisplay.Dynamic;
                        vld.ControlToValidate = txb.ID;
                        vld.ErrorMessage = "*";
                        vld.ValidationGroup = ValidationGroup;
                        row = new TableRow();
                        tbl.Rows.Add(row);
                        row.Cells.Add(new TableCell());
                        row.Cells.Add(new TableCell());
                        row.Cells.Add(new TableCell());
                        row.Cells[0].Controls.Add(lbl);
                        row.Cells[1].Controls.Add(txb);
                        row.Cells[2].Controls.Add(vld);
 
						// Add dependent fields
                        if(SessionData.FieldRelation.DependentFields != null && SessionData.FieldRelation.DependentFields.Count > 0)
                        {
                            // Only entries that hold a plain field get a box. An entry whose Field
                            // is itself a field relation is skipped silently, and one with no
                            // Field is skipped with a warning.
                            for(int i=0; i < SessionData.FieldRelation.DependentFields.Count; i ++)
                            {
                                if(SessionData.FieldRelation.DependentFields[i] != null)
                                {
                                    if(SessionData.FieldRelation.DependentFields[i].Field != null)
                                    {
                                        if(!(SessionData.FieldRelation.DependentFields[i].Field is eDocument.Controls.FieldRelations.FieldRelation))
                                        { 
                                    
                                            lbl = new Label();
                                            lbl.Text = "XPath " + SessionData.FieldRelation.DependentFields[i].Caption;
                                            txb = new TextBox();
                                            // The box ID is the field's name, which BuildDataSet
                                            // copies into the dependent value's FieldName.
                                            // BuildDataSet treats any ID that is not one of the
                                            // fixed IDs above as a dependent field, so these names
                                            // must differ from those IDs.
                                            txb.ID = ((eDocument.Core.INameable)SessionData.FieldRelation.DependentFields[i].Field).Name;
                                            txb.Width = Unit.Pixel(400);
                                            this._controls.Add(txb);
                                            vld = new RequiredFieldValidator();
                                            vld.Display = ValidatorDisplay.Dynamic;
                                            vld.ControlToValidate = txb.ID;
                                            vld.ErrorMessage = "*";
                                            vld.ValidationGroup = ValidationGroup;
                                            row = new TableRow();
                                            tbl.Rows.Add(row);
                                            row.Cells.Add(new TableCell());
                                            row.Cells.Add(new TableCell());
                                            row.Cells.Add(new TableCell());
                                            row.Cells[0].Controls.Add(lbl);
                                            row.Cells[1].Controls.Add(txb);
                                            row.Cells[2].Controls.Add(vld);
                                        }
                                    }
                                    else
                                        log.Warn("[ERR1=D130] [ERR2=22020] [ERR3=33000] The FieldRelation with name = " + HttpContext.Current.Request.QueryString["FieldRelationName"] + " has a DependentField at index = " + i.ToString() + ", but the DependentField has no Field. Please ensure that all DependentFields contains a Field. DependentField.Caption = " + SessionData.FieldRelation.DependentFields[i].Caption);
                                }
                            }
                        }

						// add a container for namespaces
                        lbl = new Label();
                        // This box has no validator; leaving it empty means the XPaths can use no
                        // prefixes.
                        lbl.Text = "Namespace i XML fil";
                        txb = new TextBox();
                        txb.ID ="xmlnamespaces";
                        txb.Width = Unit.Pixel(400);
                        // MaxLength caps the namespace list at 2000 characters in the browser.
                        txb.MaxLength = 2000;
                        Label lbl2 = new Label();
                        // The hint shows the expected format: comma-separated prefix=namespace
                        // pairs, parsed that way in CreateIntegrationItems.
                        lbl2.Text = "Eks. pk=http://www.valnotec.org/kommune-v01,rx=http://www.kommune.no/reg-v01";
                        row = new TableRow();
                        tbl.Rows.Add(row);
                        row.Cells.Add(new TableCell());
                        row.Cells.Add(new TableCell());
                        row.Cells.Add(new TableCell());
                        row.Cells[0].Controls.Add(lbl);
                        row.Cells[1].Controls.Add(txb);
                        row.Cells[2].Controls.Add(lbl2);
                        this._controls.Add(txb);


                        row = new TableRow();
                        tbl.Rows.Add(row);
                        
                        row.Cells.Add(new TableCell());
						row.Cells.Add(new TableCell());
						// The links sit in the second cell, right-aligned, beneath the boxes
						// column.
						row.Cells[1].HorizontalAlign = HorizontalAlign.Right;
                        // Imports the values at once through lnkCreateItems_Click, without saving
                        // the adapter.
                        LinkButton lnkCreateItems = new LinkButton();
                        lnkCreateItems.Text = "[Hent verdier fra XML dokument]";
                        lnkCreateItems.Click +=new EventHandler(this.lnkCreateItems_Click);
                        lnkCreateItems.ValidationGroup = ValidationGroup;
                        row.Cells[1].Controls.Add(lnkCreateItems);

                        row = new TableRow();
                        tbl.Rows.Add(row);
                        
                        row.Cells.Add(new TableCell());
						row.Cells.Add(new TableCell());
						row.Cells[1].HorizontalAlign = HorizontalAlign.Right;
                        // Saves the adapter definition through lnkCreateAdapter_Click.
                        LinkButton lnkCreateAdapter = new LinkButton();
                        lnkCreateAdapter.Text = "[Lagre XML dokument som kilde]";
                        lnkCreateAdapter.Click +=new EventHandler(this.lnkCreateAdapter_Click);
                        lnkCreateAdapter.ValidationGroup = ValidationGroup;
                        row.Cells[1].Controls.Add(lnkCreateAdapter);
                    }
                }
				

            }
            catch(Exception exc)
            {
				// Only logged, so the page still renders with whatever rows were added before the
				// failure.
				this.log.Error(exc.Message, exc);
            }
        }




        /// <summary>
        /// Loads the XML source, turns each node matched by XPathItem into an integration item, and
        /// sends them all to the administrator service in one request. It returns the number of
        /// items sent; it returns 0 when ds has no adapter, when no item node matches, or when none
        /// of them yields a key pair.
        /// </summary>
        private int CreateIntegrationItems(XmlAdapterResult ds)
        {
            this.log.Debug("CreateIntegrationItems() start");

            int retValue = 0;

            if(ds.Adapter != null)
            {
                // Exceptions from the service and from XML loading are not caught here; they
                // propagate to lnkCreateItems_Click.
                eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService service = eDocument.Server.Administrator.ServiceLocator.GetService();

                eDocument.Server.Administrator.eDocument.Server.Services.CreateIntegrationItemRequest request = new eDocument.Server.Administrator.eDocument.Server.Services.CreateIntegrationItemRequest();

                System.Collections.ArrayList integrationItemArray = new System.Collections.ArrayList();

                XmlIntegrationDataApdater adapter = ds.Adapter;

                // The adapter dump is built only when debug logging is on, to avoid the string
                // concatenation otherwise.
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("XmlAdapter.XmlIntegrationDataApdaterID = " + adapter.XmlIntegrationDataApdaterID.ToString());
                    this.log.Debug("XmlAdapter.XmlSource = " + adapter.XmlSource);
                    this.log.Debug("XmlAdapter.Name = " + adapter.Name);
                    this.log.Debug("XmlAdapter.Comment = " + adapter.Comment);
                    this.log.Debug("XmlAdapter.FieldRelationName = " + adapter.FieldRelationName);
                    this.log.Debug("XmlAdapter.XPathItem = " + adapter.XPathItem);
                    this.log.Debug("XmlAdapter.XPathKeyFieldCaption = " + adapter.XPathKeyFieldCaption);
                    this.log.Debug("XmlAdapter.XPathKeyFieldValue = " + adapter.XPathKeyFieldValue);
                    this.log.Debug("XmlAdapter.SubscriptionID = " + adapter.SubscriptionID.ToString());
                    this.log.Debug("XmlAdapter.eDocumentTemplateID = " + adapter.eDocumentTemplateID.ToString());
                    this.log.Debug("XmlAdapter.CreatedByConsumerID = " + adapter.CreatedByConsumerID.ToString());
                    this.log.Debug("XmlAdapter.CacheDurationMinutes = " + adapter.CacheDurationMinutes.ToString());
                    this.log.Debug("XmlAdapter.CreatedOn = " + adapter.CreatedOn.ToString());
                }

                this.log.Debug("Getting the XPathDocument.");
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // DtdProcessing.Ignore lets documents with a DOCTYPE load without processing the
                // DTD, whereas the default settings throw on one.
                readerSettings.DtdProcessing = DtdProcessing.Ignore;
                XPathDocument doc;
                using (XmlReader reader = XmlReader.Create(adapter.XmlSource, readerSettings))
                {
                    // The reader is disposed once the XPathDocument has read the whole source into
                    // memory.
                    doc = new XPathDocument(reader);
                }
                this.log.Debug("Creating a navigator for the document.");
                XPathNavigator navigator = doc.CreateNavigator();
                this.log.Debug("Creating an iterator from the navigator.");
                // The manager shares the document's name table and gives the XPaths their
                // prefixes.
                XmlNamespaceManager nsManager = new XmlNamespaceManager(navigator.NameTable);
                if (!string.IsNullOrEmpty(adapter.XmlNamespaces))
                {
                    // For "pk=urn:a, rx=urn:b" the split gives "pk=urn:a" and " rx=urn:b". The
                    // second has '=' at index 3, so " rx" trims to the prefix "rx" and the URI is
                    // "urn:b". Entries with no '=' or starting with '=' (index -1 or 0) are
                    // skipped, and a URI cannot contain a comma.
                    foreach (string ns in adapter.XmlNamespaces.Split(','))
                    {
                        int eq = ns.IndexOf('=');
                        if (eq > 0)
                            nsManager.AddNamespace(ns.Substring(0, eq).Trim(), ns.Substring(eq + 1).Trim());
                    }
                }
                // An XPath using a prefix that was not registered above throws, which ends the
                // import.
                XPathNodeIterator iterator = navigator.Select(adapter.XPathItem, nsManager);
                this.log.Debug("Iterating items in the iterator.");

                while (iterator.MoveNext())
                {
                    eDocument.Server.Administrator.eDocument.Server.Services.IntegrationItem item = new eDocument.Server.Administrator.eDocument.Server.Services.IntegrationItem();

                    // Both key XPaths are relative to the current item node, so "@id" reads that
                    // node's own attribute.
                    XPathNodeIterator keyfieldnavigator = iterator.Current.Select(adapter.XPathKeyFieldValue, nsManager);
                    XPathNodeIterator keyfieldcaptionnavigator = iterator.Current.Select(adapter.XPathKeyFieldCaption, nsManager);

                    // Value and caption nodes are paired by position, and the loop stops at the
                    // shorter list. Each pass replaces item.KeyValue, so with values v1, v2 and
                    // captions c1, c2 the item keeps v2 and c2.
                    while (keyfieldnavigator.MoveNext() && keyfieldcaptionnavigator.MoveNext())
                    {
                        item.KeyValue = new eDocument.Server.Administrator.eDocument.Server.Services.KeyValue();
                        item.KeyValue.CreatedByConsumerID = SessionData.Consumer.Id;
                        item.KeyValue.eDocumentTemplateID = SessionData.eDocumentTemplateID;
                        // Current.ToString() gives the node's text value; line feeds are removed
                        // so multi-line text becomes one line, while carriage returns stay.
                        item.KeyValue.FieldCaption = keyfieldcaptionnavigator.Current.ToString().Replace("\n",""); ;
                        item.KeyValue.FieldValue = keyfieldnavigator.Current.ToString().Replace("\n","");
                        // The relation is carried by FieldRelationName only; its ID is left empty.
                        item.KeyValue.FieldRelationID = Guid.Empty;
                        item.KeyValue.FieldRelationName = SessionData.FieldRelation.Name;
                        // A new KeyValueID is made for each pass; the dependent values below point
                        // to the final one through KeyValueID.
                        item.KeyValue.KeyValueID = Guid.NewGuid();
                        item.KeyValue.SubscriptionID = SessionData.SubscriptionID;

                        // Request[] also searches form, cookie and server variables, not only the
                        // query string. One parent applies to every imported value, and a value
                        // that is not a GUID throws FormatException, ending the import.
                        if (!string.IsNullOrEmpty(this.Page.Request["ParentKeyValueID"]))
                            item.KeyValue.ParentKeyValueID = new Guid(this.Page.Request["ParentKeyValueID"]);

                        if (this.log.IsDebugEnabled)
                        {
                            this.log.Debug("Created KeyValue:");
                            this.log.Debug("Item.KeyValue.FieldValue = " + item.KeyValue.FieldValue);
                            this.log.Debug("Item.KeyValue.FieldCaption = " + item.KeyValue.FieldCaption);
                        }
                    }

                    // An item node that yields no value/caption pair is left out of the request;
                    // the other nodes still import, and the message only tells the user that some
                    // were dropped.
                    if(item.KeyValue == null)
                    {
                        this.lblXPathKeyFieldError.Text = "Kunne ikke importere verdier. Ingen noder ble returnert for XPath uttrykk " + adapter.XPathKeyFieldValue + " eller " + adapter.XPathKeyFieldCaption;
                        this.log.Warn("[ERR1=D100] [ERR2=22024] [ERR3=33005] [Username = " + SessionData.Consumer.Username + "] No item was found in XML document with the given XPathKeyFieldValue or XPathKeyFieldCaption. XmlSource = " + adapter.XmlSource + ", XPathItem = " + adapter.XPathItem + ", XPathKeyFieldValue = " + adapter.XPathKeyFieldValue + ", XPathKeyFieldCaption = " + adapter.XPathKeyFieldCaption);
                    }
                    else if(ds.XmlIntegrationDependentFieldValue.Count > 0)
                    {
                        this.log.Debug("Found XmlIntegrationDependentFieldValue. Iterating objects.");

                        // Slot r matches entry r of ds.XmlIntegrationDependentFieldValue, the
                        // order the dependent boxes appeared on the form.
                        item.DependentValue = new eDocument.Server.Administrator.eDocument.Server.Services.DependentValue[ds.XmlIntegrationDependentFieldValue.Count];

                        for (int r=0;r<ds.XmlIntegrationDependentFieldValue.Count;r++)
                        {
                            XPathNodeIterator dependentfieldnavigator = iterator.Current.Select(ds.XmlIntegrationDependentFieldValue[r].FieldValue, nsManager);

                            // As with the key pair, a later node replaces an earlier one, so the
                            // last match for the dependent XPath wins.
                            while (dependentfieldnavigator.MoveNext())
                            {
                                item.DependentValue[r] = new eDocument.Server.Administrator.eDocument.Server.Services.DependentValue();
                                item.DependentValue[r].DependentValueID = Guid.NewGuid();
                                item.DependentValue[r].FieldName = ds.XmlIntegrationDependentFieldValue[r].FieldName;
                                item.DependentValue[r].FieldValue = dependentfieldnavigator.Current.ToString();
                                item.DependentValue[r].KeyValueID = item.KeyValue.KeyValueID;

                                if (this.log.IsDebugEnabled)
                                {
                                    this.log.Debug("Created DependentValue:");
                                    this.log.Debug("Item.DependentValue[" + r.ToString() + "].FieldValue = " + item.DependentValue[r].FieldValue);
                                }
                            }
                            // if no items were returned by XPath lookup, create a blind one
                            if(item.DependentValue[r] == null)
                            {
                                // Filling an empty slot keeps every entry of the array non-null,
                                // so each dependent field is sent even when the XML has no value
                                // for it.
                                item.DependentValue[r] = new eDocument.Server.Administrator.eDocument.Server.Services.DependentValue();
                                item.DependentValue[r].DependentValueID = Guid.NewGuid();
                                item.DependentValue[r].FieldName = ds.XmlIntegrationDependentFieldValue[r].FieldName;
                                item.DependentValue[r].FieldValue = string.Empty;
                                item.DependentValue[r].KeyValueID = item.KeyValue.KeyValueID;
                            }
                        }

                        integrationItemArray.Add(item);
                    }
                    else
                    {
                        this.log.Debug("No dependent values to fetch.");
                        integrationItemArray.Add(item);
                    }
                }

                // When no item is left, this label is set even if XPathItem matched nodes that
                // merely lacked key pairs.
                if(integrationItemArray.Count > 0)
                {
                    // The untyped ArrayList is copied into a typed IntegrationItem array, as the
                    // request requires.
                    request.IntegrationItem = (eDocument.Server.Administrator.eDocument.Server.Services.IntegrationItem[])integrationItemArray.ToArray(typeof(eDocument.Server.Administrator.eDocument.Server.Services.IntegrationItem));

                    // All items go in a single service call.
                    service.CreateIntegrationItem(request);

                    retValue = integrationItemArray.Count;
                }
                else
                {
                    this.lblXPathItemError.Text = "Ingen noder i dokumentet tilsvarer dette uttrykket";
                    this.log.Warn("[ERR1=D100] [ERR2=22024] [ERR3=33004] [Username = " + SessionData.Consumer.Username + "] No items were found in XML document with the given XPathItem. XmlSource = " + adapter.XmlSource + ", XPathItem = " + adapter.XPathItem);
                }
            }
            else
            {
                this.log.Debug("No XmlIntegrationDataApdater in dataset.");
            }

            this.log.Debug("CreateIntegrationItems() end");

			return retValue;
        }


        /// <summary>
        /// Collects the form into an XmlAdapterResult and returns it only if XmlSource loads as
        /// XML. Otherwise it sets the URL error label, logs, and returns null. Both links call it,
        /// so each click yields a new adapter with a new ID.
        /// </summary>
        private XmlAdapterResult BuildDataSet()
        {
			//  Reset every time this is called.
            this.lblXmlUrlError.Text = String.Empty;
            this.lblXPathItemError.Text = String.Empty;
            this.lblXPathKeyFieldError.Text = String.Empty;
            this.lblAdapterNameError.Text = String.Empty;


            XmlAdapterResult result = new XmlAdapterResult();

            XmlIntegrationDataApdater adapter = new XmlIntegrationDataApdater();
            result.Adapter = adapter;

            // The new ID is also copied into every dependent value below, which links them when
            // saved.
            adapter.XmlIntegrationDataApdaterID = Guid.NewGuid();
            adapter.Comment = string.Empty;
            adapter.CreatedByConsumerID = SessionData.Consumer.Id;
            adapter.CreatedOn = DateTime.Now;
            // Every adapter created here gets a fixed 60-minute cache duration and a CreatedOn in
            // server local time.
            adapter.CacheDurationMinutes = 60;
            adapter.eDocumentTemplateID = SessionData.eDocumentTemplateID;
            adapter.SubscriptionID = SessionData.SubscriptionID;
            adapter.Comment = string.Empty;
            adapter.FieldRelationName = SessionData.FieldRelation.Name;

            // ParentFieldRelationName stays unset for a relation without a parent, just as the
            // foreign-key box is then absent.
            if(SessionData.FieldRelation.ParentFieldRelation != null)
                adapter.ParentFieldRelationName = SessionData.FieldRelation.ParentFieldRelation.Name;

            for(int i=0; i < (_controls.Count); i ++)
            {
                // Entries that are not TextBox instances are skipped.
                TextBox textbox = _controls[i] as TextBox;
                if(textbox != null)
                {
                    if(textbox.ID == "xpathitem")
                    {
                         adapter.XPathItem = textbox.Text;
                    }
                    else if(textbox.ID == "xmlsource")
                    {
                        adapter.XmlSource = textbox.Text;
                    }
                    else if(textbox.ID == "xpathkeyfieldvalue")
                    {
                        adapter.XPathKeyFieldValue = textbox.Text;
                    }
                    else if(textbox.ID == "xpathkeyfieldcaption")
                    {
                        adapter.XPathKeyFieldCaption = textbox.Text;
                    }
                    else if(textbox.ID == "adaptername")
                    {
                        adapter.Name = textbox.Text;
                    }
                    else if (textbox.ID == "xmlnamespaces")
                    {
                        adapter.XmlNamespaces = textbox.Text;
                    }
                    else if (textbox.ID == "xpathparent")
                    {
                        // An empty foreign-key XPath leaves XPathParent unset.
                        if (!String.IsNullOrEmpty(textbox.Text))
                            adapter.XPathParent = textbox.Text;
                    }
                    else
                    {
                        // Any box whose ID is not one of the fixed IDs is a dependent field: its
                        // ID becomes FieldName and its text is the XPath.
                        XmlIntegrationDependentFieldValue dependent = new XmlIntegrationDependentFieldValue();
                        result.XmlIntegrationDependentFieldValue.Add(dependent);

                        dependent.XmlIntegrationDependentFieldValueID = Guid.NewGuid();
                        dependent.FieldName = textbox.ID;
                        dependent.FieldValue = textbox.Text;
                        dependent.XmlIntegrationDataApdaterID = adapter.XmlIntegrationDataApdaterID;
                    }
                }
            }

            try
            {
                // The document is loaded only to prove that XmlSource is reachable and
                // well-formed; nothing is read from XmlDes.
                XmlDocument XmlDes = new XmlDocument();
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                readerSettings.DtdProcessing = DtdProcessing.Ignore;
                using (XmlReader reader = XmlReader.Create(adapter.XmlSource, readerSettings))
                {
                    XmlDes.Load(reader);
                }

                return result;
            }
            catch(Exception exc)
            {
                // Any load failure, whether an unreachable source or malformed XML, ends here and
                // makes the method return null.
                this.lblXmlUrlError.Text = "Kunne ikke åpne XML dokument på URL = " + adapter.XmlSource;
                this.log.Warn("End-user encountered an error when trying to create an XmlDataAdapter for XML Source = " + adapter.XmlSource, exc);
            }

            return null;
        }


        /// <summary>
        /// Import path: it builds the adapter from the form and creates integration items directly,
        /// without storing the adapter. ItemEvent is raised only when at least one item was sent.
        /// Any exception, such as a failed service call or a bad XPath, is logged and shown with
        /// its stack trace in the URL error label.
        /// </summary>
        private void lnkCreateItems_Click(object sender, System.EventArgs e)
        {
            try
            {
                using (var context = new PriroroContext())
                {
                    // A null result means BuildDataSet has already set the URL error label, so
                    // nothing more is reported.
                    XmlAdapterResult result = this.BuildDataSet();

                    if(result != null)
                    {
                        int itemsCreated = this.CreateIntegrationItems(result);

                        if(itemsCreated > 0)
                        {
                            ItemEventArgs itemevent = new ItemEventArgs(true, "Importerte " + itemsCreated.ToString() + " objekter.");
                            this.OnItemEvent(itemevent);
                        }
                    }
                }
            }
            catch(Exception exc)
            {
                this.log.Error("[ERR1=D100] [ERR2=22024] [ERR3=33000] [Username = " + SessionData.Consumer.Username + "] Error when trying to create IntegrationItems for XmlIntegrationDataAdapter: " + exc.Message, exc);
                this.lblXmlUrlError.Text = exc.Message + ": " + exc.StackTrace;
            }
        }


        /// <summary>
        /// Save path: it stores the adapter and its dependent XPaths, then raises ItemCreated;
        /// nothing is imported. A null result from BuildDataSet means the source did not load, and
        /// nothing is saved.
        /// </summary>
        private void lnkCreateAdapter_Click(object sender, System.EventArgs e)
        {
            XmlAdapterResult result = this.BuildDataSet();

            if(result != null)
            {
                try
                {
                    using (PriroroContext context = new PriroroContext())
                    {
                        // The adapter and its dependents are added to one context, so a single
                        // SaveChanges writes them together.
                        context.XmlIntegrationDataAdapters.Add(result.Adapter);

                        // add dependents
                        foreach (var dependentFieldValue in result.XmlIntegrationDependentFieldValue)
                            context.XmlIntegrationDependentFieldValues.Add(dependentFieldValue);

                        // SaveChanges runs all the inserts in one transaction, so a failure stores
                        // neither the adapter nor its dependents.
                        context.SaveChanges();
                    }

                    ItemEventArgs itemevent = new ItemEventArgs(true, "XML kilde lagret.");
                    this.OnItemCreated(new EventArgs());
                }
                catch(Exception exc)
                {
                    // The exception message is searched for the names of two unique indexes. The
                    // first points the user to the name box and the second to the URL box; any
                    // other failure shows its message and stack trace.
                    if (exc.Message.IndexOf("IX_XmlIntegrationDataApdater_CreatedByConsumerID_Name_SubscriptionID") != -1)
                        this.lblAdapterNameError.Text = "En XML kilde med dette navnet finnes allerede. Velg et annet navn.";
                    else if (exc.Message.IndexOf("IX_XmlIntegrationDataApdater_CreatedByConsumerID_SubscriptionID_XmlSource_FieldRelationName") != -1)
                        this.lblXmlUrlError.Text = "Denne XML kilden er allerede lagt til.";
                    else
                        this.lblXmlUrlError.Text = exc.Message + ": " + exc.StackTrace;
                }
            }
        }
    }
}
