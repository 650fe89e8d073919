/*
 * Renders one integration item, a key value with its dependent values and a start and end date, as
 * a table row for the field relation held in session. In view mode the row has read-only cells
 * with move, delete and edit buttons; in edit mode it has text boxes with save and cancel buttons.
 * The mode is kept in control state so each postback rebuilds the same kind of row, and
 * CreateChildControls chooses CreateView or CreateEdit from it. Click handlers change the mode and
 * rebuild the row, or send items to the administrator service from the service locator. Changes
 * are reported to the owner through ItemUpdated and ItemDeleted.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace Solnozo.Administrator.Controls.FieldRelation
{
	/// <summary>
	/// Acts as a naming container so the fixed IDs given to its buttons and text boxes, such as
	/// lnkEdit or ___from, stay unique when many rows sit in the same table.
	/// </summary>
	internal sealed class Item : TableRow, INamingContainer
	{
		private static global::Common.Logging.ILog log = global::Common.Logging.LogManager.GetLogger(typeof(Item).FullName);

		/// <summary>
		/// Raised after a save that sent changes to the service, and after a successful or
		/// attempted move up or down.
		/// </summary>
		public event EventHandler ItemUpdated;
		/// <summary>
		/// Raised at the end of a delete, also when resequencing the siblings failed and only the
		/// message label was set.
		/// </summary>
		public event EventHandler ItemDeleted;

		/// <summary>
		/// Does nothing when no handler is attached.
		/// </summary>
		private void OnItemUpdated(EventArgs e)
		{
			if (ItemUpdated != null)
			{
				ItemUpdated(this, e);
			}
		}
		private void OnItemDeleted(EventArgs e)
		{

			if (ItemDeleted != null)
			{
				ItemDeleted(this, e);
			}
		}


		/// <summary>
		/// This is the same object that the service request sends, so edits are written straight
		/// into it; lnkSave_Click restores the value and caption by hand when a save is rejected.
		/// </summary>
		private eDocument.Server.Administrator.eDocument.Server.Services.IntegrationItem _innerItem = null;
		/// <summary>
		/// Only CreateEdit assigns this field, so it stays null until the row has been built in
		/// edit mode; the message helpers check for null before using it.
		/// </summary>
		private Label lblMessage;

		/// <summary>
		/// When false, view mode leaves out the delete and edit buttons and the source link cell;
		/// the constructor sets it to true.
		/// </summary>
		private bool _enableEdit = false;

		public bool EnableEdit
		{
			get { return _enableEdit; }
			set { _enableEdit = value; }
		}

		/// <summary>
		/// Starts in View and is carried across postbacks by SaveControlState and LoadControlState
		/// rather than view state.
		/// </summary>
		private ItemMode _itemMode = ItemMode.View;
		public ItemMode ItemMode
		{
			get { return _itemMode; }
			set { _itemMode = value; }
		}

		public Item(eDocument.Server.Administrator.eDocument.Server.Services.IntegrationItem innerItem)
		{
			_innerItem = innerItem;
			EnableEdit = true;
		}

		/// <summary>
		/// Registration is what makes ASP.NET call SaveControlState and LoadControlState for this
		/// row, so it has to happen during init.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			Page.RegisterRequiresControlState(this);

			base.OnInit(e);
		}

		/// <summary>
		/// The boxed enum is the whole control state, so the mode is the only thing this row
		/// carries between requests.
		/// </summary>
		protected override object SaveControlState()
		{
			return _itemMode;
		}

		/// <summary>
		/// On a first request there is no state, and the default View mode is kept.
		/// </summary>
		protected override void LoadControlState(object state)
		{
			if (state != null)
				_itemMode = (ItemMode)state;
		}

		/// <summary>
		/// Finds the dependent field whose name matches the value's FieldName and turns its index
		/// into a cell position. With a specific sort sequence three leading cells plus the caption
		/// come first, so it adds 4; otherwise only the caption comes first, so it adds 1. For
		/// example, the second field (i = 1) gives 5 or 2. The result is -1 when there is no
		/// session relation, no fields or no match.
		/// </summary>
		private static int GetIndexOfDependentValue(eDocument.Controls.FieldRelations.FieldRelation.DependentValue dependentValue)
		{
			if (SessionData.FieldRelation != null)
			{
				if (SessionData.FieldRelation.DependentFields != null && SessionData.FieldRelation.DependentFields.Count > 0)
				{
					for (int i = 0; i < SessionData.FieldRelation.DependentFields.Count; i++)
					{
						if (SessionData.FieldRelation.DependentFields[i] != null)
						{
							if (string.Compare(((eDocument.Core.INameable)SessionData.FieldRelation.DependentFields[i].Field).Name, dependentValue.FieldName, false) == 0)
							{
								if (SessionData.UseSpecificSortSequence)
								{
									return i + 4;
								}
								else
								{
									return i + 1;
								}
							}
						}
					}
				}
			}
			return -1;
		}

		/// <summary>
		/// Matches by exact, case-sensitive name against the item's values and returns the first
		/// match, or null when the item has no values or none match.
		/// </summary>
		private eDocument.Server.Administrator.eDocument.Server.Services.DependentValue GetDependentValueForDependentField(eDocument.Controls.FieldRelations.DependentField dependentField)
		{
			if (_innerItem.DependentValue == null) return null;
			return System.Linq.Enumerable.FirstOrDefault(_innerItem.DependentValue, dependentValue => dependentValue != null && dependentValue.FieldName == ((eDocument.Core.INameable)dependentField.Field).Name);
		}

		/// <summary>
		/// The index is a position in SessionData.FieldRelation.DependentFields, which is the
		/// number CreateEdit uses as the ID of a dependent text box.
		/// </summary>
		private eDocument.Server.Administrator.eDocument.Server.Services.DependentValue GetDependentValueForDependentField(int index)
		{
			return GetDependentValueForDependentField(SessionData.FieldRelation.DependentFields[index]);
		}

		/// <summary>
		/// Clearing first lets the click handlers call this again after changing ItemMode without
		/// doubling the cells, because a table row's controls are its cells.
		/// </summary>
		protected override void CreateChildControls()
		{
			try
			{
				Controls.Clear();
				base.CreateChildControls();
				if (_innerItem != null)
				{
					if (ItemMode == ItemMode.View)
					{
						CreateView();
					}
					else if (ItemMode == ItemMode.Edit)
					{
						CreateEdit();
					}
					else
					{
						// Thrown for any mode other than View and Edit; the catch below logs it
						// and leaves the row with whatever cells were added.
						throw new Exception("Unsupported ItemMode.");
					}
				}
				else
				{
					// A null item gives an empty row and a warning in the log.
					log.Warn("No innerItem found.");
				}
			}
			catch (Exception ex)
			{
				// Any failure while building the row is logged and written to the message label,
				// when it exists, instead of propagating to the page.
				log.Error(ex.Message, ex);
				// In view mode the label is usually null, so there the error only goes to the log.
				if (lblMessage != null)
					lblMessage.Text = ex.Message + ": " + ex.StackTrace;
			}
		}

		private void CreateView()
		{
			log.Debug("CreateView() start");
			// Without a key value no cells are built at all, in view or edit mode.
			if (_innerItem.KeyValue != null)
			{
				TableCell tableCell = new TableCell();

				// The sort sequence adds three leading cells: the sequence number, a move-up
				// button and a move-down button. CreateEdit adds three empty cells in the same
				// place so the columns stay aligned.
				if (SessionData.UseSpecificSortSequence)
				{
					tableCell.Text = _innerItem.KeyValue.Sequence.ToString();
					tableCell.HorizontalAlign = HorizontalAlign.Right;
					Cells.Add(tableCell);

					ImageButton upImageButton = new ImageButton();
					upImageButton.Click += new ImageClickEventHandler(this.lnkMoveUp_Click);
					upImageButton.ToolTip = "Flytt opp";
					upImageButton.AlternateText = "Flytt opp"; 
					upImageButton.ImageUrl = "Images/icons/flyttopp.gif";
					upImageButton.ID = "lnkMoveUp";
					upImageButton.Width = Unit.Pixel(18);
					upImageButton.Height = Unit.Pixel(18);

					tableCell = new TableCell();
					tableCell.Controls.Add(upImageButton);
					Cells.Add(tableCell);

					ImageButton downImageButton = new ImageButton();
					downImageButton.Click += new ImageClickEventHandler(this.lnkMoveDown_Click);
					downImageButton.ToolTip = "Flytt ned";
					downImageButton.AlternateText = "Flytt ned"; 
					downImageButton.ImageUrl = "Images/icons/flyttned.gif";
					downImageButton.ID = "lnkMoveDown";
					downImageButton.Width = Unit.Pixel(18);
					downImageButton.Height = Unit.Pixel(18);

					tableCell = new TableCell();
					tableCell.Controls.Add(downImageButton);
					Cells.Add(tableCell);
				}

				// The separate value column appears only for consumers with two key value fields;
				// otherwise the caption alone identifies the item.
				if (ModulHjelper.HasTwoKeyValueFields(SessionData.Consumer))
				{
					tableCell = new TableCell();
					// Encoded because the Text of a table cell is written out as raw HTML.
					tableCell.Text = HttpUtility.HtmlEncode(_innerItem.KeyValue.FieldValue);
					Cells.Add(tableCell);
				}


				tableCell = new TableCell();
				tableCell.Text = HttpUtility.HtmlEncode(_innerItem.KeyValue.FieldCaption);
				Cells.Add(tableCell);

				// Adds one cell per dependent field, in the order of DependentFields, and
				// CreateEdit follows the same order.
				if (SessionData.FieldRelation.DependentFields != null && SessionData.FieldRelation.DependentFields.Count > 0)
				{
					foreach (eDocument.Controls.FieldRelations.DependentField dependentField in SessionData.FieldRelation.DependentFields)
					{
						tableCell = new TableCell();
						Cells.Add(tableCell);
						// A dependent field that is itself a field relation has no plain value
						// here. It gets a link to ShowFieldRelation.aspx that passes this key
						// value and the current relation as the parent, with each query value
						// URL-encoded.
						if (dependentField.Field is eDocument.Controls.FieldRelations.FieldRelation fieldRelation)
						{
							tableCell.Text = string.Format("<a href='ShowFieldRelation.aspx?FieldRelationID=&amp;FieldRelationCaption={1}&amp;FieldRelationName={2}&amp;ParentKeyValueID={3}&amp;ParentKeyValueCaption={4}&amp;ParentFieldRelationName={5}'>{6}</a>", 
								                           fieldRelation.Id, HttpUtility.UrlEncode(fieldRelation.Caption), HttpUtility.UrlEncode(fieldRelation.Name), HttpUtility.UrlEncode(Convert.ToString(_innerItem.KeyValue.KeyValueID)), HttpUtility.UrlEncode(_innerItem.KeyValue.FieldCaption), HttpUtility.UrlEncode(SessionData.FieldRelation.Name) ,"Rediger" );
						}
						else
						{
							// Other fields show the item's matching value, or an empty cell when
							// the item has none.
							eDocument.Server.Administrator.eDocument.Server.Services.DependentValue dependentValue = GetDependentValueForDependentField(dependentField);
							if (dependentValue != null)
								tableCell.Text = HttpUtility.HtmlEncode(dependentValue.FieldValue);
						}
						
					}
					log.Debug("Created " + Cells.Count + " cells");
				}
				else
				{
					log.Debug("No dependentValue for item.");
				}
				tableCell = new TableCell();
				// Dates are stored as strings and parsed with the current culture. A start date
				// that cannot be parsed is logged and leaves its cell empty, but the row is still
				// built.
				if (_innerItem.KeyValue.StartDate != null && _innerItem.KeyValue.StartDate.Length > 0)
				{
					try
					{
						tableCell.Text = Convert.ToDateTime(_innerItem.KeyValue.StartDate).ToString("d");
					}
					catch (Exception ex)
					{
						log.Error("Failed to convert StartDate to DateTime. StartDate = [" + _innerItem.KeyValue.StartDate + "]: " + ex.Message, ex);
						if (lblMessage != null)
							lblMessage.Text = ex.Message + ": " + ex.StackTrace;
					}
				}
				Cells.Add(tableCell);

				tableCell = new TableCell();
				// The end date is parsed without its own try, so a value that cannot be parsed
				// goes to the catch in CreateChildControls, and the row ends before this cell.
				if (_innerItem.KeyValue.EndDate != null && _innerItem.KeyValue.EndDate.Length > 0)
				{
					tableCell.Text = Convert.ToDateTime(_innerItem.KeyValue.EndDate).ToString("d");
				}
				Cells.Add(tableCell);

				if (EnableEdit)
				{
					// Only items from user input get delete and edit buttons. Items from another
					// source show a link built from SourceComment that opens in a new window.
					if (_innerItem.Source == eDocument.Server.Administrator.eDocument.Server.Services.IntegrationItemSource.UserInput)
					{
						ImageButton imageButtonDelete = new ImageButton();
						imageButtonDelete.Click += new ImageClickEventHandler(this.lnkDelete_Click);
						// If the browser confirm returns false, the postback and the server-side
						// delete are cancelled.
						imageButtonDelete.OnClientClick = "javascript:return confirm('Er du sikker på at du vil slette?');";
						imageButtonDelete.ToolTip = "Slett";
						imageButtonDelete.AlternateText = "Slett";
						imageButtonDelete.ImageUrl = "Images/icons/slett.gif";
						imageButtonDelete.ID = "lnkDelete";
						imageButtonDelete.Width = Unit.Pixel(18);
						imageButtonDelete.Height = Unit.Pixel(18);

						tableCell = new TableCell();
						tableCell.Controls.Add(imageButtonDelete);
						Cells.Add(tableCell);

						ImageButton imageButtonEdit = new ImageButton();
						imageButtonEdit.Click += new ImageClickEventHandler(this.lnkEdit_Click);
						imageButtonEdit.ToolTip = "Endre";
						imageButtonEdit.AlternateText = "Endre";
						imageButtonEdit.ImageUrl = "Images/icons/endre.gif";
						imageButtonEdit.ID = "lnkEdit";
						imageButtonEdit.Width = Unit.Pixel(18);
						imageButtonEdit.Height = Unit.Pixel(18);
						// The edit button shares the delete button's cell, with two non-breaking
						// spaces between them.
						tableCell.Controls.Add(new LiteralControl("&nbsp;&nbsp;"));
						tableCell.Controls.Add(imageButtonEdit);
					}
					else
					{
						tableCell = new TableCell();
						HtmlAnchor link = new HtmlAnchor();
						link.Target = "_blank";
						link.HRef = _innerItem.SourceComment;
						link.Title = _innerItem.SourceComment;
						link.InnerText = _innerItem.SourceComment;
						tableCell.Controls.Add(link);
						Cells.Add(tableCell);
					}
				}
			}
			else
			{
				log.Warn("No KeyValue found in innerItem.");
			}
			log.Debug("CreateView() end");
		}

		/// <summary>
		/// Builds the same columns as CreateView, but with inputs, so the edit row lines up with
		/// the rows around it that are in view mode.
		/// </summary>
		private void CreateEdit()
		{
			if (_innerItem.KeyValue != null)
			{
				TableCell tableCell;

				if (SessionData.UseSpecificSortSequence)
				{
					tableCell = new TableCell();
					Cells.Add(tableCell);

					tableCell = new TableCell();
					Cells.Add(tableCell);

					tableCell = new TableCell();
					Cells.Add(tableCell);
				}

				if (ModulHjelper.HasTwoKeyValueFields(SessionData.Consumer))
				{
					tableCell = new TableCell();
					TextBox valueTextBox = new TextBox();
					// lnkSave_Click finds these text boxes by these exact IDs, so changing an ID
					// here means changing it there too.
					valueTextBox.ID = "___keyvalue_VALUE";
					valueTextBox.Text = _innerItem.KeyValue.FieldValue;
					valueTextBox.Width = Unit.Percentage(100);
					tableCell.Controls.Add(valueTextBox);
					Cells.Add(tableCell);
				}

				tableCell = new TableCell();
				TextBox captionTextBox = new TextBox();
				captionTextBox.ID = "___keyvalue_CAPTION";
				captionTextBox.Text = _innerItem.KeyValue.FieldCaption;
				captionTextBox.Width = Unit.Percentage(100);
				tableCell.Controls.Add(captionTextBox);
				Cells.Add(tableCell);

				if (SessionData.FieldRelation.DependentFields != null && SessionData.FieldRelation.DependentFields.Count > 0)
				{
					for (int i = 0; i < SessionData.FieldRelation.DependentFields.Count; i++)
					{
						eDocument.Controls.FieldRelations.DependentField dependentField = SessionData.FieldRelation.DependentFields[i];
						tableCell = new TableCell();
						Cells.Add(tableCell);

						// Relation-type dependent fields stay links in edit mode, with fewer
						// parameters, because they are edited on their own page.
						if (dependentField.Field is eDocument.Controls.FieldRelations.FieldRelation fieldRelation)
						{
							tableCell.Text = string.Format("<a href='ShowFieldRelation.aspx?FieldRelationID=&amp;FieldRelationCaption={1}&amp;FieldRelationName={2}&amp;ParentKeyValueID={3}'>{4}</a>",
								fieldRelation.Id, HttpUtility.UrlEncode(fieldRelation.Caption), HttpUtility.UrlEncode(fieldRelation.Name) ,HttpUtility.UrlEncode(Convert.ToString(_innerItem.KeyValue.KeyValueID)),  "Rediger");
						}
						else
						{
							eDocument.Server.Administrator.eDocument.Server.Services.DependentValue dependentValue = GetDependentValueForDependentField(dependentField);
							if (dependentValue != null)
							{
								captionTextBox = new TextBox();
								// The ID is the field's index i in DependentFields, and
								// lnkSave_Click turns it back into a number to find the value.
								// When the item has no value for a field, no text box is added and
								// nothing is saved for it.
								captionTextBox.ID = i.ToString();
								captionTextBox.Text = dependentValue.FieldValue;
								captionTextBox.Width = Unit.Percentage(100);
								tableCell.Controls.Add(captionTextBox);

							}
						}
					}
				}
				else
				{
					log.Debug("No dependentValue for item.");
				}
				tableCell = new TableCell();

				TextBox fromDateTextBox = new TextBox();
				fromDateTextBox.ID = "___from";
				// The text box is limited to ten characters, enough for a short-format date, which
				// is also how an existing date is shown here.
				fromDateTextBox.MaxLength = 10;
				if (_innerItem.KeyValue.StartDate != null && _innerItem.KeyValue.StartDate.Length > 0)
				{
					fromDateTextBox.Text = Convert.ToDateTime(_innerItem.KeyValue.StartDate).ToString("d");
				}
				fromDateTextBox.Width = Unit.Percentage(100);
				tableCell.Controls.Add(fromDateTextBox);
				Cells.Add(tableCell);

				tableCell = new TableCell();
				TextBox toDateTextBox = new TextBox();
				toDateTextBox.ID = "___to";
				toDateTextBox.MaxLength = 10;
				if (_innerItem.KeyValue.EndDate != null && _innerItem.KeyValue.EndDate.Length > 0)
				{
					toDateTextBox.Text = Convert.ToDateTime(_innerItem.KeyValue.EndDate).ToString("d");
				}
				toDateTextBox.Width = Unit.Percentage(100);
				tableCell.Controls.Add(toDateTextBox);
				Cells.Add(tableCell);

				ImageButton imageButtonSave = new ImageButton();

				imageButtonSave.Click += new ImageClickEventHandler(this.lnkSave_Click);
				imageButtonSave.AlternateText = "Lagre";
				imageButtonSave.ToolTip = "Lagre";
				imageButtonSave.ImageUrl = "Images/icons/lagre.gif";
				// Save and cancel skip page validation, so other validators on the page cannot
				// block them; lnkSave_Click checks the input itself.
				imageButtonSave.CausesValidation = false;
				imageButtonSave.ID = "lnkSave";

				tableCell = new TableCell();
				tableCell.Controls.Add(imageButtonSave);
				Cells.Add(tableCell);

				ImageButton imageButtonCancel = new ImageButton();
				imageButtonCancel.Click += new ImageClickEventHandler(this.lnkCancel_Click);
				imageButtonCancel.ToolTip = "Avbryt";
				imageButtonCancel.AlternateText = "Avbryt";
				imageButtonCancel.ImageUrl = "Images/icons/avbryt.gif";
				imageButtonCancel.CausesValidation = false;
				imageButtonCancel.ID = "lnkCancel";
				tableCell.Controls.Add(new LiteralControl("&nbsp;&nbsp;"));
				tableCell.Controls.Add(imageButtonCancel);

				// Create message label..
				tableCell = new TableCell();
				// The label is created in the last cell, and only from here on can the message
				// helpers and catch blocks show text to the user.
				lblMessage = new Label();
				lblMessage.Text = string.Empty;
				tableCell.Controls.Add(lblMessage);
				tableCell.BackColor = System.Drawing.Color.Transparent;

				Cells.Add(tableCell);
			}
			else
			{
				log.Warn("No KeyValue found in innerItem.");
			}
		}

		/// <summary>
		/// The three message helpers differ only in colour (green, red, orange-red), and each does
		/// nothing until edit mode has created the label.
		/// </summary>
		private void SetOkMessage(string message)
		{
			if (lblMessage != null)
			{
				lblMessage.ForeColor = System.Drawing.Color.Green;
				lblMessage.Text = message;
			}
		}

		private void SetErrorMessage(string message)
		{
			if (lblMessage != null)
			{
				lblMessage.ForeColor = System.Drawing.Color.Red;
				lblMessage.Text = message;
			}
		}

		private void SetWarnMessage(string message)
		{
			if (lblMessage != null)
			{
				lblMessage.ForeColor = System.Drawing.Color.OrangeRed;
				lblMessage.Text = message;
			}
		}

		private void ClearMessage()
		{
			if (lblMessage != null)
			{
				lblMessage.Text = string.Empty;
			}
		}


		/// <summary>
		/// The mode is set to View before the service calls, so the rebuilt row will not be in edit
		/// mode after the delete.
		/// </summary>
		private void lnkDelete_Click(Object sender, ImageClickEventArgs e)
		{
			log.Debug("lnkDelete_Click() start");

			log.Debug("Setting ItemMode = ItemMode.View");
			ItemMode = ItemMode.View;

			var deleteIntegrationItemRequest = new eDocument.Server.Administrator.eDocument.Server.Services.DeleteIntegrationItemRequest();
			deleteIntegrationItemRequest.IntegrationItem = new eDocument.Server.Administrator.eDocument.Server.Services.IntegrationItem[1];
			deleteIntegrationItemRequest.IntegrationItem[0] = _innerItem;

			var administratorService = eDocument.Server.Administrator.ServiceLocator.GetService();
			administratorService.DeleteIntegrationItem(deleteIntegrationItemRequest);

			// With a specific sort order, the gap left by the deleted item is closed. Each sibling
			// under the same parent with a higher sequence moves down by one. For example,
			// deleting 2 from 0–4 turns 3 and 4 into 2 and 3, which are then sent in one update.
			if (SessionData.UseSpecificSortSequence)
			{
				int deletedSequence = _innerItem.KeyValue.Sequence;

				var updateIntegrationItemRequest = new eDocument.Server.Administrator.eDocument.Server.Services.UpdateIntegrationItemRequest();

				eDocument.Server.Administrator.eDocument.Server.Services.IntegrationItem[] innerItemList = administratorService.GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueID(SessionData.SubscriptionID, SessionData.FieldRelation.Name, _innerItem.KeyValue.ParentKeyValueID);
				for (int i = 0; i < innerItemList.Length; i++)
				{
					if (innerItemList[i].KeyValue.Sequence > deletedSequence)
					{
						innerItemList[i].KeyValue.Sequence -= 1;
					}
				}
				// The update is sent only when the parent still has items; an error from it is
				// shown in the label, and the delete itself is not undone.
				if (innerItemList.Length > 0)
				{
					try
					{
						updateIntegrationItemRequest.IntegrationItem = innerItemList;

						administratorService.UpdateIntegrationItem(updateIntegrationItemRequest);
					}
					catch (Exception ex)
					{
						lblMessage.Text = ex.Message + ": " + ex.StackTrace;
					}
				}
			}

			OnItemDeleted(new EventArgs());

			log.Debug("lnkDelete_Click() end");
		}

		/// <summary>
		/// Rebuilding at once shows the text boxes in this response. Control state then carries
		/// Edit to the next postback, so the save and cancel buttons exist again to receive their
		/// click.
		/// </summary>
		private void lnkEdit_Click(Object sender, ImageClickEventArgs e)
		{
			log.Debug("lnkEdit_Click() start");

			log.Debug("Setting ItemMode = ItemMode.Edit");
			ItemMode = ItemMode.Edit;

			CreateChildControls();


			log.Debug("lnkEdit_Click() end");
		}

		/// <summary>
		/// Reads the neighbour at index Sequence - 1 of the session's item list, which relies on
		/// each item's sequence being its position there. For example, sequence 3 swaps with the
		/// item at index 2. The first item is compared by reference and has nothing above it.
		/// </summary>
		private void lnkMoveUp_Click(Object sender, ImageClickEventArgs e)
		{
			log.Debug("lnkMoveUp_Click() start");

			var integrationItems = (eDocument.Server.Administrator.eDocument.Server.Services.IntegrationItem[])SessionData.IntegrationItems.ToArray(typeof(eDocument.Server.Administrator.eDocument.Server.Services.IntegrationItem));

			eDocument.Server.Administrator.eDocument.Server.Services.IntegrationItem item1 = _innerItem;
			if (item1 != integrationItems[0])
			{
				eDocument.Server.Administrator.eDocument.Server.Services.IntegrationItem item2 = integrationItems[_innerItem.KeyValue.Sequence - 1];
				swapItemSequence(item1, item2);
				OnItemUpdated(new EventArgs());
			}

			log.Debug("lnkMoveUp_Click() end");
		}

		/// <summary>
		/// Mirrors the move up with index Sequence + 1, and does nothing for the item that is last
		/// by reference in the session list.
		/// </summary>
		private void lnkMoveDown_Click(Object sender, ImageClickEventArgs e)
		{
			log.Debug("lnkMoveDown_Click() start");

			var integrationItems = (eDocument.Server.Administrator.eDocument.Server.Services.IntegrationItem[])SessionData.IntegrationItems.ToArray(typeof(eDocument.Server.Administrator.eDocument.Server.Services.IntegrationItem));

			eDocument.Server.Administrator.eDocument.Server.Services.IntegrationItem item1 = _innerItem;
			if (item1 != integrationItems[integrationItems.Length-1])
			{
				eDocument.Server.Administrator.eDocument.Server.Services.IntegrationItem item2 = integrationItems[_innerItem.KeyValue.Sequence + 1];
				swapItemSequence(item2, item1);
				OnItemUpdated(new EventArgs());
			}

			log.Debug("lnkMoveDown_Click() end");
		}

		/// <summary>
		/// Swaps the two sequence numbers in memory first and then sends both items in one update.
		/// If the call fails, the local objects keep the swapped numbers.
		/// </summary>
		private void swapItemSequence(eDocument.Server.Administrator.eDocument.Server.Services.IntegrationItem item1,
									  eDocument.Server.Administrator.eDocument.Server.Services.IntegrationItem item2)
		{
			log.Debug("swapItemSequence() start");

			int sequence1 = item1.KeyValue.Sequence;
			int sequence2 = item2.KeyValue.Sequence;

			item1.KeyValue.Sequence = sequence2;
			item2.KeyValue.Sequence = sequence1;

			try
			{
				var updateIntegrationItemRequest = new eDocument.Server.Administrator.eDocument.Server.Services.UpdateIntegrationItemRequest();
				updateIntegrationItemRequest.IntegrationItem = new eDocument.Server.Administrator.eDocument.Server.Services.IntegrationItem[2];
				updateIntegrationItemRequest.IntegrationItem[0] = item1;
				updateIntegrationItemRequest.IntegrationItem[1] = item2;

				var administratorService = eDocument.Server.Administrator.ServiceLocator.GetService();
				administratorService.UpdateIntegrationItem(updateIntegrationItemRequest);
			}
			catch (Exception ex)
			{
				// The log entry adds the user name and the FieldRelationID query parameter to the
				// exception message.
				log.Error("[ERR1=D100] [ERR2=22023] [ERR3=33000] [Username = " + SessionData.Consumer.Username + "], FieldRelationID =  " + HttpContext.Current.Request.QueryString["FieldRelationID"] + ex.Message, ex);
				lblMessage.Text = ex.Message + ": " + ex.StackTrace;
			}

			log.Debug("swapItemSequence() end");
		}

		/// <summary>
		/// The original value and caption are saved first so they can be put back when validation
		/// fails or the key value is a duplicate; dates and dependent values are not restored.
		/// currentKeyValueValue keeps "[]" unless a separate value box was read.
		/// </summary>
		private void lnkSave_Click(Object sender, ImageClickEventArgs e)
		{
			string currentKeyValueValue = "[]";
			string originalValueFieldValue = _innerItem.KeyValue.FieldValue;
			string originalValueFieldCaption = _innerItem.KeyValue.FieldCaption;
			try
			{
				log.Debug("lnkSave_Click() start");

				bool changesFound = false;
				bool invalidData = false;

				var updateIntegrationItemRequest = new eDocument.Server.Administrator.eDocument.Server.Services.UpdateIntegrationItemRequest();
				updateIntegrationItemRequest.IntegrationItem = new eDocument.Server.Administrator.eDocument.Server.Services.IntegrationItem[1];
				// This is the same reference as _innerItem, so each accepted edit changes the item
				// the row shows, even before anything is sent.
				eDocument.Server.Administrator.eDocument.Server.Services.IntegrationItem innerItem = _innerItem;
				updateIntegrationItemRequest.IntegrationItem[0] = innerItem;

				ArrayList updatedDependentValueItems = new ArrayList();

				// Walks every control in every cell and decides what each text box is by its ID.
				// An invalid box sets an error but does not stop the loop, so when several are
				// wrong the last error message is shown.
				for (int i = 0; i < Cells.Count; i++)
				{
					for (int j = 0; j < Cells[i].Controls.Count; j++)
					{
						if (Cells[i].Controls[j] is TextBox tb)
						{
							if (tb.ID == "___keyvalue_VALUE")
							{
								// Vi har keyValueTextBoxen her.
								if (tb.Text != null && tb.Text.Length > 0)
								{
									// The change is detected before the new text replaces the old
									// value; an empty value box is rejected.
									if (innerItem.KeyValue.FieldValue != tb.Text)
									{
										log.Debug("KeyValue VALUE changed");
										changesFound = true;
									}
									currentKeyValueValue = tb.Text;
									innerItem.KeyValue.FieldValue = tb.Text;
								}
								else
								{
									SetErrorMessage("Du må angi verdi for " + HttpUtility.HtmlEncode(SessionData.FieldRelation.KeyField.Caption));
									invalidData = true;
								}
							}
							else if (tb.ID == "___keyvalue_CAPTION")
							{
								// Vi har keyValueTextBoxen her.
								if (tb.Text != null && tb.Text.Length > 0)
								{
									// When the consumer has only one key value field, the caption
									// also becomes the value, and that value is what the duplicate
									// check reports.
									if (innerItem.KeyValue.FieldCaption != tb.Text)
									{
										log.Debug("KeyValue CAPTION changed");
										changesFound = true;
									}
									innerItem.KeyValue.FieldCaption = tb.Text;

									// Kun hvis det er bare en verdi
									if (!(ModulHjelper.HasTwoKeyValueFields(SessionData.Consumer)))
										innerItem.KeyValue.FieldValue = tb.Text;

								}
								else
								{
									SetErrorMessage("Du må angi ledetekst for " + HttpUtility.HtmlEncode(SessionData.FieldRelation.KeyField.Caption));
									invalidData = true;
								}
							}
							else if (tb.ID == "___from")
							{
								// Vi har fra-dato her.
								if (tb.Text.Length > 0)
								{
									try
									{
										// The stored date string is compared with the typed text,
										// then replaced with the full DateTime.ToString() of the
										// parsed input. An empty box clears the date to null
										// without counting as a change.
										if (innerItem.KeyValue.StartDate != tb.Text)
										{
											log.Debug("FromDate changed");
											changesFound = true;
										}
										innerItem.KeyValue.StartDate = Convert.ToDateTime(tb.Text).ToString();
									}
									catch (FormatException )
									{
										SetErrorMessage("Dato angitt som fra-dato er ikke gyldig: " + HttpUtility.HtmlEncode(tb.Text));
										invalidData = true;
									}
								}
								else
								{
									innerItem.KeyValue.StartDate = null;
								}
							}
							else if (tb.ID == "___to")
							{
								// Vi har til-dato her.
								if (tb.Text.Length > 0)
								{
									try
									{
										if (innerItem.KeyValue.EndDate != tb.Text)
										{
											log.Debug("ToDate changed");
											changesFound = true;
										}
										innerItem.KeyValue.EndDate = Convert.ToDateTime(tb.Text).ToString();
									}
									catch (FormatException )
									{
										SetErrorMessage(lblMessage.Text = "Dato angitt som til-dato er ikke gyldig: " + HttpUtility.HtmlEncode(tb.Text));
										invalidData = true;
									}
								}
								else
								{
									innerItem.KeyValue.EndDate = null;
								}
							}
							else
							{
								// Vi lagrer dependant values
								int index = Convert.ToInt32(tb.ID);

								// Any other text box is taken as a dependent value whose ID is its
								// index in DependentFields. The value returned is an element of
								// innerItem.DependentValue, so editing it in place puts it into
								// the request.
								eDocument.Server.Administrator.eDocument.Server.Services.DependentValue dependentValue = GetDependentValueForDependentField(index);

								if (dependentValue.FieldValue != tb.Text)
								{
									log.Debug("DependentValue changed");
									changesFound = true;

									//if the new value belongs to the key value field, refer to this in the KeyValue.FieldValue
									if (
									    SessionData.FieldRelation.KeyValueField != null
									    && dependentValue.FieldName == SessionData.FieldRelation.KeyValueField.Name
									   )
									{
										// When the changed dependent field is the relation's key
										// value field, the key value's FieldValue follows it, so
										// the two stay the same.
										innerItem.KeyValue.FieldValue = tb.Text;
									}
								}

								dependentValue.FieldValue = tb.Text;
							}
						}
					}
				}

				// If any box is invalid nothing is sent, the row stays in edit mode, and the else
				// branch puts back the original value and caption.
				if (!invalidData)
				{
					if (changesFound)
					{
						log.Debug("Found changes. Persisting data.");

						if (updatedDependentValueItems.Count > 0)
						{
							innerItem.DependentValue = (eDocument.Server.Administrator.eDocument.Server.Services.DependentValue[])updatedDependentValueItems.ToArray(typeof(eDocument.Server.Administrator.eDocument.Server.Services.DependentValue));

							for (int i = 0; i < innerItem.DependentValue.Length; i++)
							{
								innerItem.DependentValue[i].KeyValueID = innerItem.KeyValue.KeyValueID;
							}
						}

						var administratorService = eDocument.Server.Administrator.ServiceLocator.GetService();
						// The request holds only this item, with its key value and dependent
						// values edited in place.
						administratorService.UpdateIntegrationItem(updateIntegrationItemRequest);
						SetOkMessage("Verdi lagret.");

						OnItemUpdated(new EventArgs());
					}
					else
					{
						log.Debug("Found NO changes. NOT persisting data.");
					}

					log.Debug("Setting ItemMode = ItemMode.View");
					// Returns to view mode and rebuilds, whether or not anything was sent.
					ItemMode = ItemMode.View;

					CreateChildControls();

					if (!changesFound)
					{
						SetWarnMessage("Ingen endringer ble gjort. Verdi ikke lagret.");
					}
				}
				else
				{
					_innerItem.KeyValue.FieldValue = originalValueFieldValue;
					_innerItem.KeyValue.FieldCaption = originalValueFieldCaption;			
				}

				log.Debug("lnkSave_Click() end");
			}
			catch (Exception ex)
			{
				log.Error("[ERR1=D100] [ERR2=22023] [ERR3=33000] [Username = " + SessionData.Consumer.Username + "], FieldRelationID =  " + HttpContext.Current.Request.QueryString["FieldRelationID"] + ex.Message, ex);
				// A duplicate key value is recognised by the name of the unique index in the
				// exception message. It gets a readable error and the original value and caption
				// are put back; any other failure writes the message and stack trace to the label.
				if (ex.Message != null && ex.Message.IndexOf("IX_KeyValue_FieldRelationName_SubscriptionID_FieldValue") != -1)
				{
					SetErrorMessage("Felt med nøkkelverdi '" + HttpUtility.HtmlEncode(currentKeyValueValue) + "' finnes allerede.");
					_innerItem.KeyValue.FieldValue = originalValueFieldValue;
					_innerItem.KeyValue.FieldCaption = originalValueFieldCaption;						
				}
				else
				{
					lblMessage.Text = ex.Message + ": " + ex.StackTrace;
				}
			}
		}

		/// <summary>
		/// Nothing from the text boxes has been copied to the item, so returning to view mode and
		/// rebuilding throws away the edits.
		/// </summary>
		private void lnkCancel_Click(Object sender, ImageClickEventArgs e)
		{
			log.Debug("lnkCancel_Click() start");

			log.Debug("Setting ItemMode = ItemMode.View");
			ItemMode = ItemMode.View;

			CreateChildControls();

			log.Debug("lnkCancel_Click() end");
		}
	}
}
