/*
 * A document with a default culture; applying resource sets returns a list of resource errors.
 */
using System.Collections.Generic;
using eDocument.Core.Resources;

namespace eDocument.DOM
{
	public interface IDocument
	{
		System.Globalization.CultureInfo DefaultCulture { get; set; }
		List<GenerateResourceError> SetResources(
			ResourceSetCollection resourceSetCollection,
			bool resetMissingValues);
	}
}
