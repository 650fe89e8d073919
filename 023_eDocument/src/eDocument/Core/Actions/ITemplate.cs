/*
 * A template with id, settable name, repository URL, form id and optional PDF template.
 */
using System;

namespace eDocument.Core.Actions
{
	public interface ITemplate
	{
		string Name { get; set; }
		Guid Id { get; }
		string TemplateRepositoryUrl { get; }
		string FormId { get; }
		Guid? PdfTemplateId { get; }
	}
}
