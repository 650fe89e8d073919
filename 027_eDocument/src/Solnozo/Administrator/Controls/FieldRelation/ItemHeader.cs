/*
 * Builds the header row of the field-relation item table, with one sortable link per column and an
 * arrow image on the column currently sorted. The sort column and direction live in the session,
 * so they survive postbacks and are shared with anything else that reads these static properties.
 * Clicking a link updates that state, sorts SessionData.IntegrationItems in place with an
 * ItemComparer, and raises SortChanged so the owning list can rebuild its rows in the new order.
 * Each link's command argument is the column key that ItemComparer.GetSortValue understands.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Common.Logging;

namespace Solnozo.Administrator.Controls.FieldRelation
{
	internal sealed class ItemHeader : TableRow, INamingContainer
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(ItemHeader).FullName);

		/// <summary>
		/// Defaults to the key caption column when nothing is stored in the session yet.
		/// </summary>
		public static string CurrentSortColumn
		{
			get
			{
				if (HttpContext.Current.Session["___currsortclmn"] == null)
					return "keyfieldcaption";
				else
					return (string) HttpContext.Current.Session["___currsortclmn"];
			}
			set { HttpContext.Current.Session["___currsortclmn"] = value; }
		}
		/// <summary>
		/// Defaults to ascending when nothing is stored in the session yet.
		/// </summary>
		public static bool CurrentSortOrderIsAsc
		{
			get
			{
				if (HttpContext.Current.Session["___currsortord"] == null)
					return true;
				else
					return (bool) HttpContext.Current.Session["___currsortord"];
			}
			set { HttpContext.Current.Session["___currsortord"] = value; }
		}

		/// <summary>
		/// Raised after the session list has been re-sorted; ItemList rebuilds its rows from it.
		/// </summary>
		public event EventHandler SortChanged;
		private void OnSortChanged(EventArgs e)
		{
			if (SortChanged != null)
			{
				SortChanged(this, e);
			}
		}
	
		public ItemHeader()
		{
		}
		/// <summary>
		/// Nothing is added unless the session holds a field relation with a key field, so the row
		/// can be empty.
		/// </summary>
		protected override void CreateChildControls()
		{
			base.CreateChildControls ();
			log.Debug("CreateChildControls() start");

			HorizontalAlign = HorizontalAlign.Left;
			if (SessionData.FieldRelation != null)
			{
				if (SessionData.FieldRelation.KeyField != null)
				{
					TableHeaderCell cell;
					// In specific sort sequence mode three narrow blank cells come first, and
					// every sort link below is disabled because the order is fixed.
					if (SessionData.UseSpecificSortSequence)
					{
						cell = new TableHeaderCell();
						cell.VerticalAlign = VerticalAlign.Middle;
						cell.Width = Unit.Pixel(25);
						this.Cells.Add(cell);

						cell = new TableHeaderCell();
						cell.Width = Unit.Pixel(20);
						this.Cells.Add(cell);


						cell = new TableHeaderCell();
						cell.Width = Unit.Pixel(20);
						this.Cells.Add(cell);
	
					}	
					// A second key column, sorted by the key field's value, is shown only when the
					// consumer has two key value fields.
					if(ModulHjelper.HasTwoKeyValueFields(SessionData.Consumer))
					{
						cell = new TableHeaderCell();
						LinkButton lnkSortValue = new LinkButton();
						lnkSortValue.CommandArgument = "keyfieldvalue";
						lnkSortValue.Command += new CommandEventHandler(lnkSort_Command);
						lnkSortValue.Text = ((eDocument.Controls.FieldRelations.FieldWrapper) 
							SessionData.FieldRelation.KeyField).Caption + " VALUE";
						if (SessionData.UseSpecificSortSequence)
							lnkSortValue.Enabled = false;
						HtmlImage imgSortValue = new HtmlImage();

						cell.Controls.Add(lnkSortValue);
						cell.Controls.Add(new LiteralControl("&nbsp;"));
						cell.Controls.Add(imgSortValue);
						cell.VerticalAlign = VerticalAlign.Middle;

						UpdateSortStatus(lnkSortValue, cell, imgSortValue);

						this.Cells.Add(cell);
					}

					cell = new TableHeaderCell();
					LinkButton lnkSortCaption = new LinkButton();
					lnkSortCaption.CommandArgument = "keyfieldcaption";
					lnkSortCaption.Command += new CommandEventHandler(lnkSort_Command);
					lnkSortCaption.Text = ((eDocument.Controls.FieldRelations.FieldWrapper) SessionData.FieldRelation.KeyField).Caption;
					if (SessionData.UseSpecificSortSequence)
						lnkSortCaption.Enabled = false;
					HtmlImage imgSortCaption = new HtmlImage();

					cell.Controls.Add(lnkSortCaption);
					cell.Controls.Add(new LiteralControl("&nbsp;"));
					cell.Controls.Add(imgSortCaption);
					cell.VerticalAlign = VerticalAlign.Middle;

					UpdateSortStatus(lnkSortCaption, cell, imgSortCaption);

					this.Cells.Add(cell);


					if (SessionData.FieldRelation.DependentFields != null && 
						SessionData.FieldRelation.DependentFields.Count > 0)
					{
						for (int i = 0; i < SessionData.FieldRelation.DependentFields.Count; i++)
						{
							if (SessionData.FieldRelation.DependentFields[i] != null)
							{
								// A dependent wrapper without a field is treated as a broken form
								// definition and stops rendering with the form and relation names
								// in the message.
								if (((eDocument.Controls.FieldRelations.FieldWrapper) SessionData.FieldRelation.DependentFields[i]).Field ==  null)
								{
									throw new InvalidOperationException(
										String.Format("Form '{0}' had a FieldRelation '{1}' with a DependentField at index {2} that did not have a Field set.", SessionData.eDocumentTemplateName, SessionData.FieldRelation.Name, i));
								}
								// A dependent field that is itself a field relation gets a plain
								// text header and cannot be sorted.
								if (((eDocument.Controls.FieldRelations.FieldWrapper) SessionData.FieldRelation.DependentFields[i]).Field  is eDocument.Controls.FieldRelations.FieldRelation)
								{
									cell = new TableHeaderCell();
									cell.Text = 
										((eDocument.Controls.FieldRelations.FieldWrapper) SessionData.FieldRelation.DependentFields[i]).Caption;
								}
								else
								{
									cell = new TableHeaderCell();
									lnkSortCaption = new LinkButton();
									// The field's name becomes the sort key, which is what
									// GetSortValue matches against each item's dependent value
									// FieldName.
									lnkSortCaption.CommandArgument = 
										((eDocument.Core.INameable) ((eDocument.Controls.FieldRelations.FieldWrapper) SessionData.FieldRelation.DependentFields[i]).Field).Name;
									lnkSortCaption.Command += new CommandEventHandler(lnkSort_Command);
									lnkSortCaption.Text = 
										((eDocument.Controls.FieldRelations.FieldWrapper) SessionData.FieldRelation.DependentFields[i]).Caption;
									if (SessionData.UseSpecificSortSequence)
										lnkSortCaption.Enabled = false;
									imgSortCaption = new HtmlImage();

									cell.Controls.Add(lnkSortCaption);
									cell.Controls.Add(new LiteralControl("&nbsp;"));
									cell.Controls.Add(imgSortCaption);
									cell.VerticalAlign = VerticalAlign.Middle;

									UpdateSortStatus(lnkSortCaption, cell, imgSortCaption);	
								}
								this.Cells.Add(cell);


								
							}
						}
					}
					//Creating the sortable headers for the StartDate and EndDate
					cell = new TableHeaderCell();
					lnkSortCaption = new LinkButton();
					// These keys are the ones ItemComparer compares as dates rather than as text.
					lnkSortCaption.CommandArgument = "___from";
					lnkSortCaption.Command += new CommandEventHandler(lnkSort_Command);
					lnkSortCaption.Text = "Fra dato";
					if (SessionData.UseSpecificSortSequence)
						lnkSortCaption.Enabled = false;
					imgSortCaption = new HtmlImage();

					cell.Controls.Add(lnkSortCaption);
					cell.Controls.Add(new LiteralControl("&nbsp;"));
					cell.Controls.Add(imgSortCaption);
					cell.VerticalAlign = VerticalAlign.Middle;
					cell.Width = Unit.Pixel(100);
					this.Cells.Add(cell);
					UpdateSortStatus(lnkSortCaption, cell, imgSortCaption);

					cell = new TableHeaderCell();
					lnkSortCaption = new LinkButton();
					lnkSortCaption.CommandArgument = "___to";
					lnkSortCaption.Command += new CommandEventHandler(lnkSort_Command);
					lnkSortCaption.Text = "Til dato";
					if (SessionData.UseSpecificSortSequence)
						lnkSortCaption.Enabled = false;
					imgSortCaption = new HtmlImage();

					cell.Controls.Add(lnkSortCaption);
					cell.Controls.Add(new LiteralControl("&nbsp;"));
					cell.Controls.Add(imgSortCaption);
					cell.Width = Unit.Pixel(100);
					cell.VerticalAlign = VerticalAlign.Middle;
					this.Cells.Add(cell);
					UpdateSortStatus(lnkSortCaption, cell, imgSortCaption);



					// A trailing blank header cell closes the row.
					cell = new TableHeaderCell();
					cell.Width = Unit.Pixel(100);
					this.Cells.Add(cell);
					UpdateSortStatus(lnkSortCaption, cell, imgSortCaption);

				}
			}
			log.Debug("CreateChildControls() end");

		}

		/// <summary>
		/// Shows the up arrow on the current column when ascending and the down arrow when
		/// descending; every other column's image is hidden.
		/// </summary>
		private void UpdateSortStatus(LinkButton lnkSort, TableCell cell, HtmlImage img)
		{
			if (lnkSort.CommandArgument == CurrentSortColumn)
			{
				img.Visible = true;
				if (CurrentSortOrderIsAsc)
				{
					img.Src = "Images/icons/flyttopp.gif";
					img.Height = 10;
				}
				else
				{
					img.Src = "Images/icons/flyttned.gif";
					img.Width = 10;
				}
			}
			else
			{
				img.Visible = false;
			}
		}
		/// <summary>
		/// Clicking the column already sorted flips the direction; clicking another column starts
		/// it ascending. The new state is stored before sorting so the rebuilt header shows the
		/// right arrow.
		/// </summary>
		private void lnkSort_Command(object sender, CommandEventArgs e)
		{
			log.Debug("Received SortCommand. Argument = " + e.CommandArgument);
			if (CurrentSortColumn == null)
			{
				CurrentSortOrderIsAsc = true;
			}
			else if(CurrentSortColumn == (string) e.CommandArgument)
			{
				CurrentSortOrderIsAsc = !CurrentSortOrderIsAsc;
			}
			else
			{
				CurrentSortOrderIsAsc = true;
			}
			CurrentSortColumn = (string) e.CommandArgument;

			// The session list itself is reordered, so any later read of
			// SessionData.IntegrationItems sees the new order.
			ItemComparer comparer = new ItemComparer();
			comparer.SortColumn = CurrentSortColumn;
			comparer.Ascending = CurrentSortOrderIsAsc;
			SessionData.IntegrationItems.Sort(comparer);

			OnSortChanged(new EventArgs());


		}
	}	
}
