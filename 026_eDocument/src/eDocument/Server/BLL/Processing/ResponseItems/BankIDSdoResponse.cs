/*
 * Response item that carries the attachment bytes stored under the BANKIDSDO field of the
 * instance. Load fetches them and returns a failed result when there are none. GetData returns the
 * bytes kept by the last successful Load, or null if no Load has succeeded.
 */
using System;
using eDocument.Core.Actions;
using eDocument.DOM;
using eDocument.Core.Model;
using eDocument.Controls;

namespace eDocument.Server.BLL.Processing.ResponseItems
{
    [ResponseItem(ItemTypeID = "50F23851-A942-4E7C-B00A-1E21E1A8899E", FileName = "BankIDSdoResponse", FileExtension = "sdo", IsHidden = true)]
    internal sealed class BankIDSdoResponse : IResponseItem<byte[]>
    {
        byte[] _binary;
        public byte[] GetData(IActionContext context)
        {
            return this._binary;
        }

        public Result Load(IActionContext context)
        {
            // The attachment repository hands the stored attachment back as its bytes.
            byte[] sdo = context.CoreModel.GetAttachment(new FieldIdentificator("BANKIDSDO"));

            if (sdo == null)
                return Result.Failed("BankIDSdoResponse.LoadItem(): The document contains no BankID signaturess.");

            _binary = sdo;

            return Result.Ok;
        }
    }
}
