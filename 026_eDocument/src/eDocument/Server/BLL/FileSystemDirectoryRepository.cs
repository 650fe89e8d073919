/*
 * Maps directory records to folder paths under the configured root folder, lists a consumer's
 * directories, and rejects a directory that action parameters still point to. Each method opens
 * its own short-lived context from the factory and returns data already read into memory. The
 * reference check gets from ParameterOnActionRepository the parameters whose value is the
 * directory's ID text, then looks up the names of their actions to build the error.
 */
using eDocument.Api.Common;
using eDocument.Core.Actions;
using eDocument.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace eDocument.Server.BLL
{
    internal class FileSystemDirectoryRepository : IParameterValueReferable, IFileSystemDirectory, IApiService
    {
        private readonly IConfigurationSettings _configurationSettings;
        private readonly IDbFactory _dbFactory;
        private readonly ParameterOnActionRepository _parameterOnActionRepository;

        public FileSystemDirectoryRepository(IConfigurationSettings configurationSettings, IDbFactory dbFactory, ParameterOnActionRepository parameterOnActionRepository)
        {
            _configurationSettings = configurationSettings;
            _dbFactory = dbFactory;
            _parameterOnActionRepository = parameterOnActionRepository;
        }

        public string GetFileSystemDirectoryFolder(Guid consumerID)
        {
            // The consumer ID is appended straight to the configured root with no separator added,
            // so any separator has to be at the end of the configured value already.
            return _configurationSettings.FileSystemDirectoryFolder + consumerID;
        }

        public string GetActualPath(Guid fileSystemDirectoryID)
        {
            using (PriroroContext context = _dbFactory.CreateDbContext())
            {
                global::eDocument.Model.FileSystemDirectory fileSystemDirectoryRow = context.FileSystemDirectories.SingleOrDefault (x => x.FileSystemDirectoryID == fileSystemDirectoryID);
                // Fails with a general Exception, not null, when the ID is unknown;
                // SingleOrDefault would also throw if the ID matched more than one row.
                if (fileSystemDirectoryRow == null)
                    throw new Exception(string.Format("FileSystemDirectory with given FileSystemDirectoryID {0} was not found.", fileSystemDirectoryID));

                string rootFolder = _configurationSettings.FileSystemDirectoryFolder;
                // With root "C:\Docs", consumer X and stored path "In", these steps yield
                // "C:\Docs\X\In\", because the root gets a trailing backslash and the path a
                // leading one.
                if (!rootFolder.EndsWith("\\"))
                    rootFolder += "\\";

                if (!fileSystemDirectoryRow.Path.StartsWith("\\"))
                    fileSystemDirectoryRow.Path = "\\" + fileSystemDirectoryRow.Path;

                string actualPath = rootFolder + fileSystemDirectoryRow.ConsumerID + fileSystemDirectoryRow.Path;
                // The returned path always ends with a backslash, even when the stored path is
                // just "\".
                if (!actualPath.EndsWith("\\"))
                    actualPath += "\\";

                return actualPath;
            }
        }

        public IEnumerable<Tuple<Guid, string>> GetItemsByConsumerId(Guid consumerId)
        {

            using (PriroroContext context = _dbFactory.CreateDbContext())
            {
                List<global::eDocument.Model.FileSystemDirectory> rows = context.FileSystemDirectories.AsNoTracking().Where(x => x.ConsumerID == consumerId).OrderBy(x => x.Name).ToList();
                if (rows == null)
                    return null;
                // An empty result gives null rather than an empty sequence, so callers must check
                // for null.
                if (rows.Count == 0)
                    return null;

                // Copying to an array before the deferred Select means the projection reads only
                // memory and still works after the context is disposed.
                return rows.ToArray().Select(input => new Tuple<Guid, string>(input.FileSystemDirectoryID, input.Name));
            }
        }

        public void CheckParameterValueReference(global::eDocument.Model.FileSystemDirectory fileSystemDirectory)
        {
            // The match is an exact string comparison against Guid.ToString(), which gives
            // lowercase hex with hyphens and no braces.
            IEnumerable<global::eDocument.Model.ParameterOnAction> rows = _parameterOnActionRepository.GetByParameterValue(fileSystemDirectory.FileSystemDirectoryID.ToString());
            List<global::eDocument.Model.ParameterOnAction> parameterOnActions = rows.ToList();
            // Returning normally means nothing depends on the directory; past this point the
            // method always throws.
            if (!parameterOnActions.Any())
                return; // No dependencies to ParameterOnAction row
            
            StringBuilder sb = new StringBuilder ();
            sb.Append("The following Actions are dependent on the FileSystemDirectory \"" + fileSystemDirectory.Name + "\": ");
            using (PriroroContext context = _dbFactory.CreateDbContext())
            {
                foreach (global::eDocument.Model.ParameterOnAction parameterOnAction in parameterOnActions)
                {
                    // Single throws if a referenced action row is missing, which replaces the
                    // dependency message with a different exception.
                    global::eDocument.Model.Action actionRow = context.Actions.AsNoTracking().Single(a => a.Id == parameterOnAction.ActionId);
                    sb.Append(actionRow.Name + ", ");
                }   
            }
            // Removes the ", " after the last name, so "...: Alpha, Beta, " becomes "...: Alpha,
            // Beta"; the list is not empty here, so there is always a separator to cut.
            sb.Remove(sb.Length - 2, 2);
            throw new Exception(sb.ToString());
        }
    }
}
