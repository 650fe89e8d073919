/*
 * Builds the design-surface preview for a RadPanelbar as a fixed sample table, colored with the
 * control's header and item color properties rather than its real content. Initialize must run
 * first, because it stores the control that GetDesignTimeHtml reads. Separate placeholders stand
 * in when the control is empty or fails to render.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.Design;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Security.Permissions;
using Microsoft.Win32;

using Telerik.WebControls;
using Telerik.RadPanelbarUtils;

namespace Telerik.RadPanelbarDesign
{
	public class PanelbarDesigner : System.Web.UI.Design.ControlDesigner
	{
		RadPanelbar panelbar;
		private string MenuSectionText="Menu Section ";
		public PanelbarDesigner() : base()
		{
		}
		/// <summary>
		/// The designer reports the preview as not resizable.
		/// </summary>
		public override bool AllowResize
		{
			get { return false;}
		}
		public override void Initialize(IComponent component)
		{
			// The cast throws InvalidCastException if the designer is attached to anything other
			// than a RadPanelbar.
			panelbar = ((RadPanelbar)(component));
			base.Initialize(component);
		}
		public override string GetDesignTimeHtml()
		{
			StringWriter sw =new StringWriter();
			HtmlTextWriter writer=new HtmlTextWriter(sw);
			Table table=new Table();
			table.Width=panelbar.Width;
			table.BackColor=panelbar.ItemBackColor;
			TableRow otr;
			TableCell otc;
			// i takes 1 and 2, and each section adds a header row plus two item rows, so the table
			// gets 2 × 3 + 1 = 7 rows in total, counting the trailing "..." row.
			for(int i=1; i<3; i++)
			{
				otr=new TableRow();
				otc=new TableCell();
				otc.BackColor=panelbar.HeaderBackColor;
				otc.Style.Add("color",PanelbarUtilities.ConvertColor(panelbar.HeaderColor));
				otc.Text=MenuSectionText+i;
				otr.Cells.Add(otc);
				table.Rows.Add(otr);
				for(int j=1; j<3; j++)
				{
					otr=new TableRow();
					otc=new TableCell();
					otc.Style.Add("color",PanelbarUtilities.ConvertColor(panelbar.ItemColor));
					otc.Text="Menu Item " + j;
					otr.Cells.Add(otc);
					table.Rows.Add(otr);
				}
			}
			otr=new TableRow();
			otc=new TableCell();
			otc.Style.Add("color",PanelbarUtilities.ConvertColor(panelbar.ItemColor));
			otc.Text="...";
			otr.Cells.Add(otc);
			table.Rows.Add(otr);
			table.RenderControl(writer);
			return sw.ToString();
		}
		protected override string GetEmptyDesignTimeHtml()
		{
			return (CreatePlaceHolderDesignTimeHtml("r.a.d.<b>panelbar</b>"));
		}
		protected override string GetErrorDesignTimeHtml(System.Exception e)
		{
			return CreatePlaceHolderDesignTimeHtml("There was an error rendering the control.<br>" + "Check to make sure all properties are valid.");
		}
	}
}
