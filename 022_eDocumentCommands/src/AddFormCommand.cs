using System.Management.Automation;
using eDocument.Commands.CommandService;

namespace eDocument.Commands
{
    /// <summary>
    /// Uploads a .form or .priroro file. The form id defaults to the file name without its extension.
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "form")]
    public class AddFormCommand : FormCommand<EnsureTemplateRequest, EnsureTemplateResponse>
    {
        [Parameter(HelpMessage = "The name of the category to add the form to.")]
        public string Category { get; set; }

        [Parameter(HelpMessage = "Override the default assigned formId (which is the filename).")]
        public string FormId { get; set; }

        protected override void BeginProcessing()
        {
            LoadPath();

            // A .form file is sent as DSL text. Every other file is sent as raw bytes.
            if(Type == FormType.Dsl) Request.FormDsl = Dsl;
            else Request.Form = Binary;
            Request.FormId = FormId ?? FileName;
            Request.Category = Category;

            InvokeService(Service.EnsureForm);
            WriteObject(Response.Message);
        }
    }
}
