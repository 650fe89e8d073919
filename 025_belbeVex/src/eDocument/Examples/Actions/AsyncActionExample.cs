/*
 * Reads the document's signers and the bytes of the generated PDF response item from the action
 * context, collecting each signer's string value into a list. It finishes synchronously and
 * returns Result.Ok whether or not any signers are found.
 */
using System.Security.Cryptography.X509Certificates;
using eDocument.Controls;
using eDocument.Core.Actions;
using eDocument.Core.Model;
using eDocument.DOM;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace eDocument.Examples.Actions
{
    /// <summary>
    /// This file describes an example for creating a custom asynchronous action.
    /// It reads the signers of the document and the generated PDF.
    /// </summary>
    [Action(typeof(PdfResponseItem), typeof(AttachmentResponseItems))]
    public class AsyncActionExample : ActionAsync
    {
        public override Task<Result> ExecuteAsync(IActionContext context)
        {
            priroRo document = context.Document;
            ICoreModel mediatorModel = context.CoreModel;
            string orgNo = context.InvokerConsumer.OrgNo;
            ICollection<SocialSecurityNumberBox> signers = document.GetSigners(mediatorModel, true);
            InputField lastName = document.GetField<InputField>(f => f.Name == "");

            var names = new List<string>();

            // When GetSigners yields null, the action ends here with Result.Ok, before the loop
            // runs and before any PDF data is fetched.
            if (signers == null)
                return Task.FromResult(Result.Ok);

            foreach (SocialSecurityNumberBox signer in signers) 
            {
                names.Add(signer.GetStringValue(mediatorModel, null));
            }

            // The PDF comes from the PdfResponseItem named in the Action attribute, and the same
            // context is passed back to its GetData.
            var pdfInBytes = context.GetResponseItem<PdfResponseItem>().GetData(context);

            // Done
            return Task.FromResult(Result.Ok);
        }
    }
}
