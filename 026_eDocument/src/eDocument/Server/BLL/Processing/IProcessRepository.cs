/*
 * Loads one Process record by its process id.
 */
using eDocument.Model;
using System;

namespace eDocument.Server.BLL.Processing
{
	public interface IProcessRepository
	{
		global::eDocument.Model.Process GetByProcessId(Guid processId);
	}
}
