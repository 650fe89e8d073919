/*
 * Base for cmdlets that upload a form file. A derived command calls LoadPath before it reads any
 * of the protected properties. LoadPath resolves Path against the session's location and fills in
 * a missing extension. It reads a .form file as text into Dsl and anything else as bytes into
 * Binary. Then it sets Type and FileName, the file name without its extension. Any problem with
 * the path or file is raised as a terminating error, so no request is built from a bad file.
 */
using System.IO;
using System.Management.Automation;
using eDocument.Commands.CommandService;

namespace eDocument.Commands
{
    public abstract class FormCommand<TRequest, TResponse> : ServiceCommand<TRequest, TResponse>
        where TRequest : Request, new()
        where TResponse : Response
    {
        [Parameter(Position = 0, Mandatory = true, HelpMessage = "The path to the form.")]
        public string Path { get; set; }

        protected string FileName { get; private set; }

        protected FormType Type { get; private set; }

        protected string Dsl { get; private set; }

        protected byte[] Binary { get; set; }

        protected void LoadPath()
        {
            // A path written with backslashes (forms\invoice.form) names the same file where the separator is '/'.
            Path = Path.Replace('\\', System.IO.Path.DirectorySeparatorChar);
            // A relative path is resolved against the PowerShell session's current file system
            // location, not against the process working directory.
            if (!System.IO.Path.IsPathRooted(Path)) Path = System.IO.Path.Combine(SessionState.Path.CurrentFileSystemLocation.Path, Path);

            var fileInfo = new FileInfo(Path);
            if(!string.IsNullOrEmpty(fileInfo.Extension))
            {
                // Only .form and .priroro are accepted, compared case-sensitively.
                if(fileInfo.Extension != ".form" && fileInfo.Extension != ".priroro") ThrowTerminatingError("When you specify file extension, that extension must be either .form or .priroro. You specified: {0}", fileInfo.Extension);
            }
            else {
                // "x" resolves to x.priroro or x.form, and having both fails rather than guessing. If
                // neither exists, Path is left unchanged and the existence check below fails.
                bool priroroExists = File.Exists(Path + ".priroro");
                bool formExists = File.Exists(Path + ".form");

                // Example: with both invoice.priroro and invoice.form present, asking for
                // "invoice" stops here.
                if(priroroExists & formExists) ThrowTerminatingError("When you specify filname without extension, there must only exist one file with that name (excluding extension). A file named {0} exists with both .priroro and .form extension.", Path);

                if(priroroExists) { Path += ".priroro"; Type = FormType.Binary; }
                else if(formExists) { Path += ".form"; Type = FormType.Dsl; }
                
                // The FileInfo is rebuilt so its Extension reflects the suffix just appended.
                fileInfo = new FileInfo(Path);
            }

            if(!File.Exists(Path)) ThrowTerminatingError("File doesn't exist: {0}", Path);

            // The extension check above lets only .form or .priroro through, so the else branch
            // handles .priroro.
            if(fileInfo.Extension == ".form")
            {
                Type = FormType.Dsl;
                using (StreamReader reader = fileInfo.OpenText()) Dsl = reader.ReadToEnd();
                if(string.IsNullOrEmpty(Dsl)) ThrowTerminatingError("File is empty: {0}", Path);
            }
            else
            {
                Type = FormType.Binary;
                using (FileStream stream = fileInfo.OpenRead())
                {
                    // The whole file is read into one buffer sized to its length.
                    Binary = new byte[stream.Length];
                    stream.Read(Binary, 0, (int)stream.Length);
                }
            }

            // Example: "invoice.priroro" gives "invoice", which AddFormCommand uses as the default
            // form id.
            FileName = fileInfo.Name.Replace(fileInfo.Extension, string.Empty);
        }

        protected internal enum FormType { Binary, Dsl }
    }
}
