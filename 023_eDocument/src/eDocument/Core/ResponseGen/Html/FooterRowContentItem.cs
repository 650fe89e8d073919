namespace eDocument.Core.ResponseGen.Html
{
	internal sealed class FooterRowContentItem : RowInstanceContentItem
	{
		public FooterRowContentItem(string itemNoValueMessage) :
			base(itemNoValueMessage)
		{
		}
	}
}
