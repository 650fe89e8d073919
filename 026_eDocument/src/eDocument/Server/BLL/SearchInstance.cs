/*
 * Passes a search request straight to the data-layer search and returns its result unchanged.
 */
using eDocument.Model;
using eDocument.Server.Model;

namespace eDocument.Server.BLL
{
	/// <summary>
	/// Business Logic
	/// </summary>
	internal class SearchInstance
	{
		public SearchInstance()
		{
		}

		public SearchInstanceResult Search(SearchInstanceRequest request)
		{
			var dal = new DAL.SearchInstance();
			SearchInstanceResult result = dal.Search(request);

			return result;
		}
	}
}
