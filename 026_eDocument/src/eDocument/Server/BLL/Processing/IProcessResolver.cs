using System;
using System.Collections.Generic;

namespace eDocument.Server.BLL.Processing
{
	/// <summary>
	/// Abstracts the resolving of a process.
	/// </summary>
	public interface IProcessResolver
	{
		/// <summary>
		/// One overload resolves a single given process, the other every process that applies to
		/// the request.
		/// </summary>
		ResolvedProcess Resolve(ProcessRequest request, Guid processID);

		List<ResolvedProcess> Resolve(ProcessRequest request);
	}
}
