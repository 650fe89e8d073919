/*
 * Lists every stored version of a form, newest first, after authenticating the caller and
 * resolving the form id to its template row. A version is flagged current when its id matches the
 * template's CurrentEDocumentTemplateVersionID.
 */
using eDocument.Server.BLL;
using eDocument.Server.DAL;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using System;
using System.Collections.Generic;
using System.Linq;

namespace eDocument.Server.BLL.AbstractionLayer
{
	/// <summary>
	/// Server-side handler for getting form versions
	/// </summary>
	internal class GetVersionsHandler : Handler<GetVersionsRequest, GetVersionsResponse>
	{
		/// <summary>
		/// Gets the versions of a form
		/// </summary>
		/// <param name="request">GetVersionsRequest</param>
		/// <returns>GetVersionsResponse</returns>
		public override GetVersionsResponse Process(GetVersionsRequest request)
		{
			if (!AuthenticateConsumer(request))
				return Response;
			var row = new global::eDocument.Server.DAL.eDocumentTemplate().GetByFormId(request.FormId);
			if (row == null)
				return FailFormat("No form with formID {0} exists.", request.FormId);
			var ds = new global::eDocument.Server.DAL.eDocumentTemplateVersion().GetByEDocumentTemplateID(row.eDocumentTemplateID);
			// A null data set and a data set with zero rows both succeed without assigning
			// Versions.
			if (ds == null || ds.eDocumentTemplateVersion.Count == 0)
				return Success("No versions for formID {0}", request.FormId);
			var versions = new List<Version>(ds.eDocumentTemplateVersion.Count);
			foreach (var t in ds.eDocumentTemplateVersion)
				versions.Add(new Version
				{
							Number = (int)t.Version,
							Comment = t.Comment,
							CreatedOn = t.CreatedOn,
							IsCurrent = row.CurrentEDocumentTemplateVersionID == t.eDocumentTemplateVersionID
				});
			// The comparer arguments are swapped, which gives descending order: versions 1, 3, 2
			// become 3, 2, 1.
			versions.Sort((version, version1) => version1.Number.CompareTo(version.Number));
			Response.Versions = versions.ToArray();
			Success();
			return Response;
		}
	}
}
