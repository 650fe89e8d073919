/*
 * Keeps folders on disk in step with FileSystemDirectory rows. Update attaches handlers to the
 * data access adapter's row events, so each inserted, deleted or updated row creates, deletes or
 * renames its folder as that row is written. Every disk path is built from the configured root
 * folder, the row's ConsumerID and the row's Path. Each path is checked by EnsureInsideFolder so
 * it cannot resolve outside that consumer's folder. CheckParameterValueReference is a separate
 * guard, called on a data set before saving, that blocks deleting a directory that Action
 * parameters still refer to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using eDocument.Core.Actions;
using eDocument.Server.Common;
using eDocument.Server.Model;
using System.Data.SqlClient;
using System.IO;

namespace eDocument.Server.BLL
{
    /// <summary>
	/// Summary description for FileSystemDirectory.
	/// </summary>
	internal class FileSystemDirectory : IParameterValueReferable, IFileSystemDirectory
	{

		/* Public and Internal methods */

		public void Update(eDocumentDataSet ds)
		{
			DAL.FileSystemDirectory fileSystemDirectoryDal = new DAL.FileSystemDirectory();
			// The handlers are attached to this call's own DAL instance, so disk changes come only
			// with saves made through this method. They run once for each inserted, deleted or
			// updated row.
			fileSystemDirectoryDal.RowInserting += new SqlRowUpdatingEventHandler(fileSystemDirectoryDal_RowInserting);
			fileSystemDirectoryDal.RowDeleting += new SqlRowUpdatingEventHandler(fileSystemDirectoryDal_RowDeleting);
			fileSystemDirectoryDal.RowUpdating += new SqlRowUpdatingEventHandler(fileSystemDirectoryDal_RowUpdating);
			fileSystemDirectoryDal.Update(ds);
		}

		public eDocumentDataSet GetByConsumerID(Guid consumerID)
		{
			DAL.FileSystemDirectory fileSystemDirectoryDal = new eDocument.Server.DAL.FileSystemDirectory();
			return fileSystemDirectoryDal.GetByConsumerID(consumerID);
		}

		public eDocumentDataSet.FileSystemDirectoryRow GetByFileSystemDirectoryID(Guid fileSystemDirectoryID)
		{
			DAL.FileSystemDirectory fileSystemDirectoryDal = new DAL.FileSystemDirectory();
			return fileSystemDirectoryDal.GetByFileSystemDirectoryID(fileSystemDirectoryID);
		}

		

		public string GetFileSystemDirectoryFolder(Guid consumerID)
		{
			// No separator is inserted between the configured folder and the ID, so DeleteFolder
			// and RenameFolder add their own backslash when building paths from this.
			return ConfigurationSettings.Instance.FileSystemDirectoryFolder + consumerID;
		}

		public string GetActualPath(Guid fileSystemDirectoryID)
		{			
			// A missing row throws instead of producing a path.
			eDocumentDataSet.FileSystemDirectoryRow fileSystemDirectory = GetByFileSystemDirectoryID(fileSystemDirectoryID);
			if(fileSystemDirectory == null)
			{
				throw new Exception(string.Format("FileSystemDirectory with given FileSystemDirectoryID {0} was not found.", fileSystemDirectoryID));
			}

			// Normalises both joins, e.g. folder "D:\Store", consumer c and Path "Invoices" become
			// "D:\Store\" + c + "\Invoices", and a trailing backslash is added at the end.
			string path = ConfigurationSettings.Instance.FileSystemDirectoryFolder;
			if(!path.EndsWith("\\"))
			{
				path += "\\";
			}
			if(!fileSystemDirectory.Path.StartsWith("\\"))
			{
				// The assignment changes the row itself, not just a local copy of its path.
				fileSystemDirectory.Path = "\\" + fileSystemDirectory.Path;
			}

			string actualDirectory = path + fileSystemDirectory.ConsumerID + fileSystemDirectory.Path;
			// The check runs before the trailing separator is added; EnsureInsideFolder trims
			// trailing separators anyway.
			EnsureInsideFolder(path + fileSystemDirectory.ConsumerID, actualDirectory);
			if(!actualDirectory.EndsWith("\\"))
			{
				actualDirectory += "\\";
			}
			
			return actualDirectory;
		}

        public IEnumerable<Tuple<Guid, string>> GetItemsByConsumerId(Guid consumerId)
        {
            var ds = GetByConsumerID(consumerId);
            if (ds == null) return null;
            if (ds.FileSystemDirectory == null || ds.FileSystemDirectory.Count == 0) return null;

            // Returns null rather than an empty sequence when the consumer has no directories.
            // Otherwise the projection runs lazily over an array snapshot of the rows.
            return ds.FileSystemDirectory.ToArray().Select(input => new Tuple<Guid, string>(input.FileSystemDirectoryID, input.Name));
        }

        public void CheckParameterValueReference(eDocumentDataSet ds)
		{
			// A deleted row's values cannot be read, so each deleted row is first restored with
			// RejectChanges to get its ID and Name, which also discards any other pending edits on
			// it. The row is deleted again only when no Action has a parameter value equal to that
			// ID. Otherwise the method throws and the row stays restored.
			ParameterOnAction paramOnActionBll = new ParameterOnAction();
			foreach (eDocumentDataSet.FileSystemDirectoryRow fileSystemDirectoryRow in ds.FileSystemDirectory)
			{
				if (fileSystemDirectoryRow.RowState == System.Data.DataRowState.Deleted)
				{
					fileSystemDirectoryRow.RejectChanges();
					eDocumentDataSet paramOnActionsDs = paramOnActionBll.GetByParameterValue(fileSystemDirectoryRow.FileSystemDirectoryID.ToString());
					if (paramOnActionsDs.Action.Count == 0)
					{
						fileSystemDirectoryRow.Delete();
					}
					else
					{
						StringBuilder actionNames = new StringBuilder();
						actionNames.Append("The following Actions are dependent on the FileSystemDirectory \"" + fileSystemDirectoryRow.Name + "\": ");
						foreach (eDocumentDataSet.ActionRow paramOnAction in paramOnActionsDs.Action)
						{
							actionNames.Append(paramOnAction.Name + ", ");
						}
						// Drops the trailing ", " after the last name, e.g. actions A and B give
						// "...: A, B".
						actionNames.Remove(actionNames.Length - 2, 2);
						throw new Exception(actionNames.ToString());
					}
				}
			}
		}


		/* Private methods */

		private static void EnsureInsideFolder(string folder, string path)
		{
			// Both paths are fully resolved, so ".." segments are collapsed, and each ends with
			// exactly one separator so a sibling that shares a prefix fails. For example, root
			// "C:\Docs\c1\" rejects "C:\Docs\c10\x", and "C:\Docs\c1\..\c2" resolves outside and
			// fails. A path equal to the root passes, and case is ignored.
			char[] separators = { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
			string root = Path.GetFullPath(folder).TrimEnd(separators) + Path.DirectorySeparatorChar;
			string full = Path.GetFullPath(path).TrimEnd(separators) + Path.DirectorySeparatorChar;
			if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase))
			{
				throw new Exception(string.Format("The path {0} lies outside the folder {1}.", path, folder));
			}
		}

		private string CreateFolder(eDocumentDataSet.FileSystemDirectoryRow fileSystemDirectory)
		{
			try
			{
				// Adds a leading backslash to Path if it lacks one, writing the change back into
				// the row being inserted, and confirms the target stays inside the consumer
				// folder. It then creates the consumer folder and the target; CreateDirectory also
				// builds missing parent folders and does nothing for existing ones.
				string consumers = ConfigurationSettings.Instance.FileSystemDirectoryFolder;
				string consumer = consumers + fileSystemDirectory.ConsumerID;

				if(!fileSystemDirectory.Path.StartsWith("\\"))
				{
					fileSystemDirectory.Path = "\\" + fileSystemDirectory.Path;
				}
				string path = consumer + fileSystemDirectory.Path;
				EnsureInsideFolder(consumer, path);

				if(!Directory.Exists(consumer))
				{
					Directory.CreateDirectory(consumer);
				}
				Directory.CreateDirectory(path);

				return path;
			}
			catch(Exception ex)
			{
				// Any failure is rethrown with the original exception kept as the inner exception,
				// which stops the row handler.
				throw new Exception("Failed to create the FileSystemDirectory folder to disk: " + ex.Message, ex);
			}			
		}

		private void DeleteFolder(string path, Guid consumerID)
		{
			try
			{
				var directory = GetFileSystemDirectoryFolder(consumerID);
				var consumerFolder = directory;
				// A backslash is inserted only when neither side has one, e.g. folder "D:\Store\c"
				// plus "Docs" gives "D:\Store\c\Docs", while a stored "\Docs" is appended as is.
				if ((!directory.EndsWith(@"\")) && (!path.StartsWith(@"\")))
				{
					directory += @"\";
				}
				EnsureInsideFolder(consumerFolder, directory + path);
				// The delete is recursive, so all files and subfolders under the directory are
				// removed with it.
				Directory.Delete(directory + path, true);
			}
			catch(Exception ex)
			{
				throw new Exception("Failed to delete the FileSystemDirectory folder from disk: " + ex.Message, ex);
			}
		}

		private void RenameFolder(string oldPath, string newPath, Guid consumerID)
		{
			try
			{
				// Always inserts a backslash between the consumer folder and the stored path. Both
				// the old and the new location must resolve inside the consumer folder before
				// anything moves.
				string oldFolder = GetFileSystemDirectoryFolder(consumerID) + @"\" + oldPath;
				string newFolder = GetFileSystemDirectoryFolder(consumerID) + @"\" + newPath;
				EnsureInsideFolder(GetFileSystemDirectoryFolder(consumerID), oldFolder);
				EnsureInsideFolder(GetFileSystemDirectoryFolder(consumerID), newFolder);
				// The comparison is ordinal, so a change of case alone counts as a rename.
				if (!string.Equals(oldFolder, newFolder, StringComparison.Ordinal))
				{
					Directory.Move(oldFolder, newFolder);
				}
			}
			catch(Exception ex)
			{
				throw new Exception("Failed to delete the FileSystemDirectory folder from disk: " + ex.Message, ex);
			}
		}

		private void fileSystemDirectoryDal_RowInserting(object sender, SqlRowUpdatingEventArgs e)
		{
			eDocumentDataSet.FileSystemDirectoryRow fileSystemDirectory = (eDocumentDataSet.FileSystemDirectoryRow)e.Row;

			CreateFolder(fileSystemDirectory);
		}

		private void fileSystemDirectoryDal_RowDeleting(object sender, SqlRowUpdatingEventArgs e)
		{
			eDocumentDataSet.FileSystemDirectoryRow fileSystemDirectory = (eDocumentDataSet.FileSystemDirectoryRow)e.Row;

			// Takes the path and consumer from the original-value command parameters, because the
			// current values of a deleted row cannot be read.
			string path = (string)e.Command.Parameters["@Original_Path"].Value;
			Guid consumerID = (Guid)e.Command.Parameters["@Original_ConsumerID"].Value;

			DeleteFolder(path, consumerID);
		}

		private void fileSystemDirectoryDal_RowUpdating(object sender, SqlRowUpdatingEventArgs e)
		{
			eDocumentDataSet.FileSystemDirectoryRow fileSystemDirectory = (eDocumentDataSet.FileSystemDirectoryRow)e.Row;

			// The old path comes from the original-value parameter, while the new path and the
			// consumer come from current-value parameters. If ConsumerID itself changed, both
			// paths are resolved under the new consumer's folder.
			string oldPath = (string)e.Command.Parameters["@Original_Path"].Value;
			string newPath = (string)e.Command.Parameters["@Path"].Value;
			Guid consumerID = (Guid)e.Command.Parameters["@ConsumerID"].Value;

			RenameFolder(oldPath, newPath,  consumerID);
		}
	}
}
