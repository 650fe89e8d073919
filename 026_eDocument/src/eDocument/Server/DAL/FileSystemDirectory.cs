/*
 * Gives typed access to the FileSystemDirectory table: the directories of one consumer, or one
 * directory by its id.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table FileSystemDirectory for the business layer and the services.
    /// </summary>
    public class FileSystemDirectory : BaseComponent
    {
        private const string Select = "SELECT FileSystemDirectoryID, Name, Path, Comment, CreatedOn, ConsumerID FROM [FileSystemDirectory]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "FileSystemDirectory");
        }

        public eDocumentDataSet GetByConsumerID(Guid consumerID)
        {
            return Fill("FileSystemDirectory", Select + " WHERE ConsumerID = @consumerID", P("@consumerID", consumerID));
        }

        public eDocumentDataSet.FileSystemDirectoryRow GetByFileSystemDirectoryID(Guid fileSystemDirectoryID)
        {
            // Returns the single typed row for that directory id.
            return FillRow<eDocumentDataSet.FileSystemDirectoryRow>("FileSystemDirectory", Select + " WHERE FileSystemDirectoryID = @fileSystemDirectoryID", P("@fileSystemDirectoryID", fileSystemDirectoryID));
        }
    }
}
