/*
 * Declares PDF generation from a form, its model, a consumer and a template, returning the bytes.
 */
using eDocument.Controls;
using eDocument.Core.Actions;

namespace eDocument.Core.Actions
{
	public interface IMimelioPdfGenerator
	{
		byte[] GeneratePdf(eDocument.DOM.priroRo form, Model.ICoreModel model, IConsumer consumer, ITemplate template);
	}
}
