/*
 * A content row whose Message getter always returns an empty string, ignoring the stored value and
 * the fallback; the setter still stores into the base.
 */
using System.Web.UI;

namespace eDocument.Core.ResponseGen.Html
{
	internal class RowInstanceContentItem : ContentItem
	{
		public override string Message
		{
			get
			{
				return "";
			}

			set
			{
				base.Message = value;
			}
		}

		public RowInstanceContentItem(string itemNoValueMessage) :
			base(itemNoValueMessage)
		{
		}

		protected override void CreateChildControls()
		{
			base.CreateChildControls();
		}
	}
}
