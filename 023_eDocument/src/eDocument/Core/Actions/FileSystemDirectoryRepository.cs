using System;
using eDocument.Core.Dsl;

namespace eDocument.Core.Actions
{
    public class FileSystemDirectoryRepository : ActionPropertyItemRepository
    {
        private readonly IFileSystemDirectory _fileSystemDirectory; 

        public FileSystemDirectoryRepository(IFileSystemDirectory fileSystemDirectory)
        {
            _fileSystemDirectory = fileSystemDirectory;
        }

        /// <summary>
        /// Items accumulate across calls, because AddItem appends to a list kept by the base class,
        /// so calling this twice on one instance returns duplicates.
        /// </summary>
        public override ActionPropertyItem[] GetItems(Guid consumerId, IResolver resolver)
        {
            var result = _fileSystemDirectory.GetItemsByConsumerId(consumerId);
            // A null from the directory means no data, and it is passed on as null rather than as
            // an empty array.
            if (result == null)
                return null; 
            foreach (var item in result)
            {
                // Item1 is the value and Item2 is the caption. A null in either one throws
                // ArgumentNullException.
                AddItem(item.Item1, item.Item2); 
            }

            return GetItems(); 
        }
    }
}
