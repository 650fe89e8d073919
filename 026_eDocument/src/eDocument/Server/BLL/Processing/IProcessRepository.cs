using eDocument.Model;
using System;

namespace eDocument.Server.BLL.Processing
{
	public interface IProcessRepository
	{
		/// <summary>
		/// Fetches the stored process row for a process id.
		/// </summary>
		Process GetByProcessId(Guid processId);
	}
}
