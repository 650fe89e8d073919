/*
 * Renders the session's integration items as a table: a sortable header row followed by one Item
 * row per item. Rows are rebuilt from SessionData.IntegrationItems on each build, so the table
 * always reflects the list's current order and contents. Update and delete events from the item
 * rows are passed upward as this control's own events, and a sort change in the header triggers a
 * rebuild.
 */
using System;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Server.Administrator.eDocument.Server.Services;
using Common.Logging;
using Button = System.Web.UI.WebControls.Button;
using ImageButton = System.Web.UI.WebControls.ImageButton;
using TextBox = System.Web.UI.WebControls.TextBox;

namespace Solnozo.Administrator.Controls.FieldRelation
{
	internal sealed class ItemList : Table, INamingContainer
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(ItemList).FullName);

		/// <summary>
		/// Copied to each item row when the rows are built, so changing it takes effect on the next
		/// rebuild.
		/// </summary>
		private bool _enableEdit;

		public bool EnableEdit
		{
			get{return _enableEdit;}
			set{_enableEdit = value;}
		}
		public event EventHandler ItemUpdated;
		public event EventHandler ItemDeleted;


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
    
		public ItemList()
		{
			Width = Unit.Percentage(90.0);
			EnableEdit = true;
		}

		/// <summary>
		/// Lets the page force a rebuild after it changes the session list.
		/// </summary>
		public void Update()
		{
			CreateChildControls();
		}
		protected override void CreateChildControls()
		{
			try 
			{
				base.CreateChildControls ();
				// Clearing first keeps repeated builds from stacking duplicate rows.
				Rows.Clear();
				log.Debug("CreateChildControls() start");

				// With no field relation or no items the table is left empty, without even a
				// header.
				if (SessionData.FieldRelation != null && SessionData.IntegrationItems != null && SessionData.IntegrationItems.Count > 0)
				{
					ItemHeader itemHeader = new ItemHeader();
					itemHeader.SortChanged += new EventHandler(itemHeader_SortChanged);
					Rows.Add(itemHeader);

					IntegrationItem[] integrationItems = (IntegrationItem[]) SessionData.IntegrationItems.ToArray(typeof(IntegrationItem));
					log.Debug("SessionData.IntegrationItems contains " + integrationItems.Length.ToString() + " items.");
					if (integrationItems != null && integrationItems.Length > 0)
					{
						for (int i = 0; i < integrationItems.Length; i++)
						{
							if (integrationItems[i] != null)
							{
								Item item = new Item(integrationItems[i]);
								item.EnableEdit = EnableEdit;
								item.ItemUpdated += new EventHandler(item_ItemUpdated);
								item.ItemDeleted += new EventHandler(item_ItemDeleted);
								Rows.Add(item);

								// Rows at even indexes 0, 2, 4 and so on get a light gray
								// background; a skipped null item still uses up its index.
								if (i == 0 || i % 2 == 0)
								{
									item.BackColor = Color.LightGray;
								}
							}
						}
					}
					else
					{
						log.Debug("SessionData.IntegrationItems is null or contains no items.");
					}
				}
				log.Debug("CreateChildControls() end");
			}
			catch
			{
				throw;
			}

		}

		private void item_ItemUpdated(object sender, EventArgs e)
		{
			OnItemUpdated(e);
		}
		private void item_ItemDeleted(object sender, EventArgs e)
		{
			OnItemDeleted(e);
		}

		/// <summary>
		/// The header has already re-sorted the session list, so rebuilding is enough to show the
		/// new order.
		/// </summary>
		private void itemHeader_SortChanged(object sender, EventArgs e)
		{
			CreateChildControls();
		}
	}
}
