/*
 * Builds the attachment list for a response from the form's file boxes and from a signed PDF held
 * in the attachment repository. AttachmentResponseItems.Load walks the visible FileBox fields in
 * order, numbers each one through an 'attachnum' meta value, and wraps each non-empty box in an
 * AttachmentResponseItem. That item's own Load reads the binary, the file name and the extension
 * through the core model. After that, if a repository is available, at most one signed PDF is
 * added as a BinaryResponseItem named PadesFilename, taken from a successful sign job or else from
 * the single-signing binary.
 */
using Common.Logging;
using eDocument.Core.Model;
using eDocument.DOM;
using Brevity;
using System.Globalization;
using eDocument.Controls;
using LogManager = Common.Logging.LogManager;
using IField = eDocument.Core.Model.IField;

namespace eDocument.Core.Actions
{
    public sealed class AttachmentResponseItem : IAttachmentResponseItem
    {
        private string _fileName;
        private string _fileExtension;
        private byte[] _binary;

        private readonly IField fileBox;

        public string FileName
        {
            get { return _fileName; }
        }

        public string FileExtension
        {
            get { return _fileExtension; }
        }

        public string FileId { get; private set; }

        public int? FileNumber
        {
            get
            {
                // Reads the number written by AttachmentResponseItems.Load, so a field that loop
                // has not numbered gives null.
                var meta = fileBox.GetMeta("attachnum");
                if (string.IsNullOrEmpty(meta))
                    return null;

                return meta.ToInt(-1);
            }
        }

        public AttachmentResponseItem(IField fileBox)
        {
            this.fileBox = fileBox;
        }

        //Used for Hydration
        public AttachmentResponseItem()
        {

        }

        public byte[] GetData(IActionContext context)
        {
            return _binary;
        }

        /// <summary>
        /// Fills the id, binary, file name and extension from the wrapped field. It needs the field
        /// passed to the constructor and a context that has a CoreModel.
        /// </summary>
        public Result Load(IActionContext context)
        {
            FileId = fileBox.FieldIdentificator.Id;

            _binary = context.CoreModel.GetAttachment(fileBox.FieldIdentificator, true);
            // Both the name and the extension are derived from the field's value.
            _fileName = FileBox.GetFileNameWithoutExtension(fileBox.Value, true);
            _fileExtension = FileBox.GetFileExtension(fileBox.Value);
            return Result.Ok;
        }
    }

    [ResponseItem(ItemTypeID = TYPEID, Caption = "Vedlegg")]
    [Dsl.Dsl("attachments")]
    public class AttachmentResponseItems : ResponseItemGenerator<byte[]>
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(AttachmentResponseItems).FullName);

        public const string TYPEID = "10F23851-A942-4E7C-B00A-1E21E1A8899E";
        public const string PadesFilename = "signert";
        public const string SingelSigning = "priroro-singelsigning";
        
        /// <summary>
        /// Wraps a binary that is already in memory, so Load has nothing to read and FileId stays
        /// null.
        /// </summary>
        public sealed class BinaryResponseItem : IAttachmentResponseItem
        {
            private string _fileName;
            private string _fileExtension;
            private byte[] _binary;

            public string FileName
            {
                get { return _fileName; }
            }

            public string FileExtension
            {
                get { return _fileExtension; }
            }

            public string FileId { get; private set; }

            public BinaryResponseItem(byte[] binary, string filename, string extension)
            {
                _binary = binary;
                _fileName = filename;
                _fileExtension = extension;
            }

            public byte[] GetData(IActionContext context)
            {
                return _binary;
            }

            public Result Load(IActionContext context)
            {
                return Result.Ok;
            }
        }

        public override Result Load(IActionContext context)
        {
            // Only file boxes that evaluate as visible are taken, so hidden uploads are neither
            // numbered nor attached.
            var fileBoxes = FieldSearcher.GetFieldsOfType(context.Document, context.CoreModel, typeof (FileBox),
                (field, model, container) => field.EvaluateVisible(model, container, true, true));

            if (fileBoxes != null)
            {
                int number = 1;
                foreach (var fileBox in fileBoxes)
                {
                    // Every visible box gets a number, empty or not, so numbers follow box
                    // position: if the first box is empty and the second is filled, the one
                    // attachment has FileNumber 2.
                    fileBox.SetMeta("attachnum", number.ToString(CultureInfo.InvariantCulture));
                    number++;

                    if (!string.IsNullOrEmpty(fileBox.Value))
                    {
                        var attachmentItem = new AttachmentResponseItem(fileBox);
                        var attachmentResult = attachmentItem.Load(context);
                        // A failed attachment load stops the loop and returns that result; items
                        // added before it are kept.
                        if (!attachmentResult.IsSuccess) return attachmentResult;

                        AddItem(attachmentItem);
                    }
                    else
                    {
                        log.Warn(string.Format("Found empty value for attachment. Not adding the attachment as a response item. ReferenceNumber [{0}]", context.CoreModel.ReferenceNumber));
                    }
                }
            }

            if (context.AttachmentRepository != null)
            {
                // Check to see if we have a signed pades we might want to use.
                var signId = context.GetSuccessfulSignJobId(context.Instance.Id);
                // context.Instance must be set whenever AttachmentRepository is. A sign job id
                // means a signed PDF must exist under that id, so a missing binary is an error
                // rather than a skip.
                if (signId != null)
                {
                    var pades = context.AttachmentRepository.GetBinary(context.Instance.Id, signId.ToString());
                    if (pades == null)
                    {
                        throw new System.Exception("SignJob indicated successfull signing, expected to find pades with id: " + signId);
                    }
                    AddItem(new BinaryResponseItem(pades, PadesFilename, "pdf"));
                }
                else
                {
                    // If there is no elapsed signjob with signature, but there is a binary that indicates single signing
                    // we add the de-facto standard for this (the eDocument.pdf) with the same filename.
                    var pades = context.AttachmentRepository.GetBinary(context.Instance.Id, SingelSigning);
                    // Here an absent or empty binary just means there was no single signing, and
                    // nothing is added; either branch adds at most one PDF, under the same file
                    // name.
                    if (pades != null && pades.Length > 0)
                        AddItem(new BinaryResponseItem(pades, PadesFilename, "pdf"));
                }
            }
            return Result.Ok;
        }
    }
}
