/*
 * Describes a file at base directory plus optional relative directory plus file name, and reads
 * and writes it through the IFileSystem abstraction. The getters add a trailing backslash to the
 * base and to a non-empty relative directory, so plain concatenation gives a Windows path. Create
 * writes the bytes, creating the relative directory when there is one. Delete removes either the
 * whole relative directory or just the file.
 */
using System;
using System.IO.Abstractions;

namespace eDocument.Server.BLL
{
    public class TemporaryFile
    {
        public string FilenameWithExtension { get; set; }

        private string baseDirectory;
        public string BaseDirectory
        {
            get
            {
                // BaseDirectory must be set before it is read. The backslash is stored back into
                // the field, so it is added only once.
                if (!baseDirectory.EndsWith("\\"))
                {
                    baseDirectory += "\\";
                }
                return baseDirectory;
            }
            set
            {
                baseDirectory = value;
            }
        }

        private string relativeDirectory;
        private bool hasRelativeDirectory;
        public string RelativeDirectory
        {
            get
            {
                // An empty relative directory is returned unchanged, so FullPath becomes base plus
                // file name.
                if (hasRelativeDirectory)
                {
                    if (!relativeDirectory.EndsWith("\\"))
                    {
                        relativeDirectory += "\\";
                    }
                }
                return relativeDirectory;
            }
            set
            {
                relativeDirectory = value;
                // A null, empty or whitespace-only value counts as having no relative directory.
                if (value != null && value.Trim().Length != 0)
                {
                    hasRelativeDirectory = true;
                }
                else
                {
                    hasRelativeDirectory = false;
                }
            }
        }

        public string FullPath
        {
            get
            {
                return BaseDirectory + RelativeDirectory + FilenameWithExtension;
            }
        }

        internal bool HasRelativeDirectory
        {
            get
            {
                return hasRelativeDirectory;
            }
        }

        private readonly IFileSystem _fileSystem;
        public TemporaryFile(IFileSystem fileSystem)
        {
            _fileSystem = fileSystem;
            // Starts with an empty string rather than null, so concatenating paths gives base plus
            // file name until a directory is set.
            RelativeDirectory = "";
        }
        public void Create(byte[] data)
        {
            // Only the relative part is created; the base directory has to exist already.
            if (HasRelativeDirectory)
            {
                _fileSystem.Directory.CreateDirectory(BaseDirectory + RelativeDirectory);
            }
            _fileSystem.File.WriteAllBytes(BaseDirectory + RelativeDirectory + FilenameWithExtension, data);
        }
        public void Delete()
        {
            try
            {
                // With a relative directory, that directory is deleted recursively together with
                // any other files in it; otherwise only the file itself is removed. Any failure is
                // rethrown with a prefixed message and the original exception kept as the inner
                // exception.
                if (HasRelativeDirectory)
                {
                    _fileSystem.Directory.Delete(BaseDirectory + RelativeDirectory, true);
                }
                else
                {
                    _fileSystem.File.Delete(BaseDirectory + FilenameWithExtension);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Failed in TemporaryFile.Delete(): " + ex.Message, ex);
            }
        }

    }
}
