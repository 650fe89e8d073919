/*
 * Builds a form for adding one entry to the field relation held in SessionData: a table with text
 * boxes for the key, for each dependent field that is not itself a relation, and for a from and a
 * to date, plus calendar pickers and links to add or clear. CreateChildControls fills _controls
 * through NewTextBox. lnkCreateItem_Click walks that list in the same order and matches each box
 * by ID to build a CreateIntegrationItemRequest holding one key value and its dependent values.
 * Input errors go to three red labels and stop the send, and a successful send raises ItemCreated.
 * The visibility of the two calendars is kept in control state across postbacks.
 */
namespace Solnozo.Administrator.Controls.FieldRelation
{
  using SessionData = Solnozo.Administrator.SessionData;
  using IntegrationItem = eDocument.Server.Administrator.eDocument.Server.Services.IntegrationItem;
  using System;
  using System.Web;
  using System.Web.UI;
  using System.Web.UI.WebControls;
  using eDocument.Controls.FieldRelations;
  using System.Text;
  using System.Collections;
  using eDocument.Server.Administrator;
  using eDocument.Server.Administrator.eDocument.Server.Services;
  using System.Xml;
  using System.Collections.Generic;
  using global::Common.Logging;
  using eDocument.Core.Util;
  using System.Web.UI.HtmlControls;

  internal sealed class CreateItem : WebControl, System.Web.UI.INamingContainer
  {
    private static ILog log = LogManager.GetLogger(typeof(CreateItem).FullName);
    /// <summary>
    /// Raised only after CreateIntegrationItem returns without an exception.
    /// </summary>
    public event EventHandler ItemCreated;
    public event ItemEventHandler ItemEvent;

    protected Label lblMissingKeyField;
    protected Label lblInvalidFromDate;
    protected Label lblInvalidToDate;
    private ArrayList _controls;
    private TextBox txtFromDate;
    private TextBox txtToDate;
    private Calendar cldFrom;
    private Calendar cldTo;

    private void OnItemCreated(EventArgs e)
    {
      if (this.ItemCreated != null)
        this.ItemCreated(this, e);
    }

    private void OnItemEvent(ItemEventArgs e)
    {
      if (this.ItemEvent != null)
        this.ItemEvent(this, e);
    }

    #region Register and load control state

    override protected void OnInit(EventArgs e)
    {            
      // Without this registration ASP.NET never calls SaveControlState or LoadControlState, and
      // both calendar flags would fall back to false on every postback.
      this.Page.RegisterRequiresControlState(this);

      base.OnInit(e);
    }

    private bool _cldFromVisible = false;
    private bool _cldToVisible = false;

    override protected object SaveControlState()
    {
      // Positions matter: LoadControlState reads index 0 as the from-calendar flag and index 1 as
      // the to-calendar flag, so both methods must change together.
      object[] state = new object[2];
      state[0] = this._cldFromVisible;
      state[1] = this._cldToVisible;

      return state;
    }

    override protected void LoadControlState(object state)
    {
      // With null state, both flags keep their false defaults.
      if (state != null)
      {
        object[] values = (object[])state;
          {
          this._cldFromVisible = (bool)values[0];
          this._cldToVisible = (bool)values[1];

          }
      }
    }

    #endregion

    protected override void CreateChildControls()
    {
      // One row a text box, in the order lnkCreateItem_Click reads _controls: the key (its value
      // box, then its caption box), the dependent fields that are no relations themselves, then
      // the dates.
      Controls.Clear();
      _controls = new ArrayList();
      lblMissingKeyField = new Label();
      lblMissingKeyField.ForeColor = System.Drawing.Color.Red;
      lblInvalidFromDate = new Label();
      lblInvalidFromDate.ForeColor = System.Drawing.Color.Red;
      lblInvalidToDate = new Label();
      lblInvalidToDate.ForeColor = System.Drawing.Color.Red;

      // Without a field relation or key field, no table or text box is made and _controls stays
      // empty. The labels are created but never added to Controls.
      if (SessionData.FieldRelation == null || SessionData.FieldRelation.KeyField == null)
        return;

      Table table = new Table();
      Controls.Add(table);
      FieldWrapper keyField = (FieldWrapper)SessionData.FieldRelation.KeyField;
      // When the consumer has two key fields, a separate value box comes first, with the bare
      // InnerGuid as its ID. Otherwise only the caption box, with ID InnerGuid plus "_caption", is
      // shown, and it carries the key.
      if (ModulHjelper.HasTwoKeyValueFields(SessionData.Consumer))
        AddRow(table, keyField.Caption + " VALUE", NewTextBox(keyField.Field.InnerGuid), null);
      AddRow(table, keyField.Caption, NewTextBox(keyField.Field.InnerGuid + "_caption"), lblMissingKeyField);

      if (SessionData.FieldRelation.DependentFields != null)
      {
        foreach (DependentField dependentField in SessionData.FieldRelation.DependentFields)
        {
          // Each dependent box takes the field's Name as its ID, and lnkCreateItem_Click uses that
          // ID as the FieldName of the DependentValue.
          if (!(dependentField.Field is eDocument.Controls.FieldRelations.FieldRelation))
            AddRow(table, dependentField.Caption, NewTextBox(((eDocument.Core.INameable)dependentField.Field).Name), null);
        }
      }

      // lnkCreateItem_Click picks the date branches by the IDs "___from" and "___to". A dependent
      // field with one of these names would be read as a date.
      txtFromDate = NewTextBox("___from");
      cldFrom = new Calendar();
      // Visibility comes from the control-state flag, so an open calendar stays open when the form
      // is rebuilt.
      cldFrom.Visible = _cldFromVisible;
      cldFrom.SelectionChanged += new EventHandler(cldFrom_SelectionChanged);
      AddRow(table, "Fra dato", txtFromDate, NewLinkButton("[Kalender]", btnShowHideFromCalendar_Click), cldFrom, lblInvalidFromDate);

      txtToDate = NewTextBox("___to");
      cldTo = new Calendar();
      cldTo.Visible = _cldToVisible;
      cldTo.SelectionChanged += new EventHandler(cldTo_SelectionChanged);
      AddRow(table, "Til dato", txtToDate, NewLinkButton("[Kalender]", btnShowHideToCalendar_Click), cldTo, lblInvalidToDate);

      AddRow(table, string.Empty, NewLinkButton("[Legg til]", lnkCreateItem_Click), new LiteralControl("&nbsp;"), NewLinkButton("[Tøm feltene]", lnkEmptyItem_Click));
    }

    private TextBox NewTextBox(string id)
    {
      TextBox textBox = new TextBox();
      textBox.ID = id;
      textBox.Width = Unit.Pixel(300);
      // The order of registration here is the order in which lnkCreateItem_Click and
      // lnkEmptyItem_Click visit the boxes.
      _controls.Add(textBox);
      return textBox;
    }

    private static LinkButton NewLinkButton(string text, EventHandler click)
    {
      LinkButton linkButton = new LinkButton();
      linkButton.Text = text;
      // The input is checked in the handlers, as Item's save does.
      linkButton.CausesValidation = false;
      linkButton.Click += click;
      return linkButton;
    }

    private static void AddRow(Table table, string caption, params Control[] controls)
    {
      TableRow row = new TableRow();
      table.Rows.Add(row);
      row.Cells.Add(new TableCell());
      // The caption is HTML-encoded so it shows as text. The second cell takes all controls and
      // skips nulls, such as the absent label on the key value row.
      row.Cells[0].Text = HttpUtility.HtmlEncode(caption);
      row.Cells.Add(new TableCell());
      foreach (Control control in controls)
      {
        if (control != null)
          row.Cells[1].Controls.Add(control);
      }
    }

    private void lnkCreateItem_Click(object sender, System.EventArgs e)
    {

        // temp keeps "[]" until a key value is read. The duplicate-key message in the outer catch
        // shows whatever temp holds at that point.
        string temp = "[]";

        try
        {
            lblMissingKeyField.Text = String.Empty;

            lblInvalidFromDate.Text = String.Empty;
            lblInvalidToDate.Text = String.Empty;

            var acr = new CreateIntegrationItemRequest();
            acr.IntegrationItem = new IntegrationItem[1];

            var ac = new IntegrationItem();
            acr.IntegrationItem[0] = ac;
            ac.KeyValue = new KeyValue();

            var dps = new List<DependentValue>();

            // Every box is checked even after a failure, so one click can fill all error labels.
            // readyToSend only decides whether the request is sent.
            var readyToSend = true;

            // The ID to look for. With two key fields it is the value box, and i is then moved on
            // to the caption box. With one key field it is the caption box, so keytextbox and
            // textcaption are the same box. For example, with guid G and one field, the loop looks
            // for "G_caption".
            var keyField = ((FieldWrapper)SessionData.FieldRelation.KeyField).Field.InnerGuid;
            if (!ModulHjelper.HasTwoKeyValueFields(SessionData.Consumer))
                keyField += "_caption";

            for (int i = 0; i < _controls.Count; i++)
            {
                var textbox = _controls[i] as TextBox;
                if (textbox != null)
                {
                    if (textbox.ID == keyField)
                    {
                        var keytextbox = _controls[i] as TextBox;

                        if (ModulHjelper.HasTwoKeyValueFields(SessionData.Consumer))
                            i++;

                        TextBox textcaption = _controls[i] as TextBox;

                        // A value is demanded only when there is a separate value box. A caption
                        // is demanded in both layouts.
                        if (ModulHjelper.HasTwoKeyValueFields(SessionData.Consumer) && String.IsNullOrEmpty(keytextbox.Text))
                        {
                            lblMissingKeyField.Text = "Du må angi verdi for " + ((FieldWrapper)SessionData.FieldRelation.KeyField).Caption;
                            readyToSend = false;
                        }
                        else if (String.IsNullOrEmpty(textcaption.Text))
                        {
                            lblMissingKeyField.Text = "Du må angi ledetekst for " + ((FieldWrapper)SessionData.FieldRelation.KeyField).Caption;
                            readyToSend = false;
                        }
                        else
                        {
                            try
                            {
                                // If CreateElement throws for the name NamingUtil makes from the
                                // key text, the catch below reports it and the request is not
                                // sent.
                                XmlDocument xmlDocument = new XmlDocument();
                                XmlElement element = xmlDocument.CreateElement(NamingUtil.Instance.GetName(textbox.Text));
                                temp = keytextbox.Text;
                                ac.KeyValue.CreatedByConsumerID = SessionData.Consumer.Id;
                                ac.KeyValue.eDocumentTemplateID = SessionData.eDocumentTemplateID;
                                ac.KeyValue.FieldCaption = textcaption.Text;
                                ac.KeyValue.FieldValue = temp;
                                ac.KeyValue.FieldRelationID = Guid.Empty;
                                ac.KeyValue.FieldRelationName = SessionData.FieldRelation.Name;
                                // A fresh KeyValueID is made here and later copied to every
                                // DependentValue.
                                ac.KeyValue.KeyValueID = Guid.NewGuid();
                                ac.KeyValue.SubscriptionID = SessionData.SubscriptionID;
                                // A ParentKeyValueID that does not parse as a Guid throws into the
                                // same catch as a bad key name.
                                ac.KeyValue.ParentKeyValueID = String.IsNullOrEmpty(Page.Request.QueryString["ParentKeyValueID"]) ? Guid.Empty : new Guid(Page.Request.QueryString["ParentKeyValueID"]);

                                if (SessionData.UseSpecificSortSequence)
                                {
                                    // With a specific sort order, the new item goes after the
                                    // existing ones. For example, with 4 items in
                                    // SessionData.IntegrationItems it gets Sequence 4.
                                    ac.KeyValue.Sequence = SessionData.IntegrationItems.Count;
                                }
                            }
                            catch (Exception ex)
                            {
                                var sb = new StringBuilder();
                                sb.Append(((FieldWrapper)SessionData.FieldRelation.KeyField).Caption);
                                sb.Append(" inneholder et eller flere ugyldige tegn: ");

                                bool foundChar = false;
                                string invalidChar = "";

                                // The reported character is the one right after the first
                                // apostrophe in the exception message, and it is used only when a
                                // second apostrophe follows. For a message containing 'x', it
                                // yields x. Otherwise the whole message is shown, encoded.
                                int pos = ex.Message.IndexOf("'");
                                if (pos != -1)
                                {
                                    int pos2 = ex.Message.IndexOf("'", pos + 1);
                                    if (pos2 != -1 && pos2 > pos)
                                    {
                                        invalidChar = ex.Message.Substring(pos + 1, 1);
                                        foundChar = true;
                                    }
                                }

                                if (foundChar)
                                {
                                    sb.Append(HttpUtility.HtmlEncode(invalidChar));
                                }
                                else
                                {
                                    sb.Append(HttpUtility.HtmlEncode(ex.Message));
                                }

                                readyToSend = false;
                                lblMissingKeyField.Text = sb.ToString();

                            }
                        }
                    }
                    else if (textbox.ID == "___from")
                    {
                        // An empty box leaves StartDate unset. A filled one is parsed and stored
                        // as a string, both in the current culture. Only a FormatException becomes
                        // a label message.
                        if (textbox.Text.Length > 0)
                        {
                            try
                            {
                                ac.KeyValue.StartDate = Convert.ToDateTime(textbox.Text).ToString();
                            }
                            catch (FormatException)
                            {
                                lblInvalidFromDate.Text = "Ugyldig dato. Dato skal være på formatet DD.MM.YYYY.";
                                readyToSend = false;
                            }
                        }
                    }
                    else if (textbox.ID == "___to")
                    {
                        // Same rules as the from date, applied to EndDate.
                        if (textbox.Text.Length > 0)
                        {
                            try
                            {
                                ac.KeyValue.EndDate = Convert.ToDateTime(textbox.Text).ToString();
                            }
                            catch (FormatException)
                            {
                                lblInvalidToDate.Text = "Ugyldig dato. Dato skal være på formatet DD.MM.YYYY.";
                                readyToSend = false;
                            }
                        }
                    }
                    else
                    {
                        // Any other box is a dependent field, identified by its ID.
                        var dp = new DependentValue();
                        dp.DependentValueID = Guid.NewGuid();
                        dp.FieldName = textbox.ID;
                            dp.FieldValue = textbox.Text;
                        // If this box is the relation's KeyValueField, its text replaces the
                        // FieldValue set from the key box. Key rows come first in _controls, so
                        // this later write wins.
                        if (SessionData.FieldRelation.KeyValueField != null)
                        {
                            if (textbox.ID == SessionData.FieldRelation.KeyValueField.Name)
                            {
                                ac.KeyValue.FieldValue = textbox.Text;
                            }
                        }
                        dps.Add(dp);
                    }
                }
            }

            if (readyToSend)
            {
                // KeyValueIDs are linked after the loop, so every dependent value gets the id
                // however the boxes were ordered. With no dependent boxes, ac.DependentValue stays
                // unset.
                if (dps.Count > 0)
                {
                    ac.DependentValue = dps.ToArray();
                    for (int i = 0; i < ac.DependentValue.Length; i++)
                    {
                        ac.DependentValue[i].KeyValueID = ac.KeyValue.KeyValueID;
                    }
                }
                // Errors from the service call fall to the outer catch, and ItemCreated is then
                // not raised.
                AdministratorService service = ServiceLocator.GetService();
                service.CreateIntegrationItem(acr);
                
                OnItemCreated(new EventArgs());
            }
        }
        catch (Exception ex)
        {
            // Every failure is logged with the user name and the FieldRelationID from the query
            // string. Only an error whose message names
            // IX_KeyValue_FieldRelationName_SubscriptionID_FieldValue becomes a label text; for
            // example, key "A" shows its message with 'A'. All other errors are rethrown.
            log.Error("[ERR1=D100] [ERR2=22022] [ERR3=33000] [Username = " + SessionData.Consumer.Username + "], FieldRelationID =  " + HttpContext.Current.Request.QueryString["FieldRelationID"] + ex.Message, ex);
            
            if (ex.Message != null && ex.Message.IndexOf("IX_KeyValue_FieldRelationName_SubscriptionID_FieldValue") > -1)
            {
                lblMissingKeyField.Text = "Felt med nøkkelverdi '" + HttpUtility.HtmlEncode(temp) + "' finnes allerede.";
            }
            else
            {
                throw;
            }
            
        }
    }

    private void cldFrom_SelectionChanged(object sender, System.EventArgs e)
    {
      // ToShortDateString uses the current culture, the same culture Convert.ToDateTime parses
      // with when the item is added.
      txtFromDate.Text = ((Calendar)sender).SelectedDate.ToShortDateString();
    }

    private void cldTo_SelectionChanged(object sender, System.EventArgs e)
    {
      txtToDate.Text = ((Calendar)sender).SelectedDate.ToShortDateString();
    }

    private void btnShowHideFromCalendar_Click(object sender, System.EventArgs e)
    {
      // The flag is saved in control state, so the toggle holds on the next postback.
      _cldFromVisible = !_cldFromVisible;
      cldFrom.Visible = _cldFromVisible;
    }

    private void btnShowHideToCalendar_Click(object sender, System.EventArgs e)
    {
      _cldToVisible = !_cldToVisible;
      cldTo.Visible = _cldToVisible;
    }

    private void lnkEmptyItem_Click(object sender, System.EventArgs e)
    {
      // Clears every text box, the dates included. Calendar visibility and label texts stay as
      // they are.
      if (_controls != null && _controls.Count > 0)
      {
        for (int i = 0; i < _controls.Count; i++)
        {
          TextBox textbox = _controls[i] as TextBox;
          if (textbox != null)
          {
            textbox.Text = String.Empty;
          }
        }
      }
    }
  }
}
