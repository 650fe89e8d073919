/*
 * Lists the current consumer's form boxes, ordered by name, as name and id pairs; ToArray runs the
 * query before the context is disposed.
 */
using System.Linq;
using eDocument.Model;

namespace eDocument.Server.BLL.AbstractionLayer
{
	internal sealed class GetBoxesHandler : Handler<GetBoxesRequest, GetBoxesResponse>
	{
		public override GetBoxesResponse Process(GetBoxesRequest request)
		{
			FormBox[] rowBoxes;

			using (PriroroContext db = DbFactory.CreateDbContext())
			{
				rowBoxes = db.FormBoxes.Where(b => b.CustomerId == Consumer.Id).OrderBy(b => b.Name).ToArray();
			}

			Success();

			Response.Boxes = rowBoxes.Select(b => new GetBoxesResponse.Box(b.Name, b.Id)).ToArray();
			return Response;
		}
	}
}
