/*
 * A section block of the HTML summary: a caption row, the rows added through AddContentItem, then
 * a spacer row. When rendered, RenderBeginTag writes the caption row spanning four columns,
 * RenderContents renders each item and flags every second one as alternating, and RenderEndTag
 * writes a 10px spacer. CreateChildControls builds the same structure as controls, styling each
 * item. The output is bare table rows, so it must sit inside a table such as the one SummaryPage
 * opens.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;

using eDocument.DOM;

namespace eDocument.Core.ResponseGen.Html
{
    using SectionLocation = eDocument.DOM.SectionLocation;
	internal sealed class Page : WebControl, INamingContainer
	{
	    private SectionLocation sectionLocation;
	    private TableItemStyle alternatingItemStyle;
	    private TableItemStyle itemStyle;
	    private TableItemStyle titleStyle;
	    private TableItemStyle itemErrorStyle;
	    private TableItemStyle titleErrorStyle;
	    private TableRow titleRow;
	    private TableCell titleCell;
	    /// <summary>
	    /// Rows in insertion order; created empty by the constructor, but the setter accepts null,
	    /// which RenderContents tolerates while HasContentItems reads Count and needs a list.
	    /// </summary>
	    private ArrayList contentItems;
	    private string pageCaption;
	    private Section coreSection;

		public Section CoreSection
		{
			get { return coreSection; }
			set { coreSection = value; }
		}

		public ArrayList ContentItems
		{
			get { return contentItems; }
			set { contentItems = value; }
		}

		public SectionLocation SectionLocation
		{
			get { return sectionLocation; }
			set { sectionLocation = value; }
		}

		public TableItemStyle AlternatingItemStyle
		{
			get { return alternatingItemStyle; }
			set { alternatingItemStyle = value; }
		}

		public TableItemStyle ItemStyle
		{
			get { return itemStyle; }
			set { itemStyle = value; }
		}

		public TableItemStyle TitleStyle
		{
			get { return titleStyle; }
			set { titleStyle = value; }
		}

		public TableItemStyle ItemErrorStyle
		{
			get { return itemErrorStyle; }
			set { itemErrorStyle = value; }
		}

		public TableItemStyle TitleErrorStyle
		{
			get { return titleErrorStyle; }
			set { titleErrorStyle = value; }
		}

	    public Page()
		{
			contentItems = new ArrayList();
		}

		internal void AddContentItem(ContentItem item)
		{
			contentItems.Add(item);
		}

		private void SetupTable()
		{
			titleRow = new TableRow();
			titleRow.Width = Unit.Percentage(100);
			Controls.Add(titleRow);
			titleCell = new TableCell();
			titleCell.ColumnSpan = 4;
			titleRow.Cells.Add(titleCell);
		}

		public bool HasContentItems
		{
			get { return contentItems.Count != 0; }
		}

		public string PageCaption
		{
			get { return pageCaption; }
			set { pageCaption = value; }
		}

		public override void RenderBeginTag(HtmlTextWriter writer)
		{
			writer.WriteLine("<tr style='width:100%;'>");
			// PageCaption is written without HTML encoding.
			writer.WriteLine(string.Format("<td colspan='4'>{0}</td>",PageCaption));
			writer.WriteLine("</tr>");
		}

		public override void RenderEndTag(HtmlTextWriter writer)
		{
			writer.WriteLine("<tr style='height:10px;'>");
			writer.WriteLine("<td>&nbsp;</td>");
			writer.WriteLine("</tr>");
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			if (ContentItems != null)
			{
				for (int i = 0; i < ContentItems.Count; i++)
				{
					// The list must hold only ContentItem rows: any other object becomes null here
					// and fails on the next line.
					ContentItem ctrl = ContentItems[i] as ContentItem;
					// Counts from one, so indexes 1, 3, 5 (the second, fourth, sixth rows) get the
					// grey background.
					ctrl.IsAlternating = (((i + 1) % 2) == 0);
					ctrl.RenderControl(writer);
				}
			}
		}

		protected override void CreateChildControls()
		{
			// SetupTable adds the title row to Controls first, so it precedes the items.
			SetupTable();
			titleCell.Text = PageCaption;
			titleCell.ApplyStyle(TitleStyle);

			int indx= 1;
			foreach (ContentItem contentItem in contentItems)
			{			
				contentItem.ApplyStyle(ItemStyle);
				// indx starts at 1 to match RenderContents: the second, fourth and later even
				// items get AlternatingItemStyle after ItemStyle, so its set values override.
				if (indx %2 == 0)
				{
					contentItem.ApplyStyle(AlternatingItemStyle); 
				}
				Controls.Add(contentItem);
				indx++;
			}

			TableRow spacerRow = new TableRow();
			TableCell spacerCell = new TableCell();
			spacerCell.Text = "&nbsp;";
			
			spacerRow.Cells.Add(spacerCell);
			spacerRow.Height = Unit.Pixel(10);

			Controls.Add(spacerRow);
		}
	}
}
