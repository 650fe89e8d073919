using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eDocument.Server.Administrator.eDocument.Server.Services;
using System.Collections;
using System.Drawing;
using Common.Logging;
using eDocument.Server.Administrator;

namespace Solnozo.Administrator.Controls.FieldRelation.XmlAdapter
{
    /// <summary>
    /// One table row showing or editing a single XML adapter; the cell order must match the
    /// AdapterHeader columns, and ItemMode is kept in control state so the row rebuilds in the same
    /// mode on postback.
    /// </summary>
    internal sealed class Adapter : TableRow, INamingContainer
    {
        /// <summary>
        /// Only set by the constructor; when it is null CreateChildControls builds no cells and
        /// just logs a warning.
        /// </summary>
        private eDocument.Server.Administrator.eDocument.Server.Services.XmlAdapter _innerAdapter;
        private static ILog log = LogManager.GetLogger(typeof(Adapter).FullName);
        private ItemMode _itemMode = ItemMode.View;
        /// <summary>
        /// Only created in CreateEdit, so it is null in view mode; the Set*Message helpers guard
        /// for this, and the catch block in CreateChildControls creates it when missing, but the
        /// catch block in lnkSave_Click writes to it directly.
        /// </summary>
        private Label lblMessage;

        public event System.EventHandler ItemUpdated;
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
            }
        }

        /// <summary>
        /// Fires event
        /// </summary>
        /// <param name="e"></param>
        private void OnItemDeleted(System.EventArgs e)
        {
            if (this.ItemDeleted != null)
            {
                this.ItemDeleted(this, e);
            }
        }

        /// <summary>
        /// Getter/setter for ItemMode enum value.
        /// </summary>
        public ItemMode ItemMode
        {
            get
            {
                return _itemMode;
            } //get

            set
            {
                _itemMode = value;
            } //set
        } //ItemMode

        /// <summary>
        /// Constructor
        /// </summary>
        public Adapter(eDocument.Server.Administrator.eDocument.Server.Services.XmlAdapter innerAdapter)
        {
            _innerAdapter =innerAdapter;
        } //Adapter

        /// <summary>
        /// Enables state preservation of control 
        /// </summary>
        protected override void OnInit(System.EventArgs e)
        {
            //Registers enables the control state of the child control.
            this.Page.RegisterRequiresControlState(this);

            //Calls base class
            base.OnInit(e);
        } //OnInit

        /// <summary>
        /// Saves state of controls
        /// </summary>
        protected override Object SaveControlState()
        {
            //Save the entire state of the child control.
            return _itemMode;
        } //SaveControlState

        /// <summary>
        /// Restores state of controls.
        /// </summary>
        protected override void LoadControlState(Object state)
        {
            //Restore the state of the child control  if the state is not null.
            if (state != null)
            {
                //Restore the entire state of the control.
                _itemMode = (ItemMode)state;
            } //if
        } //LoadControlState

        /// <summary>
        /// Gets index of dependentValue in fieldrelation.
        /// </summary>
        private int GetIndexOfDependentValue(DependentXPath dependentValue)
        {
            //Starts on index 4. 0=fieldrelation name, 1=itemxpath, 2=xpathkeyvalue, 3=xpathkeytext
            int index = (SessionData.FieldRelation.ParentFieldRelation != null) ? 5 : 4;

            //Checks if SessionData.FieldRelation exists
            if (SessionData.FieldRelation != null)
            {
                // The loop index i maps to the column offset index + i, so header, view and edit
                // rows must walk DependentFields in this same order.
                if (SessionData.FieldRelation.DependentFields != null && SessionData.FieldRelation.DependentFields.Count > 0)
                {
                    for (int i = 0; i < SessionData.FieldRelation.DependentFields.Count; i++)
                    {
                        if (SessionData.FieldRelation.DependentFields[i] != null)
                        {
                            // Matching is by field name and case-sensitive (ignoreCase is false);
                            // a dependent XPath whose name differs only in case gets -1.
                            if (String.Compare(((eDocument.Core.INameable)SessionData.FieldRelation.DependentFields[i].Field).Name, dependentValue.Name, false) == 0)
                            {
                                // Example: with a parent relation (base 5), the third dependent
                                // field (i = 2) lands in cell 7.
                                return index + i;
                            } //if
                        } //if
                    } //for
                } //if
            } //if

            //Index not found
            return -1;
        } //GetIndexOfDependentValue

        /// <summary>
        /// Creates child controls.
        /// </summary>
        protected override void CreateChildControls()
        {
            try
            {
                //Fjerner alle eksisterende kontroller
                this.Controls.Clear();

                //Kaller base-klassen
                base.CreateChildControls();

                //CreateChildControls() metoden blir kalt mer enn en gang i forbindelse med en postback.
                //Denne varierer i meget betydelige grad mellom ulike kombinasjoner av nettlesere/operativsystemer.
                //Hvis objektet ikke er null er vi inne på 2. gangs kalling som skal ignoreres.
                if (_innerAdapter != null)
                {
                    // The mode is restored from control state before this runs, so a postback
                    // rebuilds the row in the mode the user last saw.
                    if (this.ItemMode == ItemMode.View)
                    {
                        CreateView();        
                    }
                    else if (this.ItemMode == ItemMode.Edit)
                    {
                        CreateEdit();
                    }
                    else
                    {
                        throw new Exception("Unsupported ItemMode.");
                    }
                }
                else
                {
                    log.Warn("No innerItem found.");
                }
            } //try
            catch (Exception ex)
            {
                // An exception here is shown in the row rather than rethrown, so one broken
                // adapter does not stop the page from rendering the others.
                if (this.lblMessage == null)
                {
                    this.lblMessage = new Label();
                    TableCell messageCell = new TableCell();
                    messageCell.Controls.Add(this.lblMessage);
                    this.Cells.Add(messageCell);
                }
                this.lblMessage.Text = ex.Message + ": " + ex.StackTrace;
            } //catch
        } //CreateChildControls

        /// <summary>
        /// Creates HTML-elements displaying existing item.
        /// </summary>
        private void CreateView()
        {
            #region add Name
            //add tablecell
            TableCell tableCell = new TableCell();
            tableCell.Text = HttpUtility.HtmlEncode(_innerAdapter.Name);
            this.Cells.Add(tableCell);
            #endregion

            #region add ItemXPath
            //add tablecell
            tableCell = new TableCell();
            tableCell.Text = HttpUtility.HtmlEncode(_innerAdapter.ItemXPath);
            this.Cells.Add(tableCell);
            #endregion

            #region add XPathParent to foreignkey
            // The parent column exists only when the session field relation has a parent;
            // GetIndexOfDependentValue shifts its base from 4 to 5 for the same reason, so both
            // checks must stay in step.
            if (SessionData.FieldRelation.ParentFieldRelation != null)
            {
                tableCell = new TableCell();
                tableCell.Text = HttpUtility.HtmlEncode(_innerAdapter.XPathParent);
                this.Cells.Add(tableCell);
            }
            #endregion

            //check KeyValue exists
            if (_innerAdapter.KeyXPath != null)
            {
                #region add KeyXPathValue
                //add tablecell
                tableCell = new TableCell();
                tableCell.Text = HttpUtility.HtmlEncode(_innerAdapter.KeyXPath.XPathValue);
                this.Cells.Add(tableCell);
                #endregion

                #region add KeyXPathCaption
                //add tablecell
                tableCell = new TableCell();
                tableCell.Text = HttpUtility.HtmlEncode(_innerAdapter.KeyXPath.XPathCaption);
                this.Cells.Add(tableCell);
                #endregion

                //Add dependent value xpath's
                if (_innerAdapter.DependentXPath != null && _innerAdapter.DependentXPath.Length > 0)
                {
                    #region create correct number of tablecells
                    // Empty cells are added first so GetIndexOfDependentValue can address them by
                    // position; the XPaths fill them in the next loop in field-relation order, not
                    // in array order.
                    int dependentFieldCount = (SessionData.FieldRelation.DependentFields != null) ? SessionData.FieldRelation.DependentFields.Count : 0;
                    for (int i = 0; i < dependentFieldCount; i++)
                    {
                        //add tablecell
                        tableCell = new TableCell();
                        // One cell per dependent field in the session relation, so every
                        // computed index lands on its own cell.
                        this.Cells.Add(tableCell);
                    } //for
                    #endregion

                    #region fill correct tablecell with value
                    // A returned index lands on the cell built at that position only if every
                    // earlier column was also built with the same parent check.
                    for (int i = 0; i < _innerAdapter.DependentXPath.Length; i++)
                    {
                        //Chek DependentValue exists
                        if (_innerAdapter.DependentXPath[i] != null)
                        {
                            //Get Controlindex in viewmode
                            int index = GetIndexOfDependentValue(_innerAdapter.DependentXPath[i]);

                            //Check index
                            if (index != -1)
                            {
                                //Locate cell and set text
                                tableCell = this.Cells[index];
                                // Every value goes through HtmlEncode because it is written into
                                // the cell's raw Text.
                                tableCell.Text = HttpUtility.HtmlEncode(_innerAdapter.DependentXPath[i].XPath);
                            } //if            
                            else
                            {
                                // The name has no matching dependent field in the session
                                // relation, so its cell stays empty.
                                log.Warn("Unable to find index for dependentXPath = " + _innerAdapter.DependentXPath[i].Name);
                            } //else
                        } //if
                    } //for
                    #endregion
                }  //if
                else
				{
                    log.Debug("No dependentXPath for item.");
				} //else 

                #region add XmlSource
                //add tablecell
                tableCell = new TableCell();
                tableCell.Text = HttpUtility.HtmlEncode(_innerAdapter.XmlSource);
                this.Cells.Add(tableCell);
                #endregion

                #region add XmlNamespaces
                //add tablecell
                tableCell = new TableCell();
                tableCell.Text = HttpUtility.HtmlEncode(_innerAdapter.XmlNamespaces);
                this.Cells.Add(tableCell);
                #endregion

                #region add Delete
                ImageButton lnkDelete = new ImageButton();
                // The button is wired to Click only, so one press sends one delete request.
                lnkDelete.Click += new ImageClickEventHandler(lnkDelete_Click);
                lnkDelete.ToolTip = "Slett";
                lnkDelete.AlternateText = "Slett";
                lnkDelete.ImageUrl = "Images/icons/slett.gif";
                lnkDelete.ID = "lnkDelete";
                // Validation is skipped so delete works even when other fields on the page are
                // invalid.
                lnkDelete.CausesValidation = false; //Jumps over PageValidation check
                tableCell = new TableCell();
                tableCell.Controls.Add(lnkDelete);
                this.Cells.Add(tableCell);
                #endregion

                #region add EditButton
                ImageButton lnkEdit = new ImageButton();
                lnkEdit.Click += new ImageClickEventHandler(lnkEdit_Click);
                lnkEdit.ToolTip = "Endre";
                lnkEdit.AlternateText = "Endre";
                lnkEdit.CausesValidation = false; //Jumps over PageValidation check
                lnkEdit.ImageUrl = "Images/icons/endre.gif";
                lnkEdit.ID = "lnkEdit";
                // The edit button shares the delete button's cell, so the row has one action
                // column, matching the single 100px header cell.
                tableCell.Controls.Add(new LiteralControl("&nbsp;&nbsp;"));
                tableCell.Controls.Add(lnkEdit);
                #endregion
            } //if
            else
            {
                // With no KeyXPath the row has only the name, item path and optional parent cells,
                // and no edit or delete buttons.
                log.Warn("No KeyXPath found in innerAdapter.");
            } //else
        } //CreateView

        /// <summary>
        /// Creates HTML-elements displaying existing item.
        /// </summary>
        private void CreateEdit()
        {
            #region add Name
            //add tablecell
            TableCell tableCell = new TableCell();
            TextBox tbNewName = new TextBox();
            // The "___" IDs are what lnkSave_Click matches on; any TextBox whose ID is not one of
            // them is treated as a dependent index.
            tbNewName.ID = "___name";
            tbNewName.Text = _innerAdapter.Name;
            tbNewName.Width = Unit.Percentage(100); //Full containment
            tableCell.Controls.Add(tbNewName);
            this.Cells.Add(tableCell);
            #endregion

            #region add ItemXPath
            //add tablecell
            tableCell = new TableCell();
            tbNewName = new TextBox();
            tbNewName.ID = "___itemxpath";
            tbNewName.Text = _innerAdapter.ItemXPath;
            tbNewName.Width = Unit.Percentage(100); //Full containment
            tableCell.Controls.Add(tbNewName);
            this.Cells.Add(tableCell);
            #endregion

            #region add XPathParent to foreignkey
            if (SessionData.FieldRelation.ParentFieldRelation != null)
            {
                tableCell = new TableCell();
                tbNewName = new TextBox();
                tbNewName.ID = "___xpathparent";
                tbNewName.Text = _innerAdapter.XPathParent;
                tbNewName.Width = Unit.Percentage(100); //Full containment
                tableCell.Controls.Add(tbNewName);
                this.Cells.Add(tableCell);
            }
            #endregion
            
            //check KeyValue exists
            if (_innerAdapter.KeyXPath != null)
            {   
                #region add KeyXPathValue
                //add tablecell
                tableCell = new TableCell();
                tbNewName = new TextBox();
                tbNewName.ID = "___keyxpathvalue";
                tbNewName.Text = _innerAdapter.KeyXPath.XPathValue;
                tbNewName.Width = Unit.Percentage(100); //Full containment
                tableCell.Controls.Add(tbNewName);
                this.Cells.Add(tableCell);
                #endregion

                #region add KeyXPathCaption
                //add tablecell
                tableCell = new TableCell();
                tbNewName = new TextBox();
                tbNewName.ID = "___keyxpathcaption";
                tbNewName.Text = _innerAdapter.KeyXPath.XPathCaption;
                tbNewName.Width = Unit.Percentage(100); //Full containment
                tableCell.Controls.Add(tbNewName);
                this.Cells.Add(tableCell);
                #endregion

                //Add dependent value xpath's
                if (_innerAdapter.DependentXPath != null && _innerAdapter.DependentXPath.Length > 0)
                {
                    #region create correct number of tablecells
                    for (int i = 0; i < _innerAdapter.DependentXPath.Length; i++)
                    {
                        //Chek DependentValue exists
                        if (_innerAdapter.DependentXPath[i] != null)
                        {                            
                            //add tablecell
                            tableCell = new TableCell();
                            this.Cells.Add(tableCell);
                        } //if
                    } //for
                    #endregion

                    #region fill correct tablecell with value
                    for (int i = 0; i < _innerAdapter.DependentXPath.Length; i++)
                    {
                        //Chek DependentValue exists
                        if (_innerAdapter.DependentXPath[i] != null)
                        {
                            //Get Controlindex in viewmode
                            int index = GetIndexOfDependentValue(_innerAdapter.DependentXPath[i]);

                            //Check index
                            if (index != -1)
                            {
                                //Locate cell and set text
                                tableCell = this.Cells[index];
                                tbNewName = new TextBox();
                                // The ID is the position in DependentXPath, which lnkSave_Click
                                // parses back with Convert.ToInt32; a non-numeric ID there throws.
                                tbNewName.ID = i.ToString();
                                tbNewName.Text = _innerAdapter.DependentXPath[i].XPath;
                                tbNewName.Width = Unit.Percentage(100); //Full containment
                                tableCell.Controls.Add(tbNewName);
                            } //if            
                            else
                            {
                                log.Warn("Unable to find index for dependentValue = " + _innerAdapter.DependentXPath[i].Name);
                            } //else
                        } //if
                    } //for
                    #endregion
                }  //if
                else
                {
                    log.Debug("No dependentValue for item.");
                } //else
                
                #region add XmlSource
                //add tablecell
                tableCell = new TableCell();
                tbNewName = new TextBox();
                tbNewName.ID = "___xmlurl";
                tbNewName.Text = _innerAdapter.XmlSource;
                tbNewName.Width = Unit.Percentage(100); //Full containment
                tableCell.Controls.Add(tbNewName);
                this.Cells.Add(tableCell);
                #endregion

                #region add XmlNamespaces
                //add tablecell
                tableCell = new TableCell();
                tbNewName = new TextBox();
                tbNewName.ID = "___xmlnamespaces";
                tbNewName.Text = _innerAdapter.XmlNamespaces;
                // The namespaces box has a fixed width and a 2000-character limit, unlike the
                // other full-width boxes.
                tbNewName.Width = Unit.Pixel(200);
                tbNewName.MaxLength = 2000;
                tableCell.Width = Unit.Pixel(200);
                tableCell.Controls.Add(tbNewName);
                this.Cells.Add(tableCell);
                #endregion

                #region add SaveButton
                ImageButton lnkSave = new ImageButton();
                lnkSave.Click += new ImageClickEventHandler(lnkSave_Click);
                lnkSave.AlternateText = "Lagre";
                lnkSave.ToolTip = "Lagre";
                lnkSave.ImageUrl = "Images/icons/lagre.gif";
                lnkSave.CausesValidation = false; //Jumps over PageValidation check
                lnkSave.ID = "lnkSave";
                tableCell = new TableCell();
                tableCell.Controls.Add(lnkSave);
                this.Cells.Add(tableCell);
                #endregion

                #region add CancelButton
                ImageButton lnkCancel = new ImageButton();
                lnkCancel.Click += new ImageClickEventHandler(lnkCancel_Click);
                lnkCancel.ToolTip = "Avbryt";
                lnkCancel.AlternateText = "Avbryt";
                lnkCancel.ImageUrl = "Images/icons/avbryt.gif";
                lnkCancel.CausesValidation = false; //Jumps over PageValidation check
                lnkCancel.ID = "lnkCancel";
                tableCell.Controls.Add(new LiteralControl("&nbsp;&nbsp;"));
                tableCell.Controls.Add(lnkCancel);
                #endregion

                #region add MessageBox
                tableCell = new TableCell();
                // This label exists only in edit mode; the save handler's messages depend on it.
                this.lblMessage = new Label();
                this.lblMessage.Text = string.Empty;
                tableCell.Controls.Add(this.lblMessage);
                tableCell.BackColor = Color.Transparent;
                this.Cells.Add(tableCell);
                #endregion
            } //if
            else
            {
                log.Warn("No KeyValue found in innerItem.");
            } //else
        } //CreateEdit

        private void SetOkMessage(String message)
        {
            if (this.lblMessage != null)
            {
                this.lblMessage.ForeColor = Color.Green;
                this.lblMessage.Text = message;
            }
        } //SetOkMessage

        private void SetErrorMessage(String message)
        {
            if (this.lblMessage != null)
            {
                this.lblMessage.ForeColor = Color.Red;
                this.lblMessage.Text = message;
            }
        } //SetErrorMessage

        private void SetWarnMessage(String message)
        {
            if (this.lblMessage != null)
            {
                this.lblMessage.ForeColor = Color.OrangeRed;
                this.lblMessage.Text = message;
            }
        } //SetWarnMessage

        private void ClearMessage()
        {
            if (this.lblMessage != null)
            {
                this.lblMessage.Text = String.Empty;
            }
        } //ClearMessage

        #region Event Handlers/Delegates
        private void lnkDelete_Click(Object sender, ImageClickEventArgs e)
        {
            log.Debug("lnkDelete_Click() start");

            //Setter itemmode til view
            log.Debug("Setting ItemMode = ItemMode.View");
            this.ItemMode = ItemMode.View;

            //Forbereder forespørsel
            DeleteXmlAdapterRequest request = new DeleteXmlAdapterRequest();
            //lagrer iden til elementet i databasen for sletting.
            request.XmlIntegrationDataAdapterID = _innerAdapter.XmlIntegrationDataAdapterID;

            //Henter proxy til service
            AdministratorService proxy =ServiceLocator.GetService();

            //Kaller webmetode
            proxy.DeleteXmlAdapter(request);

            //fyrer event for å fortelle siden at innholdet er endret
            OnItemDeleted(new System.EventArgs());

            log.Debug("lnkDelete_Click() end");
        } //lnkDelete_Click

        private void lnkEdit_Click(Object sender, ImageClickEventArgs e)
        {
            log.Debug("lnkEdit_Click() start");

            //Setter itemmode til edit
            log.Debug("Setting ItemMode = ItemMode.Edit");
            this.ItemMode = ItemMode.Edit;

            // Rebuilding here makes the edit boxes appear in the same request; the new mode also
            // survives in control state for the postback.
            this.CreateChildControls();

            log.Debug("lnkEdit_Click() end");
        } //lnkEdit_Click

        private void lnkSave_Click(Object sender, ImageClickEventArgs e)
        {
            //Henter tag til elementet som skal persisteres for feilmelding.
            String keyvalue = "[]";

            //keep original itemxpath
            String originalItemXpath = _innerAdapter.ItemXPath;
            // The original name and item path are captured but never restored when the update
            // fails, so _innerAdapter stays edited after an error.
            String originalName = _innerAdapter.Name;

            try
            {
                //Logger
                log.Debug("lnkSave_Click() start");

                ///Sjekker for endringer
                Boolean noChanges = false;

                //Forbereder forespørselen mot databasen
                UpdateXmlAdapterRequest request = new UpdateXmlAdapterRequest();

                //Instansierer
                request.XmlAdapter = _innerAdapter;

                //XPath's of dependentvalues
                ArrayList updatedDependantXPath = new ArrayList();

                //Henter innhold
                for (int j = 0; j < this.Cells.Count; j++)
                {
                    // Cells and their TextBoxes are rebuilt by CreateChildControls before the
                    // click event runs, so this reads the posted values through the recreated
                    // boxes.
                    for (int i = 0; i < this.Cells[j].Controls.Count; i++)
                    {
                        TextBox textbox = this.Cells[j].Controls[i] as TextBox;

                        if (textbox != null)
                        {
                            if (textbox.ID == "___name")
                            {
                                request.XmlAdapter.Name = textbox.Text;
                                continue;
                            } //if

                            //Erstatter utdatert ItemXPath med ny
                            if (textbox.ID == "___itemxpath")
                            {
                                request.XmlAdapter.ItemXPath = textbox.Text;
                                continue;
                            } //if

                            //Erstatter utdatert KeyValue med ny
                            if (textbox.ID == "___keyxpathvalue")
                            {
                                // Assumes KeyXPath is non-null; CreateEdit creates this box only
                                // when it is.
                                request.XmlAdapter.KeyXPath.XPathValue = textbox.Text;
                                continue;
                            } //if

                            //Erstatter utdatert KeyCaption med ny
                            if (textbox.ID == "___keyxpathcaption")
                            {
                                request.XmlAdapter.KeyXPath.XPathCaption = textbox.Text;
                                continue;
                            } //if

                            //Erstatter utdatert XmlURL med ny
                            if (textbox.ID == "___xmlurl")
                            {
                                request.XmlAdapter.XmlSource = textbox.Text;
                                continue;
                            } //if

                            //Erstatter utdatert namespace med ny
                            if (textbox.ID == "___xmlnamespaces")
                            {
                                request.XmlAdapter.XmlNamespaces = textbox.Text;
                                continue;
                            } //if

                            //Erstatter utdatert XPathParent med ny
                            if (textbox.ID == "___xpathparent")
                            {
                                request.XmlAdapter.XPathParent = textbox.Text;
                                continue;
                            } //if

                            //Updates dependents
                            int dependentValuesIndex = Convert.ToInt32(textbox.ID);
                            eDocument.Server.Administrator.eDocument.Server.Services.DependentXPath dependentValueTemp = _innerAdapter.DependentXPath[dependentValuesIndex];
                            dependentValueTemp.XPath = textbox.Text;
                        } //if
                    } //for
                } //for

                //Run through checkings
                if (!noChanges)
                {
                    log.Debug("Found changes. Persisting data.");
                    
                    //Reinstansiserer proxyen
                    AdministratorService proxy =ServiceLocator.GetService();

                    //Kaller metoden
                    proxy.UpdateXmlAdapter(request);

                    //Oppdaterer status
                    this.SetOkMessage("Verdi lagret.");

                    //fyrer event for å fortelle siden at innholdet er endret
                    OnItemUpdated(new System.EventArgs());

                    //Setter itemmode til view
                    log.Debug("Setting ItemMode = ItemMode.View");
                    this.ItemMode = ItemMode.View;

                    //Gjennoppbygg medlems-nettverket
                    CreateChildControls();
                } //if

                log.Debug("lnkSave_Click() end");
            } //try
            catch (Exception exp)
            {
                //Logs error
                log.Error("[ERR1=D100] [ERR2=22023] [ERR3=33000] [Username = " + SessionData.Consumer.Username + "], FieldRelationID =  " + HttpContext.Current.Request.QueryString["FieldRelationID"] + exp.Message, exp);

                //Sjekker SQLException 2627
                if (exp.Message != null && exp.Message.IndexOf("IX_KeyValue_FieldRelationName_SubscriptionID_FieldValue") != -1)
                {
                    this.SetErrorMessage("Felt med nøkkelverdi '" + keyvalue + "' finnes allerede.");
                }//if
                else
                {
                    this.lblMessage.Text = exp.Message + ": " + exp.StackTrace;
                } //else
            } //catch
        } //lnkSave_Click

        private void lnkCancel_Click(Object sender, ImageClickEventArgs e)
        {
            log.Debug("lnkCancel_Click() start");

            //Setter itemmode til view
            log.Debug("Setting ItemMode = ItemMode.View");
            // No data is sent; the row is rebuilt from _innerAdapter, which still holds the values
            // last loaded or saved.
            this.ItemMode = ItemMode.View;

            //Gjennoppbygg medlems-nettverket
            CreateChildControls();

            log.Debug("lnkCancel_Click() end");
        } //lnkCancel_Click
        #endregion
    } //Adapter
} //Solnozo.Administrator.Controls.FieldRelation.XmlAdapter
