using eDocument.Core.Actions;
using eDocument.Core.Model;
using System;
using eDocument.Controls;

namespace eDocument.Examples.Actions
{
    /// <summary>
    /// Henter innholdet til vedleggene i VEDL-feltet på skjemaet.
    /// </summary>
    [Action(typeof(XmlResponseItem))]
    public class MultiAttachAction : IAction
    {
        /// <summary>
        /// Henter fil-ID-ene fra VEDL-feltet og leser innholdet til hvert vedlegg
        /// som binærdata, som så gjøres om til base64-format.
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<Result> Execute(IActionContext context)
        {
            var vedl = context.Document.GetFieldWithName("VEDL") as FileBox;
            if (vedl == null)
            {
                // A missing VEDL field, or one that is not a FileBox, fails the action.
                return Result.Failed("Fant ikke felt");
            }
            // A field with no MaxFileCount, or with a limit of one, is skipped and still returns
            // Ok.
            if (vedl.MaxFileCount != null && vedl.MaxFileCount > 1)
            {
                IFieldIdentificator id = null;
                string[] filStrenger = vedl.GetStringValue(context.CoreModel, id).Split(';');
                string[] metaid = vedl.GetMeta("fileIds", context.CoreModel, id).Split(';');

                for (int i = 0; i < filStrenger.Length; i++)
                {
                    string filString = filStrenger[i];
                    // File ids are matched to value entries by position, so fileIds needs at least
                    // as many entries as the value. An empty value still splits into one entry.
                    string filId = metaid[i];
                    var fid = vedl.GetFieldIdentificator(id); //reinit fieldidentificator

                    byte[] mybytes = context.CoreModel.GetAttachmentAsBinary(fid, filId, true);
                    String myString = Convert.ToBase64String(mybytes);
                }
            }
            return Result.Ok;
        }
    }
}
