/*
 * Renders a form with its model, consumer and template into PDF bytes.
 */
using eDocument.Core.Model;
using eDocument.DOM;

namespace eDocument.Core.Actions
{
	public interface IPdfGenerator
	{
		byte[] GeneratePdf(priroRo form, ICoreModel model, IConsumer consumer, ITemplate template);
	}
}
