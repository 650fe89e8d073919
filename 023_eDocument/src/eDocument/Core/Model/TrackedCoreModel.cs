/*
 * Wraps another ICoreModel, forwarding reads and writes to it, and remembers by field id every
 * field that a successful SetField or SetMeta touched. GetFieldHashtableToJsonSerialize then
 * returns only these changes, so serializing this model covers just the changed fields. The
 * constructor copies identifying properties from the wrapped model. Being marked obsolete with
 * error=true, any reference to the type fails to compile.
 */
using System;
using System.Collections.Concurrent;

namespace eDocument.Core.Model
{
    // ReSharper disable once InconsistentNaming
    [Obsolete("Use CoreModel.StartTracking", true)]
    public sealed class TrackedCoreModel : CoreModel
    {
        private readonly ICoreModel _model;

        public ICoreModel InnerModel {
            get { return _model; }
        }

        public TrackedCoreModel(ICoreModel model)
        {
            _model = model;
            eDocumentInstanceID = model.eDocumentInstanceID;
            eDocumentTemplateVersionID = model.eDocumentTemplateVersionID;
            ReferenceNumber = model.ReferenceNumber;
            InitializedOn = model.InitializedOn;
            Culture = model.Culture;
            AttachmentRepository = model.AttachmentRepository;
            Changes = new ConcurrentDictionary<string, IField>();
        }

        /// <summary>
        /// Last write wins per field id.
        /// </summary>
        private ConcurrentDictionary<string, IField> Changes { get; } 

        public override bool SetField(string fieldIdentificator, string value, bool setEmpty=false)
        {
            // Only successful sets are recorded; setEmpty is kept on the recorded Field.
            var result = _model.SetField(fieldIdentificator, value);
            if (result)
                Changes[fieldIdentificator] = new Field(new FieldIdentificator(fieldIdentificator), value, setEmpty);
            return result;
        }

        public override bool SetField(IField field)
        {
            var result = _model.SetField(field);
            if (result)
                Changes[field.FieldIdentificator.Id] = field;
            return result;
        }

        public override IField GetField(IFieldIdentificator fieldIdentificator)
        {
            return _model.GetField(fieldIdentificator);
        }

        public override string GetValue<TIdType>(TIdType id)
        {
            return _model.GetValue(id);
        }

        public override bool SetMeta(IFieldIdentificator id, string name, string value)
        {
            var result = _model.SetMeta(id, name, value);
            if (result)
                Changes[id.Id] = _model.GetField(id);
            return result;
        }

        public override string GetMeta(IFieldIdentificator id, string name)
        {
            return _model.GetMeta(id, name);
        }

        public override string GetMeta(string name)
        {
            return _model.GetMeta(name);
        }

        internal override ConcurrentDictionary<string, IField> GetFieldHashtableToJsonSerialize()
        {
            return Changes;
        }
    }

}
