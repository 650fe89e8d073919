using belbeVex.Core.Model;
using belbeVex.DOM;

namespace belbeVex.Core.Actions
{
	/// <summary>
	/// Renders the filled-in form to PDF bytes.
	/// </summary>
	public interface IPdfGenerator
	{
		byte[] GeneratePdf(priroRo form, ICoreModel model, IConsumer consumer, ITemplate template);
	}
}
