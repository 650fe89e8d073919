/*
 * Resolves directory ids to paths and lists a consumer's directories as pairs of id and string.
 */
using System;
using System.Collections.Generic;

namespace eDocument.Core.Actions
{
	public interface IFileSystemDirectory
	{
		string GetActualPath(Guid fileSystemDirectoryID);
		IEnumerable<Tuple<Guid, string>> GetItemsByConsumerId(Guid consumerId);
	}
}
