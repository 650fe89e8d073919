using System;
using eDocument.Core.Actions;
using eDocument.DOM;
using eDocument.Core.Model;
using eDocument.Controls;

namespace eDocument.Server.BLL.Processing.ResponseItems
{
    /// <summary>
    /// Hidden item that returns the base64 content of the "BANKIDSDO" attachment as raw bytes.
    /// </summary>
    [ResponseItem(ItemTypeID = "50F23851-A942-4E7C-B00A-1E21E1A8899E", FileName = "BankIDSdoResponse", FileExtension = "sdo", IsHidden = true)]
    internal sealed class BankIDSdoResponse : IResponseItem<byte[]>
    {
        byte[] _binary;
        /// <summary>
        /// Returns null until Load has succeeded.
        /// </summary>
        public byte[] GetData(IActionContext context)
        {
            return this._binary;
        }

        public Result Load(IActionContext context)
        {
            string sdo = context.CoreModel.GetAttachment(new FieldIdentificator("BANKIDSDO"), null, true);

            if (sdo == null)
                return Result.Failed("BankIDSdoResponse.LoadItem(): The document contains no BankID signaturess.");

            //sdo is base64 encoded - decode it

            byte[] buffer = Convert.FromBase64String(sdo);

            _binary = buffer;

            return Result.Ok;
        }
    }
}
