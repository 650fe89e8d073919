namespace eDocument.Core.ResponseGen.Html
{
	/// <summary>
	/// Same row as ContentItem; HasRows is carried along but not read by the row itself.
	/// </summary>
	internal sealed class DataGridContentItem : ContentItem
	{

	    private bool hasRows;

	    public bool HasRows
		{
			get { return hasRows; }
			set { hasRows = value; }
		}

		internal DataGridContentItem(string noItemValueMessage) :
			base(noItemValueMessage)
		{
		}
	}
}
