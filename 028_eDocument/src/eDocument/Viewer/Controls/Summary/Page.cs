using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using eDocument.DOM;
using eDocument.Viewer.Model;
using eDocument.Viewer.Util;
using eDocument.Viewer.Parsers;

namespace eDocument.Viewer.Controls.Summary
{
	/// <summary>
	/// Summary Page Section
	/// </summary>
	internal class Page : ArrayList, INamingContainer
	{
		/// <summary>
		/// Viewer Model.
		/// </summary>
		ViewerModel viewerModel;
		/// <summary>
		/// Section Location.
		/// </summary>
		SectionLocation sectionLocation;
		/// <summary>
		/// Alternating Item Style.
		/// </summary>
		[NonSerialized]
		TableItemStyle alternatingItemStyle;
		/// <summary>
		/// Item Style
		/// </summary>
		[NonSerialized]
		TableItemStyle itemStyle;
		/// <summary>
		/// Title Style.
		/// </summary>
		[NonSerialized]
		TableItemStyle titleStyle;
		/// <summary>
		/// Error Item Style
		/// </summary>
		[NonSerialized]
		TableItemStyle itemErrorStyle;
		/// <summary>
		/// Title Error Style.
		/// </summary>
		[NonSerialized]
		TableItemStyle titleErrorStyle;
		/// <summary>
		/// Title Row.
		/// </summary>
		[NonSerialized]
		TableRow titleRow;
		/// <summary>
		/// Title Cell.
		/// </summary>
		[NonSerialized]
		TableCell titleCell;
		/// <summary>
		/// IContent Item Array List.
		/// </summary>
		System.Collections.ArrayList contentItems;
		/// <summary>
		/// Page Caption
		/// </summary>
		string pageCaption;
		/// <summary>
		/// IsValid
		/// </summary>
		bool isValid;
		/// <summary>
		/// Display Help Link
		/// </summary>
		bool displayHelpLink;
		/// <summary>
		/// Show Errors Only.
		/// </summary>
		bool showErrorsOnly;
		/// <summary>
		/// Core Section
		/// </summary>
		eDocument.DOM.Section coreSection;
		/// <summary>
		/// Parsed PageCaption.
		/// </summary>
		string parsedPageCaption;

		/// <summary>
		/// Gets or sets Core Section 
		/// </summary>
		public eDocument.DOM.Section CoreSection
		{
			set
			{
				coreSection = value;
			}
			get
			{
				return coreSection;
			}
		}
		/// <summary>
		/// Gets or sets Display Help Link.
		/// </summary>
		public bool DisplayHelpLink
		{
			get
			{
				return displayHelpLink;
			}
			set
			{
				displayHelpLink = value;
			}
		}
		/// <summary>
		/// Gets or sets Show Errors Only..
		/// </summary>
		public bool ShowErrorsOnly
		{
			set
			{
				showErrorsOnly = value;
			}
			get
			{
				return showErrorsOnly;
			}
		}
		/// <summary>
		/// Gets or sets Content Items
		/// </summary>
		public System.Collections.ArrayList ContentItems
		{
			get
			{
				return contentItems;
			}
			set
			{
				contentItems = value;
			}
		}

		/// <summary>
		/// Gets or sets ViewerModel 
		/// </summary>
		public ViewerModel ViewerModel
		{
			get
			{
				return viewerModel;
			}
			set
			{
				viewerModel = value;
			}
		}
		/// <summary>
		/// Gets or sets Section Location.
		/// </summary>
		public SectionLocation SectionLocation
		{
			get
			{
				return sectionLocation;
			}
			set
			{
				sectionLocation = value;
			}
		}
		/// <summary>
		/// Gets or sets Alternating Item Style.
		/// </summary>
		public TableItemStyle AlternatingItemStyle
		{
			get
			{
				return alternatingItemStyle;
			}
			set
			{
				alternatingItemStyle = value;
			}
		}
		/// <summary>
		/// Gets or sets Item Style.
		/// </summary>
		public TableItemStyle ItemStyle
		{
			set
			{
				itemStyle = value;
			}
			get
			{
				return itemStyle;
			}
		}
		/// <summary>
		/// Gets or sets Title Style
		/// </summary>
		public TableItemStyle TitleStyle
		{
			get
			{
				return titleStyle;
			}
			set
			{
				titleStyle = value;
			}
		}
		/// <summary>
		/// Gets or sets Item Error Style
		/// </summary>
		public TableItemStyle ItemErrorStyle
		{
			get
			{
				return itemErrorStyle;
			}
			set
			{
				itemErrorStyle = value;
			}
		}
		/// <summary>
		/// Gets or sets Title Error Style.
		/// </summary>
		public TableItemStyle TitleErrorStyle
		{
			get
			{
				return titleErrorStyle;
			}
			set
			{
				titleErrorStyle = value;
			}
		}
		/// <summary>
		/// Gets or Has Content Items.
		/// </summary>
		public bool HasContentItems
		{
			get
			{
				// Counts added content items, not the table rows held in this list.
				return contentItems.Count != 0;
			}
		}
		/// <summary>
		/// Gets or sets Page Caption
		/// </summary>
		public string PageCaption
		{
			get
			{
				return pageCaption;
			}
			set
			{
				pageCaption = value;
				// The caption is parsed at once with the current model, so the model must be set
				// first; changing ViewerModel later does not reparse it.
				parsedPageCaption = ParseHandler.Parse(pageCaption, viewerModel);
			}
		}
		/// <summary>
		/// Gets Parsed Page Caption
		/// </summary>
		public string ParsedPageCaption
		{
			get
			{
				// Parsed lazily and cached; a null result is parsed again on each read.
				if(parsedPageCaption == null)
				{
					parsedPageCaption = ParseHandler.Parse(PageCaption, viewerModel);
				}

				return parsedPageCaption;
			}
		}
		/// <summary>
		/// Gets or sets IsValid
		/// </summary>
		public bool IsValid
		{
			get
			{
				return isValid;
			}
			set
			{
				isValid = value;
			}
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="viewerModel">Model</param>
		public Page(ViewerModel viewerModel) 
		{
			contentItems = new ArrayList();
			// A page starts valid and becomes invalid once an invalid item is added;
			// AddContentItem never sets it back to true.
			isValid=true;
			this.viewerModel=viewerModel;
		}
		/// <summary>
		/// Add Content Item.
		/// </summary>
		/// <param name="item">Content Item.</param>
		internal void AddContentItem(ContentItem item)
		{
			contentItems.Add(item);

			if(!item.IsValid)
			{
				isValid  = false;
			}

			// The page's help-link flag is copied when the item is added, so DisplayHelpLink must
			// be set before items are added to reach them.
			item.DisplayHelpLink = this.displayHelpLink;
		}

		/// <summary>
		/// Set Up Table
		/// </summary>
		private void SetupTable()
		{
			//Title Row.
			titleRow = new TableRow();
			titleRow.Width = Unit.Percentage(100);
			// The title row is added first so it leads the rows held in this list.
			Add(titleRow);

			//Title Cell
			titleCell = new TableCell();
			// Spans the four columns of the screen layout: caption, value, help and edit.
			titleCell.ColumnSpan = 4;
			titleRow.Cells.Add(titleCell);
		}
		/// <summary>
		/// Create Child Controls.
		/// </summary>
		internal  void CreateChildControls(ViewerModel model)
		{
			// Each call appends a new title row, the items and a spacer to this list.
			SetupTable();

			titleCell.Text = ParsedPageCaption;
			titleCell.ApplyStyle(TitleStyle);

			if(!IsValid)
			{
				// Applied after the title style so its set properties win.
				titleCell.ApplyStyle(TitleErrorStyle);
			}

			int		    alternatingCount=1;
			TableRow    trSpacer;
			TableCell   tdSpacer;

			foreach (ContentItem item in contentItems ) 
			{
				//Edit Case the Field Value Changes..
				item.Refresh();
				// Styles are applied after the rebuild in the order item, alternating, error, so
				// later ones override earlier ones, including any row-instance style set during
				// Refresh.
				item.ApplyStyle(ItemStyle);

				// The count advances for hidden items as well, so when only errors are shown, e.g.
				// items 1 and 3, neither gets the alternating style.
				if((alternatingCount %2) == 0)
				{
					item.ApplyStyle(AlternatingItemStyle);
				}
				
				if(!item.IsValid)
				{
					item.ApplyStyle(ItemErrorStyle);
				}

				// With errors only, valid items are skipped; row-instance items always report
				// valid, so they never appear then.
				if(showErrorsOnly && !item.IsValid)
				{
					Add (item);
				}
				else if(!showErrorsOnly)
				{
					Add (item);
				}

				alternatingCount++;
			}

			//Add Spacer Row.
			trSpacer= new TableRow();
			// A single-cell row of the model's separator height ends the section.
			tdSpacer= new TableCell();
			tdSpacer.Text="&nbsp;";
			trSpacer.Cells.Add(tdSpacer);

			//Set Height
			trSpacer.Height=Unit.Pixel(model.SummaryPageSeparatorHeightPixels);
			Add(trSpacer);
		}
	}
}
