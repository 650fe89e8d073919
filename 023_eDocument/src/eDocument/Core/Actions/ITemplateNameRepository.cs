/*
 * Returns a template's name for a given culture string.
 */
namespace eDocument.Core.Actions
{
	public interface ITemplateNameRepository
	{
		string GetTemplateName(ITemplate template, string culture);
	}
}
