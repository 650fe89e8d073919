/*
 * Drop-down whose core counterpart is an XmlDropDownList. Before the base populates the items, it
 * reads the options for this container. Unless the summary page is showing, it also binds the core
 * list against the current core model.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Controls;
using eDocument.Core.Model;
using eDocument.DOM;

namespace eDocument.Viewer.Controls.Fields
{
	/// <exclude />
	internal class XmlDropDownList : DropDownList
	{
		public XmlDropDownList(eDocument.Viewer.Model.ViewerModel viewerModel)
			: base(viewerModel)
		{

		}

		protected override void PopulateDropDownWithListItems()
		{
			IFieldOption[] fieldOptions = this.CoreChoiceControl.GetOptions(this.GetVirtualOptions(), this.ViewerModel.ViewerContext.CoreModel, this.ContainerIdentificator);

			// Binding is skipped on the summary page, so items there come from the core list's
			// existing data.
			if (!eDocument.Viewer.Model.Context.ViewerContext.IsShowingSummaryPage)
			{
				eDocument.Controls.XmlDropDownList xmlDropDownList = (eDocument.Controls.XmlDropDownList)this.CoreInputField;
				xmlDropDownList.BindNow(ViewerModel.ViewerContext.CoreModel);
			}

			base.PopulateDropDownWithListItems();
		}
	}
}
