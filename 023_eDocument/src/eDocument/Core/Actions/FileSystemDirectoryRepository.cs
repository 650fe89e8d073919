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
        /// The base class's list is emptied first, so a second call on one instance returns no
        /// duplicates.
        /// </summary>
        public override ActionPropertyItem[] GetItems(Guid consumerId, IResolver resolver)
        {
            var result = _fileSystemDirectory.GetItemsByConsumerId(consumerId);
            // A null from the directory means no data, and it is passed on as null rather than as
            // an empty array.
            if (result == null)
                return null; 
            ClearItems();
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
