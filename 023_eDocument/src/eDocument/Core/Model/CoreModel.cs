/*
 * Keeps the state of one filled-in document instance. It holds a concurrent table of field values,
 * each with its own meta, plus instance-level data such as identifiers, template, culture,
 * submitter, authentication and encryption settings. Data comes in through XML (LoadXml,
 * LoadMetaXml, LoadFieldsXml), JSON (JsonDeserialize, LoadJsonSimplified) or direct
 * SetField/SetMeta calls, and goes out through ExtractXml, JsonSerialize, the implicit string
 * conversion or an MD5 hash. The mutators lock the instance and set IsDirty. Between StartTracking
 * and StopTracking they also record changed fields in a second table, and JsonSerialize then
 * writes only those fields. LoadDiff, ExtractChanges, ApplyChanges and Match each compare this
 * model with a second model, field id by field id.
 */
namespace eDocument.Core.Model
{
    using global::Common.Logging;
    using System;
    using System.Collections;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading;
    using System.Xml;
    using Web;
    using System.Web;
    using Brevity;
    using eDocument.Controls;
    using eDocument.DOM;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// Marked serializable, so its fields go through binary serialization; only the attachment
    /// repository is excluded. SetField, SetMeta(field) and SetLock take lock(this), while the
    /// readers rely on the concurrent dictionaries alone.
    /// </summary>
    [Serializable]
    public class CoreModel : ICoreModel, Common.ILoggable
    {
        /// <summary>
        /// These keys are written into per-field meta by LoadDiff. diffStatus holds one of the
        /// three status values below, diffPrevious holds the value from the underlying model, and
        /// diffMerged holds the '|'-joined row ids of a row container.
        /// </summary>
        internal const string DiffStatus = "diffStatus";
        internal const string DiffMerged = "diffMerged";
        internal const string DiffPrevious = "diffPrevious";
        internal const string DiffStatus_Changed = "changed";
        internal const string DiffStatus_Added = "added";
        internal const string DiffStatus_Removed = "removed";

        public const string JsonPropertyMetaShortName = "shortName";

        /// <summary>
        /// Maps a field identificator's Id to its field. Fields inside a row use a two-part id
        /// "row_field", which LoadDiff, GetSectionGroupRowContainer and the row helpers split on
        /// '_'.
        /// </summary>
        private ConcurrentDictionary<string, IField> _fieldHashtable;
        /// <summary>
        /// Holds model-level name/value meta, separate from per-field meta. It is written to XML as
        /// Meta/Custom sorted by key, and to JSON under "__custom:"-prefixed names.
        /// </summary>
        private ConcurrentDictionary<string, string> _metaDictionary;

        /// <summary>
        /// Set by every mutation that changes content. ExtractXml clears it when resetDirty is
        /// true, and GetFieldsXml/GetDirtyFields read it to decide whether to emit only dirty
        /// fields.
        /// </summary>
        private bool _isDirty;

        private DateTime _initializedOn;
        private DateTime _submittedOn;

        private Guid _eDocumentInstanceID;
        private Guid _eDocumentTemplateID;
        private Guid _eDocumentTemplateVersionID;
        private int _eDocumentTemplateVersionNumber;
        private string _referenceNumber;
        private IteratorLocation _iteratorLocation;
        private Guid _consumerID;

        private string _viewerUrl;
        private Uri _templateRepositoryUrl;

        /// <summary>
        /// Only stored and round-tripped through the Meta/UnspecifiedFieldValue element.
        /// </summary>
        private string _unspecifiedFieldValue;

        private string _submituserUsername;
        private string _submituserNamespace;

        private string _eDocumentTemplateName;
        private string _formID;

        private string _effectiveUICulture;

        /// <summary>
        /// The three UI culture strings are copied as-is between XML, JSON and CopyMetaFrom;
        /// nothing here parses them.
        /// </summary>
        private string _preferredUICulture;
        private string _appliedUICultures;
        private string _culture;

        /// <summary>
        /// Excluded from binary serialization, so a deserialized instance has no repository until
        /// one is assigned, and every attachment method then throws InvalidOperationException.
        /// </summary>
        [NonSerialized]
        private IAttachmentRepository _attachmentRepository;

        /// <summary>
        /// Nullable so XML output can omit the SentToSigningOn element entirely when no value was
        /// set.
        /// </summary>
        private DateTime? _sentToSigningOn;


        public string EffectiveUICulture
        {
            get { return _effectiveUICulture;}
            set { _effectiveUICulture = value;}
        }

        public string PreferredUICulture
        {
            get { return _preferredUICulture; }
            set { _preferredUICulture = value; }
        }

        public string AppliedUICultures
        {
            get { return _appliedUICultures; }
            set { _appliedUICultures = value; }
        }

        /// <summary>
        /// The getter never returns null. When _culture is null it falls back to the current
        /// thread's culture name, so CopyMetaFrom copies a concrete name even from a model whose
        /// culture was cleared.
        /// </summary>
        public string Culture
        {
            get
            {
                // _culture becomes null only when LoadMetaXml finds no Culture element. Reset sets
                // it to the invariant culture's name, so a fresh model does not follow the thread
                // culture.
                if (_culture == null) return Thread.CurrentThread.CurrentCulture.Name;
                return _culture;
            }
            internal set
            {
                _culture = value;
            }
        }

        public bool IsDirty
        {
            get { return _isDirty; }
            set { _isDirty = value; }
        }

        /// <summary>
        /// Exposes the live dictionary. Code that writes to it directly bypasses the locking, dirty
        /// flags and change tracking that SetField applies.
        /// </summary>
        public ConcurrentDictionary<string, IField> FieldHashtable
        {
            get { return _fieldHashtable; }
        }

        public DateTime InitializedOn
        {
            get { return _initializedOn; }
            set { _initializedOn = value; }
        }

        public DateTime SubmittedOn
        {
            get { return _submittedOn; }
            set { _submittedOn = value; }
        }

        public DateTime? SentToSigningOn
        {
            get { return _sentToSigningOn; }
            set { _sentToSigningOn = value; }
        }

        public Guid eDocumentInstanceID
        {
            get { return _eDocumentInstanceID; }
            set { _eDocumentInstanceID = value; }
        }

        public Guid ConsumerID
        {
            get { return _consumerID; }
            set { _consumerID = value; }
        }

        public Guid eDocumentTemplateID
        {
            get { return _eDocumentTemplateID; }
            set { _eDocumentTemplateID = value; }
        }

        public string FormId
        {
            get { return _formID; }
            set { _formID = value; }
        }


        /// <summary>
        /// Serialized into Meta/Encryption when EncryptionMode is not Nothing. GetMetaXmlElement
        /// throws if the mode is set but this id or EncryptionKey is missing.
        /// </summary>
        public Guid EncryptionKeyId { get; set; }
        /// <summary>
        /// Read by EncryptBinary as a base64 CSP blob holding an RSA public key.
        /// </summary>
        public string EncryptionKey { get; set; }
        /// <summary>
        /// All or Model switches XML output to the encrypted X/User form (see ShouldEncryptModel);
        /// other modes only add the Encryption meta element.
        /// </summary>
        public Encrypt EncryptionMode { get; set; }

        public string DeviceName { get; set; }

        public Guid eDocumentTemplateVersionID
        {
            get { return _eDocumentTemplateVersionID; }
            set { _eDocumentTemplateVersionID = value; }
        }

        public int eDocumentTemplateVersionNumber
        {
            get { return _eDocumentTemplateVersionNumber; }
            set { _eDocumentTemplateVersionNumber = value; }
        }


        public string ReferenceNumber
        {
            get { return _referenceNumber; }
            set { _referenceNumber = value; }
        }

        public IteratorLocation IteratorLocation
        {
            get { return _iteratorLocation; }
            set { _iteratorLocation = value; }
        }

        public IAttachmentRepository AttachmentRepository
        {
            get { return _attachmentRepository; }
            set { _attachmentRepository = value; }
        }
        
        public string ViewerUrl
        {
            get { return _viewerUrl; }
            set { _viewerUrl = value; }
        }

        public Uri TemplateRepositoryUrl
        {
            get { return _templateRepositoryUrl; }
            set { _templateRepositoryUrl = value; }
        }

        public string UnspecifiedFieldValue
        {
            get { return _unspecifiedFieldValue; }
            set { _unspecifiedFieldValue = value; }
        }

        public string SubmituserUsername
        {
            get { return _submituserUsername; }
            set { _submituserUsername = value; }
        }
        
        public string SubmituserNamespace
        {
            get { return _submituserNamespace; }
            set { _submituserNamespace = value; }
        }

        public string eDocumentTemplateName
        {
            get { return _eDocumentTemplateName; }
            set { _eDocumentTemplateName = value; }
        }

        /// <summary>
        /// Base64 of the encrypted Fields XML. It is set by SetEncryptedModel during ExtractXml, or
        /// read from Model/X/User by LoadXml, and JsonSerializeEncrypted requires it.
        /// </summary>
        public string EncryptedModel { get; private set; }
        public Guid PeriodOnSubscriptionId { get; set; }

        /// <summary>
        /// Pairs of task id text and encrypted model, collected by ApplyChanges and emitted by
        /// JsonSerializeEncrypted under "taskModels". Duplicate task ids are not merged.
        /// </summary>
        private readonly List<Tuple<string, string>> _encryptedTaskModels = new List<Tuple<string, string>>();

        /// <summary>
        /// Reset assigns a new instance id, a new autosave id, a fresh reference number and the
        /// current time, so two new models never share an instance id.
        /// </summary>
        public CoreModel()
        {
            SetVersionInfo();
            Reset(false);
        }

        public CoreModel(bool isDirty)
        {
            SetVersionInfo();
            Reset(isDirty);
        }

        /// <summary>
        /// Reads the executing assembly's informational version; when the attribute is absent,
        /// CreatedWithVersion keeps its previous value.
        /// </summary>
        private void SetVersionInfo()
        {
            var version = Brevity.AssemblyExtensions.GetCustomAttribute<AssemblyInformationalVersionAttribute>(Assembly.GetExecutingAssembly());
            if (version != null)
                CreatedWithVersion = version.InformationalVersion;
        }

        /// <summary>
        /// Chains to the parameterless constructor, so Reset runs first and LoadFields sees the
        /// empty field table it requires. Meta found in the file then overwrites the generated
        /// identifiers.
        /// </summary>
        public CoreModel(string fileName, IAttachmentRepository attachmentRepository = null)
            : this()
        {
            // The repository must be assigned before LoadXml in case later attachment calls need
            // it; loading itself does not use it.
            _attachmentRepository = attachmentRepository;
            var xmlDocument = new XmlDocument();
            xmlDocument.Load(fileName);

            LoadXml(xmlDocument);
        }

        /// <summary>
        /// Copies identity, encryption, authentication, culture, submission time and custom meta,
        /// but never fields, TaskId, IsReadOnly, InitialCopy, InitializedOn or AutosaveId. The
        /// target therefore keeps the values its own Reset produced for those.
        /// </summary>
        private void CopyMetaFrom(CoreModel otherModel)
        {
            EncryptionKey = otherModel.EncryptionKey;
            EncryptionKeyId = otherModel.EncryptionKeyId;
            EncryptionMode = otherModel.EncryptionMode;
            ReferenceNumber = otherModel.ReferenceNumber;
            Source = otherModel.Source;
            AttachmentRepository = otherModel.AttachmentRepository;
            CreatedWithVersion = otherModel.CreatedWithVersion;
            ConsumerID = otherModel.ConsumerID;
            FormId = otherModel.FormId;
            eDocumentTemplateID = otherModel.eDocumentTemplateID;
            eDocumentTemplateVersionID = otherModel.eDocumentTemplateVersionID;
            eDocumentInstanceID = otherModel.eDocumentInstanceID;
            eDocumentTemplateVersionNumber = otherModel.eDocumentTemplateVersionNumber;
            eDocumentTemplateName = otherModel.eDocumentTemplateName;
            AuthenticatedUserId = otherModel.AuthenticatedUserId;
            AuthenticatedUserSecurityLevel = otherModel.AuthenticatedUserSecurityLevel;
            AuthenticatedUserSessionId = otherModel.AuthenticatedUserSessionId;
            // Reads through the Culture getter, so a null culture on the source becomes the thread
            // culture's name on the copy.
            Culture = otherModel.Culture;
            EffectiveUICulture = otherModel.EffectiveUICulture;
            PreferredUICulture = otherModel.PreferredUICulture;
            AppliedUICultures = otherModel.AppliedUICultures;
            SubmittedOn = otherModel.SubmittedOn;
            ViewerUrl = otherModel.ViewerUrl;
            // Custom meta is merged through SetMeta, which marks the target dirty whenever a key
            // is new to it.
            if (otherModel._metaDictionary != null)
            {
                foreach (var key in otherModel._metaDictionary.Keys)
                    SetMeta(key, otherModel._metaDictionary[key]);
            } 

        }

        /// <summary>
        /// Builds a standalone document holding only the Fields element with every field (not just
        /// dirty ones) and encodes it as UTF-8. It then passes the bytes through EncryptBinary with
        /// EncryptionKey and stores the base64 result in EncryptedModel.
        /// </summary>
        private void SetEncryptedModel()
        {
            var xmlDocument = new XmlDocument();
            // The final argument is null, so no root element is supplied; the Fields element
            // becomes the document element.
            var fields = GetFieldsXml(xmlDocument, false, false, false, null);
            xmlDocument.AppendChild(fields);
            var xml = xmlDocument.OuterXml;

            var toEncryptBuf = Encoding.UTF8.GetBytes(xml);
            var encryptedBuf = EncryptBinary(toEncryptBuf, EncryptionKey);
            var encryptedStr = Convert.ToBase64String(encryptedBuf);
            EncryptedModel = encryptedStr;
        }


        /// <summary>
        /// Wraps the id text and value in a new Field. With setEmpty false, an empty value removes
        /// an existing field instead of storing an empty one (see SetField(IField)).
        /// </summary>
        public virtual bool SetField(string fieldIdentificator, string value, bool setEmpty = false)
        {
            return SetField(new Field(new FieldIdentificator(fieldIdentificator), value, setEmpty, false));
        }

        /// <summary>
        /// Sets one meta entry on a field. When the field does not exist yet, a placeholder with a
        /// null value is created first, so meta can be attached before or without a value.
        /// </summary>
        public virtual bool SetMeta(IFieldIdentificator id, string name, string value)
        {
            lock (this)
            {
                IField f;
                _fieldHashtable.TryGetValue(id.Id, out f);
                // The placeholder counts as a change to the model even if the meta value turns out
                // to be unchanged.
                if (f == null)
                {
                    f = new Field(id, null, true, false);
                    _fieldHashtable[id.Id] = f;
                    IsDirty = true;
                }

                // didChange comes from the field, so setting the same value again leaves the dirty
                // flag and the change table untouched.
                var didChange = f.SetMeta(name, value);
                if (!IsDirty && didChange)
                    IsDirty = true;

                // Stores the instance held in the table, read back through GetField, so later
                // edits to that field show up in the tracked entry too.
                if (_isTracking && didChange)
                    _changes[id.Id] = GetField(id);

                return didChange;
            }
        }

        /// <summary>
        /// Returns null when the field is absent, which is different from a present field with no
        /// meta.
        /// </summary>
        public virtual IEnumerable<Tuple<string, string>> GetMeta(IFieldIdentificator fieldIdentificator)
        {
            var f = GetField(fieldIdentificator);
            return f == null ? null : f.GetMeta();
        }

        public virtual string GetMeta(IFieldIdentificator fieldIdentificator, string name)
        {
            var f = GetField(fieldIdentificator);
            return f == null ? null : f.GetMeta(name);
        }

        public bool HasFieldMeta(IFieldIdentificator fieldIdentificator)
        {
            var f = GetField(fieldIdentificator);
            if (f == null) return false;
            return f.HasMeta();
        }

        /// <summary>
        /// Model-level counterpart of the field meta setter. The value is always written, but
        /// IsDirty is raised only when it differs from the previous value; a missing key counts as
        /// null.
        /// </summary>
        public virtual void SetMeta(string name, string value)
        {
            string existingValue = GetMeta(name);
            _metaDictionary[name] = value;
            if (existingValue != value) IsDirty = true;
        }

        /// <summary>
        /// Returns null for a missing key, so a key stored with a null value cannot be told apart
        /// from an absent one.
        /// </summary>
        public virtual string GetMeta(string name)
        {
            var exists = _metaDictionary.ContainsKey(name);
            if (!exists) return null;
            return _metaDictionary[name];
        }

        /// <summary>
        /// Recomputes the hash with the same algorithm version the stored hash names, then compares
        /// version and hash text; an unsupported version throws from ComputeHash.
        /// </summary>
        public bool VerifyHash(HashResult hash)
        {
            var hashOfUs = ComputeHash(hash.Version);
            return hashOfUs.Equals(hash);
        }

        /// <summary>
        /// Merges one field into the table and reports whether the value or the field's presence
        /// changed. An existing field gets the new value, or is removed when the incoming field is
        /// empty and SetEmpty is false. A missing field is added only if it carries a value or
        /// SetEmpty. An empty Id does nothing and returns false.
        /// </summary>
        public virtual bool SetField(IField field)
        {
            lock (this)
            {
                if (field == null)
                {
                    throw new ArgumentNullException("field");
                }
                if (field.FieldIdentificator == null)
                {
                    throw new ArgumentException("Field.FieldIdentificator cannot be null", "field");
                }

                // Meta-only updates on an existing field leave this false, so they neither count
                // as a change nor get tracked.
                bool changed = false;
                string hash = field.FieldIdentificator.Id;
                if (!string.IsNullOrEmpty(hash))
                {
                    IField f;
                    _fieldHashtable.TryGetValue(hash, out f);
                    if (f != null)
                    {
                        // For example, an incoming "" with SetEmpty false falls to the else branch
                        // and deletes the field, while "" with SetEmpty true stores the empty
                        // value.
                        if (field.SetEmpty || !field.IsEmpty())
                        {
                            string extraModelValue = null;
                            // Value comparison is ordinal string equality, so "1" and "1.0" count
                            // as different values.
                            if (f.Value != field.Value)
                            {
                                IsDirty = true;
                                changed = true;
                                f.Value = field.Value;
                                f.IsDirty = true;

                                // A value change wipes all existing meta except "modelOptions",
                                // which is saved here and restored after the incoming meta is
                                // applied. Type or diff annotations from the old value therefore
                                // do not survive.
                                extraModelValue = f.GetMeta("modelOptions");
                                f.ClearMeta();
                            }

                            // Incoming meta is layered on top of the existing meta whether or not
                            // the value changed; keys absent from the incoming field keep their
                            // old values.
                            var meta = field.GetMeta();
                            if (meta != null)
                            {
                                foreach (var keyVal in field.GetMeta())
                                {
                                    f.SetMeta(keyVal.Item1, keyVal.Item2);
                                }
                            }

                            if (extraModelValue != null)
                                f.SetMeta("modelOptions", extraModelValue);
                        }
                        else
                        {
                            // Removing a field marks the model dirty, but the removed field's own
                            // flag is irrelevant because GetDirtyFields can no longer see it.
                            IField killField;
                            _fieldHashtable.TryRemove(hash, out killField);
                            IsDirty = true;
                            changed = true;
                        }
                    }
                    else
                    {
                        if (field.SetEmpty || !field.IsEmpty())
                        {
                            // The incoming instance itself is stored, so the caller's object
                            // becomes the model's field.
                            _fieldHashtable[hash] = field;
                            field.IsDirty = true;
                            IsDirty = true;
                            changed = true;
                        }
                    }
                }

                // Records the incoming field object rather than the stored one. After an update
                // the two differ, and the tracked entry carries only the incoming value and meta.
                if (_isTracking && changed)
                {
                    _changes[field.FieldIdentificator.Id] = field;
                }
                return changed;
            }
        }

        /// <summary>
        /// Sets a field's lock flag. Locking a missing field creates a null-valued placeholder just
        /// to carry the flag, while unlocking a missing field does nothing.
        /// </summary>
        public virtual void SetLock(IFieldIdentificator fieldIdentificator, bool isLocked)
        {
            lock (this)
            {
                if (fieldIdentificator == null)
                {
                    throw new ArgumentNullException("fieldIdentificator");
                }
                if (string.IsNullOrEmpty(fieldIdentificator.Id))
                {
                    throw new ArgumentException("fieldIdentificator.OuterGuid cannot be null or empty string", "fieldIdentificator");
                }

                IField f;
                _fieldHashtable.TryGetValue(fieldIdentificator.Id, out f);
                if (f != null)
                {
                    // Only an actual flip of the flag marks the model and the field dirty.
                    if (f.IsLocked != isLocked)
                    {
                        IsDirty = true;
                        f.IsLocked = isLocked;
                        f.IsDirty = true;
                    }
                }
                else
                {
                    if (isLocked)
                    {
                        var field = new Field(fieldIdentificator, null, true, false);
                        _fieldHashtable[fieldIdentificator.Id] = field;
                        IsDirty = true;
                        field.IsLocked = isLocked;
                    }
                }
            }
        }

        /// <summary>
        /// A null identificator throws; an empty Id simply returns null, like an unknown one.
        /// </summary>
        public virtual IField GetField(IFieldIdentificator fieldIdentificator)
        {
            if (fieldIdentificator == null)
            {
                throw new ArgumentNullException("fieldIdentificator");
            }
            string hash = fieldIdentificator.Id;
            IField field = null;
            if (!string.IsNullOrEmpty(hash))
            {
                _fieldHashtable.TryGetValue(hash, out field);
            }
            return field;
        }

        /// <summary>
        /// Converts any IConvertible id (a Guid string, an int and so on) through ToString and
        /// returns the value, or null when no field exists.
        /// </summary>
        public virtual string GetValue<TIdType>(TIdType id) where TIdType : IConvertible
        {
            var field = GetField(new FieldIdentificator(id.ToString()));
            if (field != null) return field.Value;
            return null;
        }

        /// <summary>
        /// Annotates this model's fields with diff meta relative to underlyingModel, the earlier
        /// state. Each id is split on '_' into an optional container and a field id, so the form
        /// can look up the control and tell row containers apart. Fields that exist only in the
        /// underlying model and have a value are copied in and marked removed.
        /// </summary>
        public void LoadDiff(ICoreModel underlyingModel, priroRo form)
        {
            // Keys is a snapshot, so the SetMeta calls inside the loop do not disturb the
            // enumeration.
            foreach (var s in FieldHashtable.Keys)
            {
                var tmp = FieldHashtable[s];

                if (underlyingModel.FieldHashtable.ContainsKey(s))
                {
                    var other = underlyingModel.FieldHashtable[s];

                    // Example: "r1_name" gives container r1 and field id name, while "name" alone
                    // has no container. Ids with more than one '_' keep only the first two parts.
                    var ourIdSplat = tmp.FieldIdentificator.Id.Split('_');
                    string ourId;
                    IFieldIdentificator container = null;
                    if (ourIdSplat.Length == 1)
                        ourId = tmp.FieldIdentificator.Id;
                    else
                    {
                        container = new FieldIdentificator(ourIdSplat[0]);
                        ourId = ourIdSplat[1];
                    }

                    // Row containers hold '|'-joined row ids as their value, and the comparison
                    // rules below treat them differently.
                    var f = form.GetFieldWithId(ourId) as IRowContainer;
                    var isRowContainer = f != null;
                    // x is the underlying (old) field and y is ours. Added means old blank and new
                    // non-blank. Removed means old non-blank and new blank, except for row
                    // containers. A row container that became blank, or any field whose value text
                    // differs, counts as edited.
                    Func<IField, IField, bool> isAdded = (x, y) => String.IsNullOrWhiteSpace(x.Value) && !String.IsNullOrWhiteSpace(y.Value);
                    Func<IField, IField, bool> isRemoved = (x, y) => !isRowContainer && !String.IsNullOrWhiteSpace(x.Value) && String.IsNullOrWhiteSpace(y.Value);
                    Func<IField, IField, bool> isEdited = (x, y) => x.Value != y.Value || (isRowContainer && !String.IsNullOrWhiteSpace(x.Value) && String.IsNullOrWhiteSpace(y.Value));

                    // The checks run in order, so a blank-to-value change is reported as added and
                    // never as changed.
                    if (isAdded(other, tmp))
                    {
                        SetMeta(tmp.FieldIdentificator, DiffStatus, DiffStatus_Added);
                    }
                    else if (isRemoved(other, tmp))
                    {
                        SetMeta(tmp.FieldIdentificator, DiffStatus, DiffStatus_Removed);
                        SetMeta(tmp.FieldIdentificator, DiffPrevious, other.Value);
                    }
                    else if (isEdited(other, tmp))
                    {
                        // For a row container, the merged list is our rows followed by rows
                        // present only in the underlying model. Each field of such a missing row
                        // is marked removed and given its previous value, so a viewer can still
                        // show the deleted row.
                        if (f != null)
                        {
                            // Both calls pass the same container, so rows are compared within the
                            // same parent row when the container is nested.
                            var otherRows = f.GetRows(underlyingModel, container, true);
                            var ourRows = f.GetRows(this, container, true);

                            var sb = new StringBuilder();
                            if (ourRows != null)
                            {
                                foreach (var row in ourRows)
                                {
                                    sb.Append(row.Id);
                                    sb.Append("|");
                                }
                            }

                            // Example: if ours yields r1,r3 and the underlying model yields r1,r2
                            // with r2 absent here, diffMerged becomes "r1|r3|r2" and r2's fields
                            // are tagged removed.
                            if (otherRows != null)
                            {
                                foreach (var row in otherRows)
                                {
                                    if (!f.ContainsRow(this, row.Id, container))
                                    {
                                        sb.Append(row.Id);
                                        sb.Append("|");
                                        foreach (var ctlField in f.GetFields())
                                        {
                                            var prevValue = ctlField.GetStringValue(underlyingModel, row);
                                            SetMeta(ctlField.GetFieldIdentificator(row), DiffStatus, DiffStatus_Removed);
                                            SetMeta(ctlField.GetFieldIdentificator(row), DiffPrevious, prevValue);
                                        }
                                    }
                                }
                            }                            

                            // The separator is appended after every id, so only one trailing '|'
                            // needs trimming; an empty result stays empty.
                            var res = sb.ToString();
                            if (res.EndsWith("|"))
                                res = res.Remove(res.Length - 1, 1);
                            SetMeta(tmp.FieldIdentificator, DiffMerged, res);
                        }
                        
                        // Row containers get both diffMerged and the changed status, together with
                        // the old '|'-joined value.
                        SetMeta(tmp.FieldIdentificator, DiffStatus, DiffStatus_Changed);
                        SetMeta(tmp.FieldIdentificator, DiffPrevious, other.Value);
                    }
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(tmp.Value))
                    {
                        SetMeta(tmp.FieldIdentificator, DiffStatus, DiffStatus_Added);
                    }
                }
            }

            // The second pass covers deletions: ids missing from this model entirely.
            foreach (var s in underlyingModel.FieldHashtable.Keys)
            {
                var other = underlyingModel.FieldHashtable[s];
                if (!FieldHashtable.ContainsKey(s))
                {
                    if (!String.IsNullOrWhiteSpace(other.Value))
                    {
                        // The underlying model's field object itself is inserted. The diff meta
                        // written next therefore lands on an object both models share.
                        FieldHashtable[s] = underlyingModel.FieldHashtable[s];
                        SetMeta(other.FieldIdentificator, DiffStatus, DiffStatus_Removed);
                        SetMeta(other.FieldIdentificator, DiffPrevious, other.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new model with this model's meta and only those fields whose value differs
        /// from the baseline or that the baseline lacks. Fields present only in the baseline do not
        /// appear, and fields that are empty here appear only if they carry SetEmpty.
        /// </summary>
        public ICoreModel ExtractChanges(ICoreModel underlyingModel = null)
        {
            if (underlyingModel == null)
            {
                underlyingModel = new CoreModel();
                // InitialCopy holds the URL-encoded fields XML of the starting state, so with no
                // explicit baseline the comparison runs against that snapshot. With no snapshot
                // either, every field counts as new.
                if (!string.IsNullOrWhiteSpace(InitialCopy))
                {
                    var xml = HttpUtility.UrlDecode(InitialCopy);
                    underlyingModel.LoadFieldsXml(xml);
                }
            }


            // The clone is built through the public constructor, so it gets its own autosave id
            // and InitializedOn before CopyMetaFrom overwrites the instance id and the other
            // copied meta.
            var clone = new CoreModel();

            clone.CopyMetaFrom(this);

            foreach (var s in FieldHashtable.Keys)
            {
                if (underlyingModel.FieldHashtable.ContainsKey(s))
                {
                    var old = underlyingModel.FieldHashtable[s];
                    var @new = FieldHashtable[s];

                    // Only the value is compared here, so meta-only differences are not extracted.
                    if (old.Value != @new.Value)
                        clone.SetField(@new);
                }
                else
                {
                    var @new = FieldHashtable[s];
                    clone.SetField(@new);
                }
            }

            return clone;
        }

        /// <summary>
        /// Merges a change model produced by ExtractChanges. An encrypted change model cannot be
        /// merged field by field, so it is queued under its task id for JsonSerializeEncrypted; a
        /// plain one is applied field by field.
        /// </summary>
        public void ApplyChanges(CoreModel changes)
        {
            var isEncryptedTaskModel = !string.IsNullOrWhiteSpace(changes.EncryptedModel);
            if (isEncryptedTaskModel)
            {
                _encryptedTaskModels.Add(new Tuple<string, string>(changes.TaskId.ToString(), changes.EncryptedModel));
            }
            else
            {
                // Each field goes through SetField, so empty fields without SetEmpty delete the
                // matching field here and the dirty and tracking rules apply as usual.
                foreach (var s in changes.FieldHashtable.Keys)
                {
                    var f = changes.FieldHashtable[s];
                    SetField(f);
                }
            }
        }

        /// <summary>
        /// Attachments are stored outside the field table, keyed by instance id and field id.
        /// Setting one does not create a field or mark the model dirty.
        /// </summary>
        public void SetAttachment(IFieldIdentificator fieldIdentificator, byte[] binary)
        {
            if (AttachmentRepository == null)
            {
                throw new InvalidOperationException("Cannot perform SetAttachment when there is no AttachmentRepository in the CoreModel. Set an AttachmentRepository before invoking SetAttachment.");
            }
            AttachmentRepository.SetBinary(eDocumentInstanceID, fieldIdentificator.Id, binary);
        }

        /// <summary>
        /// Unlike GetAttachmentAsBinary, this first requires a field with the id to exist in the
        /// model. It then throws or returns null as throwIfFieldNotFound says.
        /// </summary>
        public byte[] GetAttachment(IFieldIdentificator fieldIdentificator, bool throwIfFieldNotFound = true)
        {
            if (AttachmentRepository == null)
            {
                throw new InvalidOperationException("Cannot perform GetAttachment when there is no AttachmentRepository in the CoreModel. Set an AttachmentRepository before invoking GetAttachment.");
            }

            var field = GetField(fieldIdentificator);
            if (field == null)
            {
                if (throwIfFieldNotFound)
                    throw new ArgumentException("No field with the given id exists", "fieldIdentificator");
                return null;
            }

            byte[] buf = null;
            buf = AttachmentRepository.GetBinary(eDocumentInstanceID, fieldIdentificator.Id);

            return buf;
        }

        /// <summary>
        /// Skips the field-existence check and asks the repository directly with instance id and
        /// field id.
        /// </summary>
        public byte[] GetAttachmentAsBinary(IFieldIdentificator fieldIdentificator)
        {
            if (AttachmentRepository == null)
            {
                throw new InvalidOperationException("Cannot perform GetAttachment when there is no AttachmentRepository in the CoreModel. Set an AttachmentRepository before invoking GetAttachment.");
            }

            var buf = AttachmentRepository.GetBinary(eDocumentInstanceID, fieldIdentificator.Id);

            return buf;
        }

        /// <summary>
        /// Reports true when no identificator is given or no such field exists, so a check fails
        /// only for a known field whose file the repository lacks.
        /// </summary>
        public bool FileExists(IFieldIdentificator fieldIdentificator)
        {
            if (AttachmentRepository == null)
                throw new InvalidOperationException("Cannot perform FileExists when there is no AttachmentRepository in the CoreModel. Set an AttachmentRepository before invoking FileExists.");

            if (fieldIdentificator == null)
                return true;

            var field = GetField(fieldIdentificator);
            if (field == null)
                return true;

            return AttachmentRepository.FileExists(eDocumentInstanceID, fieldIdentificator.Id);
        }

        /// <summary>
        /// Hybrid encryption: a fresh Rijndael key and IV encrypt the data, and the RSA public key
        /// from encryptionKey wraps the symmetric key with OAEP. The result is the wrapped key,
        /// then the IV, then the ciphertext, all in one buffer.
        /// </summary>
        public byte[] EncryptBinary(byte[] binary, string encryptionKey)
        {
            using (var smrEncryptedMsgStream = new MemoryStream())
            {
                using (var rsaPublicKey = new RSACryptoServiceProvider { PersistKeyInCsp = false })
                {

                    // encryptionKey must be base64 of an RSA CSP blob; bad base64 or an unreadable
                    // blob throws before anything is encrypted.
                    rsaPublicKey.ImportCspBlob(Convert.FromBase64String(encryptionKey));

                    using (var rmCrypto = new RijndaelManaged())
                    {
                        // Default RijndaelManaged settings apply (128-bit block, CBC, PKCS7
                        // padding), so the IV is 16 bytes and the ciphertext is padded up to a
                        // multiple of 16.
                        var cryptoTransform = rmCrypto.CreateEncryptor();
                        var cipherText = cryptoTransform.TransformFinalBlock(binary, 0, binary.Length);
                        // The OAEP output is as long as the RSA modulus, for example 256 bytes for
                        // a 2048-bit key. A reader must know the key size to find where the IV
                        // starts.
                        var encryptedSymKey = new RSAOAEPKeyExchangeFormatter(rsaPublicKey).CreateKeyExchange(rmCrypto.Key);
                        // Example with a 2048-bit key and 100 bytes of data: 256 + 16 + 112 = 384
                        // bytes in total.
                        var data = Concatenate(encryptedSymKey, rmCrypto.IV, cipherText);
                        return data;
                    }
                }

            }
        }

        /// <summary>
        /// Sums the lengths first and writes each part in order into one fixed-size array, so the
        /// parts end up back to back with no length prefixes.
        /// </summary>
        private static byte[] Concatenate(params byte[][] data)
        {
            var totalLength = data.Sum(d => d.Length);
            var ret = new byte[totalLength];
            // The MemoryStream wraps the result array directly, so writes fill ret in place and no
            // final copy is needed.
            var ms = new MemoryStream(ret);
            var writer = new BinaryWriter(ms);
            foreach (var buf in data)
                writer.Write(buf);

            return ret;
        }

        /// <summary>
        /// Same guards as GetAttachment, but the repository's stream is returned without reading it
        /// into memory.
        /// </summary>
        public Stream GetAttachmentAsStream(IFieldIdentificator fieldIdentificator, bool throwIfFieldNotFound = true)
        {
            if (AttachmentRepository == null)
            {
                throw new InvalidOperationException("Cannot perform GetAttachment when there is no AttachmentRepository in the CoreModel. Set an AttachmentRepository before invoking GetAttachment.");
            }

            var field = GetField(fieldIdentificator);
            if (field == null)
            {
                if (throwIfFieldNotFound)
                    throw new ArgumentException("No field with the given id exists", "fieldIdentificator");
                return null;
            }

            return AttachmentRepository.GetStream(eDocumentInstanceID, fieldIdentificator.Id);
        }

        /// <summary>
        /// Builds the full Model document: the Meta element first, then either the Fields element
        /// or, for encrypting modes, an X/User element holding EncryptedModel. With resetDirty the
        /// model flag is cleared after the build; field flags are cleared inside GetFieldsXml.
        /// </summary>
        public XmlDocument ExtractXml(bool onlyDirty, bool resetDirty, bool extractDeletions)
        {
            var doc = CreateXmlDocument();
            var root = doc.DocumentElement;

            var meta = GetMetaXmlElement(doc);
            root.AppendChild(meta);

            // In the encrypted path onlyDirty and extractDeletions play no part, because
            // SetEncryptedModel always encrypts every field.
            if (!ShouldEncryptModel())
            {
                var fields = GetFieldsXml(doc, extractDeletions, onlyDirty, resetDirty, root);
                root.AppendChild(fields);
            }
            else
            {
                // The X element is added even if encryption left EncryptedModel blank, which lets
                // LoadXml find it but read no User child.
                var xEl = doc.CreateElement("X");
                root.AppendChild(xEl);
                SetEncryptedModel();
                if (!string.IsNullOrWhiteSpace(EncryptedModel))
                {
                    var userModelEl = doc.CreateElement("User");
                    xEl.AppendChild(userModelEl);
                    userModelEl.InnerText = EncryptedModel;
                }
            }

            // Cleared only after the meta and fields are built, because GetFieldsXml checks
            // IsDirty to decide whether onlyDirty applies.
            if (resetDirty)
            {
                IsDirty = false;
            }

            return doc;
        }

        /// <summary>
        /// Every XML form produced here shares this UTF-8, standalone declaration and a Model root,
        /// which the "//Model/..." XPath queries in the loaders expect.
        /// </summary>
        private static XmlDocument CreateXmlDocument()
        {
            var doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", "yes"));

            var root = doc.CreateElement("Model");
            doc.AppendChild(root);
            return doc;
        }

        /// <summary>
        /// Produces a Model document with meta only, with no fields or encrypted payload.
        /// </summary>
        public XmlDocument GetMetaXmlDocument()
        {
            XmlDocument doc = CreateXmlDocument();

            var meta = GetMetaXmlElement(doc);
            doc.DocumentElement.AppendChild(meta);

            return doc;
        }

        /// <summary>
        /// Emits the JSON wrapper for an encrypted model. It throws unless a key id, an
        /// EncryptedModel (set by ExtractXml or LoadXml) and a vault URL are all present.
        /// </summary>
        public Newtonsoft.Json.Linq.JObject JsonSerializeEncrypted(string vaultUrl)
        {
            if (EncryptionKeyId == Guid.Empty) throw new Exception("Model is encrypted, but no EncryptionKeyId set.");
            if (string.IsNullOrWhiteSpace(EncryptedModel)) throw new Exception("Model is encrypted, but no encrypted model set.");
            if (string.IsNullOrWhiteSpace(vaultUrl))
            {
                throw new Exception("Model is encrypted, but no vault-url set.");
            }

            // The encrypted payload is passed through verbatim. Only the instance id appears in
            // clear next to it.
            var doc = new Newtonsoft.Json.Linq.JObject(
                new JProperty("vaultUrl", vaultUrl),
                new JProperty("model", EncryptedModel),
                new JProperty("instanceId", eDocumentInstanceID));

            // taskModels is added only when ApplyChanges queued encrypted task models; later
            // entries with the same task id overwrite earlier ones in the JSON object.
            if (_encryptedTaskModels.Count != 0)
            {
                doc["taskModels"] = new JObject();
                foreach (var encryptedModel in _encryptedTaskModels)
                {
                    doc["taskModels"][encryptedModel.Item1] = encryptedModel.Item2;
                }
            }
            return doc;
        }

        /// <summary>
        /// Writes each instance property as a child element in a fixed order. Dates use the
        /// sortable "s" format, for example 2020-01-31T14:05:00, without a time zone. Several
        /// elements appear only when set, which LoadMetaXml copes with because it treats every
        /// element as optional.
        /// </summary>
        public XmlElement GetMetaXmlElement(XmlDocument xmlDocument)
        {
            var meta = xmlDocument.CreateElement("Meta");

            var child = xmlDocument.CreateElement("eDocumentInstanceID");
            child.InnerText = eDocumentInstanceID.ToString();
            meta.AppendChild(child);

            child = xmlDocument.CreateElement("InitializedOn");
            // The "s" format drops fractions of a second, so a round trip through XML truncates
            // InitializedOn to whole seconds.
            child.InnerText = InitializedOn.ToString("s");
            meta.AppendChild(child);

            child = xmlDocument.CreateElement("ReferenceNumber");
            child.InnerText = ReferenceNumber;
            meta.AppendChild(child);

            child = xmlDocument.CreateElement("TaskID");
            child.InnerText = (TaskId.HasValue ? TaskId.Value.ToString() : string.Empty);
            meta.AppendChild(child);

            // Written only when true; LoadMetaXml leaves IsReadOnly untouched when the element is
            // absent.
            if (IsReadOnly)
            {
                child = xmlDocument.CreateElement("IsReadOnly");
                child.InnerText = IsReadOnly.ToString();
                meta.AppendChild(child);
            }

            child = xmlDocument.CreateElement("eDocumentTemplateID");
            child.InnerText = eDocumentTemplateID.ToString();
            meta.AppendChild(child);

            child = xmlDocument.CreateElement("eDocumentTemplateVersionID");
            child.InnerText = eDocumentTemplateVersionID.ToString();
            meta.AppendChild(child);

            child = xmlDocument.CreateElement("ConsumerID");
            child.InnerText = ConsumerID.ToString();
            meta.AppendChild(child);

            // implementation name
            child = xmlDocument.CreateElement("ModelImplementation");
            // Records the full name of the assembly that wrote the XML; nothing in this class
            // reads it back.
            child.InnerText = Assembly.GetExecutingAssembly().FullName;
            meta.AppendChild(child);

            child = xmlDocument.CreateElement("ViewerUrl");
            child.InnerText = (ViewerUrl == null ? string.Empty : ViewerUrl);
            meta.AppendChild(child);

            child = xmlDocument.CreateElement("TemplateRepositoryUrl");
            // AbsoluteUri yields the normalized absolute form, and LoadMetaXml rebuilds the Uri
            // from it.
            child.InnerText = (TemplateRepositoryUrl != null ? TemplateRepositoryUrl.AbsoluteUri : string.Empty);
            meta.AppendChild(child);

            child = xmlDocument.CreateElement("UnspecifiedFieldValue");
            child.InnerText = UnspecifiedFieldValue;
            meta.AppendChild(child);

            child = xmlDocument.CreateElement("Source");
            child.InnerText = Source;
            meta.AppendChild(child);

            child = xmlDocument.CreateElement("SubmittedOn");
            child.InnerText = SubmittedOn.ToString("s");
            meta.AppendChild(child);

            child = xmlDocument.CreateElement("AutosaveId");
            child.InnerText = AutosaveId.ToString();
            meta.AppendChild(child);

            if (SentToSigningOn.HasValue)
            {
                child = xmlDocument.CreateElement("SentToSigningOn");
                child.InnerText = SentToSigningOn.Value.ToString("s");
                meta.AppendChild(child);
            }

            child = xmlDocument.CreateElement("eDocumentTemplateVersionNumber");
            child.InnerText = eDocumentTemplateVersionNumber.ToString();
            meta.AppendChild(child);

            child = xmlDocument.CreateElement("SubmituserUsername");
            child.InnerText = SubmituserUsername;
            meta.AppendChild(child);

            child = xmlDocument.CreateElement("SubmituserNamespace");
            child.InnerText = SubmituserNamespace;
            meta.AppendChild(child);

            // Authentication details are left out of clear-text meta whenever the model is
            // encrypted.
            if (!ShouldEncryptModel())
            {
                child = xmlDocument.CreateElement("AuthInfoId");
                child.InnerText = AuthenticatedUserId;
                meta.AppendChild(child);

                
                // A level of 0 is not written, and on load a missing element leaves the property
                // at its default of 0, so the round trip is unchanged.
                if (AuthenticatedUserSecurityLevel != 0)
                {
                    child = xmlDocument.CreateElement("AuthInfoSecurityLevel");
                    child.InnerText = AuthenticatedUserSecurityLevel.ToString();
                    meta.AppendChild(child);
                }

                child = xmlDocument.CreateElement("AuthInfoSessionId");
                child.InnerText = AuthenticatedUserSessionId;
                meta.AppendChild(child);
            }

            child = xmlDocument.CreateElement("eDocumentTemplateName");
            child.InnerText = eDocumentTemplateName;
            meta.AppendChild(child);

            child = xmlDocument.CreateElement("FormID");
            child.InnerText = FormId;
            meta.AppendChild(child);
            
            // Shortname repeats FormID; LoadMetaXml reads only FormID back.
            child = xmlDocument.CreateElement("Shortname");
            child.InnerText = FormId;
            meta.AppendChild(child);

            child = xmlDocument.CreateElement("DeviceName");
            child.InnerText = DeviceName;
            meta.AppendChild(child);

            child = xmlDocument.CreateElement("PreferredUICulture");
            child.InnerText = PreferredUICulture;
            meta.AppendChild(child);

            child = xmlDocument.CreateElement("EffectiveUICulture");
            child.InnerText = EffectiveUICulture;
            meta.AppendChild(child);

            child = xmlDocument.CreateElement("AppliedUICulture");
            child.InnerText = AppliedUICultures;
            meta.AppendChild(child);

            child = xmlDocument.CreateElement("ContainsPayableFields");
            child.InnerText = ContainsPayableFields.ToString();
            meta.AppendChild(child);

            // Stored as CDATA so the URL-encoded snapshot survives without escaping, and
            // LoadMetaXml reads it back from the first child node.
            if (!string.IsNullOrWhiteSpace(InitialCopy))
            {
                child = xmlDocument.CreateElement("InitialCopy");
                var cdata = xmlDocument.CreateCDataSection(InitialCopy);
                child.AppendChild(cdata);
                meta.AppendChild(child);
            }


            child = xmlDocument.CreateElement("PeriodOnSubscriptionId");
            child.InnerText = PeriodOnSubscriptionId != Guid.Empty ? PeriodOnSubscriptionId.ToString() : string.Empty;
            meta.AppendChild(child);

            // Checks the field, not the property, so a cleared culture is omitted and reloads as
            // null rather than being pinned to the thread culture of the writing process.
            if (_culture != null)
            {
                child = xmlDocument.CreateElement("Culture");
                child.InnerText = Culture;
                meta.AppendChild(child);
            }


            // Fails the whole serialization when encryption is requested without key material,
            // rather than writing meta that could not be decrypted later.
            if (EncryptionMode != Encrypt.Nothing)
            {
                if (string.IsNullOrWhiteSpace(EncryptionKey)) throw new Exception("EncryptionMode is set to " + EncryptionMode + ", but no EncryptionKey was provided in model.");
                if (EncryptionKeyId == Guid.Empty) throw new Exception("EncryptionMode is set to " + EncryptionMode + ", but no EncryptionKeyId was provided in model.");
                var encryptionElement = xmlDocument.CreateElement("Encryption");
                var modeElement = xmlDocument.CreateElement("Mode");
                var keyIdElement = xmlDocument.CreateElement("KeyId");
                var keyElement = xmlDocument.CreateElement("Key");

                meta.AppendChild(encryptionElement);
                encryptionElement.AppendChild(modeElement);
                encryptionElement.AppendChild(keyIdElement);
                encryptionElement.AppendChild(keyElement);

                // The mode is stored as its integer value, which LoadMetaXml casts back to
                // Encrypt.
                modeElement.InnerText = ((int)EncryptionMode).ToString();
                keyIdElement.InnerText = EncryptionKeyId.ToString();
                keyElement.InnerText = EncryptionKey;
            }

            // Sorting the keys makes the output stable across runs, whatever order the concurrent
            // dictionary enumerates in.
            if (_metaDictionary != null && _metaDictionary.Count > 0)
            {
                var customMetaElement = xmlDocument.CreateElement("Custom");

                foreach (var key in _metaDictionary.Keys.OrderBy(s => s))
                {
                    var valueElement = xmlDocument.CreateElement("Value");
                    var nameAttribute = xmlDocument.CreateAttribute("name");
                    nameAttribute.InnerText = key;
                    valueElement.Attributes.Append(nameAttribute);
                    valueElement.InnerText = _metaDictionary[key];
                    customMetaElement.AppendChild(valueElement);
                }
                meta.AppendChild(customMetaElement);
            }

            return meta;
        }

        /// <summary>
        /// Parses the text and loads fields from its document element; malformed XML throws from
        /// the parser.
        /// </summary>
        public void LoadFieldsXml(string xml)
        {
            var xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(xml);
            LoadFieldsXml(xmlDocument.DocumentElement);
        }

        /// <summary>
        /// Adds every Field node to the table without marking anything dirty.
        /// </summary>
        public void LoadFieldsXml(XmlElement fieldsElement)
        {
            // "//Field" is an absolute XPath, so it matches Field elements anywhere in the owning
            // document, not only under fieldsElement.
            XmlNodeList nodes = fieldsElement.SelectNodes(@"//Field");
            if (nodes != null && nodes.Count != 0)
            {
                for (int i = 0; i < nodes.Count; i++)
                {
                    XmlNode node = nodes[i];
                    if (log.IsDebugEnabled)
                    {
                        log.Debug("FieldNode[" + i + "] = " + node.InnerXml);
                    }
                    var field = new Field();
                    field.LoadNode(node);
                    // TryAdd keeps the first field when an id appears twice, and it never replaces
                    // a field already in the table.
                    _fieldHashtable.TryAdd(field.FieldIdentificator.Id, field);
                }
            }
        }

        /// <summary>
        /// Serializes every field into a detached document without touching dirty flags.
        /// </summary>
        public XmlElement GetFieldsXml() { var field = GetFieldsXml(new XmlDocument(), false, false, false, null); return field; }

        /// <summary>
        /// Creates the Fields element. With onlyDirty and a dirty model it holds only dirty fields;
        /// otherwise every field is written, including when onlyDirty is set but the model is not
        /// dirty. resetDirty clears the flag of each field that was written.
        /// </summary>
        public XmlElement GetFieldsXml(XmlDocument xmlDocument, bool extractDeletions, bool onlyDirty, bool resetDirty, XmlElement rootElement)
        {
            var fields = xmlDocument.CreateElement("Fields");

            bool fieldHashtableHasItems = FieldHashtable != null && FieldHashtable.Count != 0;

            if (fieldHashtableHasItems)
            {
                // GetDirtyFields clears the flags itself when resetDirty is set, so the dirty
                // branch needs no separate reset.
                if (onlyDirty && IsDirty)
                {
                    var dirtyFields = GetDirtyFields(resetDirty);
                    var dirtyFieldsExists = dirtyFields != null && dirtyFields.Length != 0;
                    if (dirtyFieldsExists)
                    {
                        for (int i = 0; i < dirtyFields.Length; i++)
                        {
                            var field = dirtyFields[i];
                            fields.AppendChild(field.GetXml(xmlDocument));
                        }
                    }
                }
                else
                {
                    // Enumerating the concurrent dictionary does not lock it. The indexer lookup
                    // below reads the current value and throws if another thread removed the key
                    // in between.
                    var existingFieldsEnumerator = FieldHashtable.GetEnumerator();
                    while (existingFieldsEnumerator.MoveNext())
                    {
                        var id = existingFieldsEnumerator.Current.Key;
                        var field = FieldHashtable[id];
                        if (resetDirty)
                        {
                            field.IsDirty = false;
                        }
                        fields.AppendChild(field.GetXml(xmlDocument));
                    }
                }
            }
            return fields;
        }

        /// <summary>
        /// Only All and Model replace the clear field XML with the encrypted blob; other
        /// non-Nothing modes still write clear fields.
        /// </summary>
        private bool ShouldEncryptModel()
        {
            var ret = EncryptionMode == Encrypt.All || EncryptionMode == Encrypt.Model;
            return ret;
        }

        /// <summary>
        /// Meta is loaded first because it sets EncryptionMode, which decides whether fields are
        /// read in clear or as the encrypted blob. With loadMeta false the current EncryptionMode
        /// decides instead.
        /// </summary>
        public void LoadXml(XmlDocument xmlDocument, bool loadMeta = true)
        {
            log.Debug("LoadXml() start");
            if (xmlDocument == null)
            {
                throw new ArgumentNullException("xmlDocument");
            }

            // LoadMetaXml overwrites identifiers only when the XML provides them, so a freshly
            // constructed model keeps its generated values for anything missing.
            if (loadMeta)
                LoadMetaXml(xmlDocument);


            if (!ShouldEncryptModel())
            {
                LoadFields(xmlDocument);
            }
            else
            {
                // Encrypted models keep only the base64 text in EncryptedModel; nothing here
                // decrypts it, so the field table stays empty.
                var fieldsNode = xmlDocument.SelectSingleNode("//Model/X");
                if (fieldsNode == null) throw new Exception("Model has encryptionMode " + EncryptionMode + ", but no encrypted model found inside XML.");

                foreach (var fieldsNodeSubNode in fieldsNode.SelectNodes("*").OfType<XmlElement>())
                {
                    if (fieldsNodeSubNode.Name == "User")
                        EncryptedModel = fieldsNodeSubNode.InnerText;
                }
            }

            log.Debug("LoadXml() end");
        }

        /// <summary>
        /// Requires an empty table, so a model can load clear fields only once; merging belongs to
        /// SetField or ApplyChanges.
        /// </summary>
        public void LoadFields(XmlDocument xmlDocument)
        {
            // LoadXml calls this, so the error names LoadXml even when LoadFields was called
            // directly.
            if (FieldHashtable.Count != 0)
            {
                throw new InvalidOperationException("Cannot perform LoadXml on a CoreModel that contains fields. LoadXml can only be performed on empty CoreModel objects. User MergeXml to merge a CoreModel with this CoreModel.");
            }

            var fieldsNode = xmlDocument.SelectSingleNode("//Model/Fields");
            if (fieldsNode != null)
                LoadFieldsXml((XmlElement)fieldsNode);
        }


        /// <summary>
        /// Shared by both constructors; it replaces both dictionaries and assigns new identities.
        /// It is private, so an existing instance is never reset from outside.
        /// </summary>
        private void Reset(bool isDirty)
        {
            JsonSerializationVersion = "1";
            _fieldHashtable = new ConcurrentDictionary<string, IField>();
            _metaDictionary = new ConcurrentDictionary<string, string>();

            IteratorLocation = new IteratorLocation();

            IsDirty = isDirty;
            // Local time from DateTime.Now, which GetMetaXmlElement writes without an offset.
            InitializedOn = DateTime.Now;
            eDocumentInstanceID = Guid.NewGuid();
            AutosaveId = Guid.NewGuid();
            eDocumentTemplateID = Guid.Empty;
            eDocumentTemplateVersionID = Guid.Empty;
            ReferenceNumber = GenerateReferenceNumber();
            ViewerUrl = null;
            // Set to a non-null value so that Culture and GetMetaXmlElement treat a fresh model as
            // having an explicit culture.
            _culture = CultureInfo.InvariantCulture.Name;
        }

        /// <summary>
        /// A second identifier, generated per instance, kept in XML and JSON meta beside the
        /// instance id.
        /// </summary>
        public Guid AutosaveId { get; set; }

        /// <summary>
        /// A single seeded Random shared by all instances and threads, with the seed taken from the
        /// clock's ticks reduced below int.MaxValue.
        /// </summary>
        private static readonly Random random = new Random(Convert.ToInt32(DateTime.Now.Ticks % int.MaxValue));

        /// <summary>
        /// Builds a random upper-case reference of the given length; anything below 1 throws. Six
        /// letters give 26^6 = 308,915,776 possible values, and nothing checks for collisions.
        /// </summary>
        public static string GenerateReferenceNumber(int length = 6)
        {
            if (length < 1) throw new ArgumentException("ReferenceNumber length must be at least 1", "length");

            var buf = new char[length];
            // Next's upper bound is exclusive, so the codes run 65 through 90, exactly the letters
            // A to Z.
            for (var i = 0; i < length; i++)
                buf[i] = Convert.ToChar(random.Next(65, 91)); // A to Z

            return new string(buf);
        }

        /// <summary>
        /// Reads each Meta child element independently. A missing element or empty text leaves the
        /// current value in place, except for Culture and Encryption, which reset when absent.
        /// Malformed Guid, bool or Uri text throws, while SubmittedOn, SentToSigningOn and the
        /// version number are parsed with TryParse and skipped if invalid.
        /// </summary>
        public void LoadMetaXml(XmlDocument xmlDocument)
        {
            // An empty Guid in the XML is ignored, so the model keeps the id Reset generated
            // instead of ending up with Guid.Empty.
            var meta = xmlDocument.SelectSingleNode(@"//Model/Meta/eDocumentInstanceID");
            if (meta != null && !string.IsNullOrEmpty(meta.InnerText))
            {
                var guid = new Guid(meta.InnerText);
                if (guid != Guid.Empty)
                    eDocumentInstanceID = guid;
            }
            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/AutosaveId");
            if (meta != null && !string.IsNullOrEmpty(meta.InnerText))
            {
                var guid = new Guid(meta.InnerText);
                if (guid != Guid.Empty)
                    AutosaveId = guid;
            }

            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/InitializedOn");
            if (meta != null && !string.IsNullOrEmpty(meta.InnerText))
            {
                // Convert.ToDateTime uses the current culture and throws on unparseable text,
                // unlike the TryParse used for SubmittedOn below.
                var date = Convert.ToDateTime(meta.InnerText);
                if (date != DateTime.MinValue)
                    InitializedOn = date;
            }

            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/ReferenceNumber");
            if (meta != null && !string.IsNullOrEmpty(meta.InnerText))
            {
                ReferenceNumber = meta.InnerText;
            }

            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/ContainsPayableFields");
            if (meta != null && !string.IsNullOrEmpty(meta.InnerText))
            {
                ContainsPayableFields = bool.Parse(meta.InnerText);
            }
            
            // Only the presence of the element is checked; its first child is taken to be the
            // CDATA section that GetMetaXmlElement writes.
            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/InitialCopy");
            if (meta != null)
            {
                var cdata = ((XmlCDataSection)meta.FirstChild);
                InitialCopy = cdata.InnerText;
            }

            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/TaskID");
            if (meta != null && !string.IsNullOrEmpty(meta.InnerText))
            {
                TaskId = new Guid(meta.InnerText);
            }

            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/IsReadOnly");
            if (meta != null && !string.IsNullOrEmpty(meta.InnerText))
            {
                IsReadOnly = bool.Parse(meta.InnerText);
            }

            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/Source");
            if (meta != null && !string.IsNullOrEmpty(meta.InnerText))
            {
                Source = meta.InnerText;
            }

            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/eDocumentTemplateID");
            if (meta != null && !string.IsNullOrEmpty(meta.InnerText))
            {
                eDocumentTemplateID = new Guid(meta.InnerText);
            }

            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/eDocumentTemplateVersionID");
            if (meta != null && !string.IsNullOrEmpty(meta.InnerText))
            {
                eDocumentTemplateVersionID = new Guid(meta.InnerText);
            }

            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/ConsumerID");
            if (meta != null && !string.IsNullOrEmpty(meta.InnerText))
            {
                ConsumerID = new Guid(meta.InnerText);
            }

            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/ViewerUrl");
            if (meta != null && !string.IsNullOrEmpty(meta.InnerText))
            {
                ViewerUrl = meta.InnerText;
            }

            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/TemplateRepositoryUrl");
            if (meta != null && !string.IsNullOrEmpty(meta.InnerText))
            {
                TemplateRepositoryUrl = new Uri(meta.InnerText);
            }

            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/UnspecifiedFieldValue");
            if (meta != null && !string.IsNullOrEmpty(meta.InnerText))
            {
                UnspecifiedFieldValue = meta.InnerText;
            }

            // A failed parse silently keeps the previous SubmittedOn, which is DateTime.MinValue
            // on a fresh model.
            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/SubmittedOn");
            if (meta != null && !string.IsNullOrEmpty(meta.InnerText))
            {
                DateTime submittedOn;
                if (DateTime.TryParse(meta.InnerText, out submittedOn))
                    SubmittedOn = submittedOn;
            }

            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/SentToSigningOn");
            if (meta != null && !string.IsNullOrEmpty(meta.InnerText))
            {
                DateTime val;
                if (DateTime.TryParse(meta.InnerText, out val))
                    SentToSigningOn = val;
            }


            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/eDocumentTemplateVersionNumber");
            if (meta != null && !string.IsNullOrEmpty(meta.InnerText))
            {
                int versionNo;
                if (int.TryParse(meta.InnerText, out versionNo))
                    eDocumentTemplateVersionNumber = versionNo;
            }

            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/SubmituserUsername");
            if (meta != null && !string.IsNullOrEmpty(meta.InnerText))
            {
                SubmituserUsername = meta.InnerText;
            }
            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/SubmituserNamespace");
            if (meta != null && !string.IsNullOrEmpty(meta.InnerText))
            {
                SubmituserNamespace = meta.InnerText;
            }

            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/AuthInfoId");
            if (meta != null && !string.IsNullOrEmpty(meta.InnerText))
            {
                AuthenticatedUserId = meta.InnerText;
            }

            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/AuthInfoSecurityLevel");
            if (meta != null && !string.IsNullOrEmpty(meta.InnerText))
            {
                AuthenticatedUserSecurityLevel = Convert.ToInt32(meta.InnerText);
            }

            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/AuthInfoSessionId");
            if (meta != null && !string.IsNullOrEmpty(meta.InnerText))
            {
                AuthenticatedUserSessionId = meta.InnerText;
            }

            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/eDocumentTemplateName");
            if (meta != null && !string.IsNullOrEmpty(meta.InnerText))
            {
                eDocumentTemplateName = meta.InnerText;
            }
            
            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/FormID");
            if (meta != null && !string.IsNullOrEmpty(meta.InnerText))
            {
                FormId = meta.InnerText;
            }

            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/DeviceName");
            if (meta != null && !string.IsNullOrEmpty(meta.InnerText))
            {
                DeviceName = meta.InnerText;
            }

            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/PreferredUICulture");
            if (meta != null && !string.IsNullOrEmpty(meta.InnerText))
            {
                PreferredUICulture = meta.InnerText;
            }
            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/EffectiveUICulture");
            if (meta != null && !string.IsNullOrEmpty(meta.InnerText))
            {
                EffectiveUICulture = meta.InnerText;
            }
            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/AppliedUICulture");
            if (meta != null && !string.IsNullOrEmpty(meta.InnerText))
            {
                AppliedUICultures = meta.InnerText;
            }
            // A missing element sets the culture to null, so Culture then follows the thread
            // culture. Present but empty text is kept as written.
            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/Culture");
            if (meta != null)
                Culture = meta.InnerText;
            else
                Culture = null;

            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/PeriodOnSubscriptionId");
            if (meta != null && !string.IsNullOrEmpty(meta.InnerText))
                PeriodOnSubscriptionId = new Guid(meta.InnerText);

            // A missing Encryption element resets the mode to Nothing, but the key and key id are
            // left as they were.
            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/Encryption");
            if (meta == null)
            {
                EncryptionMode = Encrypt.Nothing;
            }
            else
            {
                var modeNode = meta.SelectSingleNode("Mode");
                // ToInt converts the stored integer text and the result is cast straight to
                // Encrypt, so the number written by GetMetaXmlElement maps back to the same mode.
                if (modeNode != null)
                    EncryptionMode = (Encrypt)modeNode.InnerText.ToInt();

                var idNode = meta.SelectSingleNode("KeyId");
                if (idNode != null)
                    EncryptionKeyId = new Guid(idNode.InnerText);

                var keyNode = meta.SelectSingleNode("Key");
                if (keyNode != null)
                    EncryptionKey = keyNode.InnerText;
            }

            // Custom values go through SetMeta, so loading them marks the model dirty whenever a
            // key is new.
            meta = xmlDocument.SelectSingleNode(@"//Model/Meta/Custom");
            if (meta != null)
            {
                var customMetaElements = meta.SelectNodes("Value");
                if (customMetaElements != null)
                {
                    foreach (XmlElement valueElement in customMetaElements)
                    {
                        SetMeta(valueElement.Attributes["name"].InnerText, valueElement.InnerText);
                    }
                }
            }

        }

        /// <summary>
        /// Returns null when the model itself is not dirty, even if some fields still carry their
        /// own dirty flags. Otherwise it returns the dirty fields, clearing their flags when
        /// resetDirty is set.
        /// </summary>
        private IField[] GetDirtyFields(bool resetDirty)
        {
            IField[] fields = null;
            // Callers must check for null as well as an empty array; GetFieldsXml does both.
            if (this.IsDirty)
            {
                var dirtyFields = new ArrayList();

                var ienum = _fieldHashtable.GetEnumerator();
                while (ienum.MoveNext())
                {
                    var field = ienum.Current.Value;
                    if (field.IsDirty)
                    {
                        dirtyFields.Add(field);
                        if (resetDirty)
                        {
                            field.IsDirty = false;
                        }
                    }
                }

                // The ArrayList is converted to a typed array; it holds only IField values taken
                // from the table.
                fields = (IField[])dirtyFields.ToArray(typeof(IField));
            }

            return fields;
        }

        /// <summary>
        /// Writes only a handful of identity values and the iterator location, and only when debug
        /// logging is on.
        /// </summary>
        public void Log(ILog log)
        {
            if (log.IsDebugEnabled)
            {
                log.Debug("IsDirty = " + IsDirty, null);
                log.Debug("InitializedOn = " + InitializedOn, null);
                log.Debug("eDocumentInstanceID = " + eDocumentInstanceID, null);
                log.Debug("ReferenceNumber = " + ReferenceNumber, null);
                if (IteratorLocation != null)
                {
                    IteratorLocation.Log(log);
                }
                else
                {
                    log.Debug("IteratorLocation = null", null);
                }
            }
        }

        /// <summary>
        /// Converts to the complete XML text with all fields and leaves dirty flags alone. A null
        /// model throws NullReferenceException.
        /// </summary>
        public static implicit operator string(CoreModel model)
        {
            return model.ExtractXml(false, false, true).OuterXml;
        }

        /// <summary>
        /// Null or empty text converts to a null model. Any other text is parsed and loaded into a
        /// fresh model, so malformed XML throws.
        /// </summary>
        public static implicit operator CoreModel(string xml)
        {
            if (string.IsNullOrEmpty(xml))
                return null;

            var m = new CoreModel();
            var xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(xml);
            m.LoadXml(xmlDocument);
            return m;
        }

        /// <summary>
        /// One "key = 'value'" line per field, using each field's own ToString, in the dictionary's
        /// enumeration order.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            using (var enumerator = _fieldHashtable.GetEnumerator())
            {
                while (enumerator.MoveNext())
                    sb.AppendFormat("{0} = '{1}'\n", enumerator.Current.Key, enumerator.Current.Value);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Computes a hash of this instance. A hash is useful when reading a CoreModel that has been
        /// submitted by an end-user, has been stored temporarily in a database, and has been retrieved
        /// into memory again after this document has been submitted.
        ///
        /// Instead of extracting XML for the inital submit data, and comparing it to the XML while destroying the
        /// CoreModel object, a hash of all field data (value and meta), will identify whether any changes has occurred.
        /// </summary>
        public HashResult ComputeHash() { return ComputeHash(null); }

        /// <summary>
        /// Version 2 is the default when none is given, and 1 remains available for verifying older
        /// hashes through VerifyHash. The result carries the exact input text for diagnosis.
        /// </summary>
        public HashResult ComputeHash(int? specificVersion)
        {
            // Version 2 differs from version 1 only by the added submittedOn component, so the
            // same model gives different hashes under the two versions.
            specificVersion = specificVersion ?? 2;

            string hashAsString;
            string hashInput;
            if (specificVersion == 1)
            {
                hashAsString = ComputeHashV1(out hashInput);
            }
            else if (specificVersion == 2)
            {
                hashAsString = ComputeHashV2(out hashInput);
            }
            else
            {
                throw new ArgumentException("Unsupported hash implementation: " + specificVersion);
            }

            return new HashResult(hashAsString, specificVersion.Value){HashInput = hashInput};
        }

        /// <summary>
        /// Builds a canonical string of identity values followed by fields sorted by id, each with
        /// its meta sorted by key, and returns the lower-case hex MD5 of its UTF-8 bytes.
        /// </summary>
        private string ComputeHashV1(out string hashInput)
        {
            var sb = new StringBuilder();
            sb.AppendFormat("instance={0}|", eDocumentInstanceID);
            sb.AppendFormat("template={0}|", eDocumentTemplateID);
            sb.AppendFormat("version={0}|", eDocumentTemplateVersionID);
            sb.AppendFormat("ref={0}|", ReferenceNumber);
            sb.AppendFormat("consumer={0}|", ConsumerID);
            sb.AppendFormat("user={0}|", SubmituserUsername);
            sb.AppendFormat("namespace={0}|", SubmituserNamespace);

            // order fields by id.
            var ids = _fieldHashtable.Keys.Cast<string>().OrderBy(s => s);
            // Example: fields A="x" with meta type=TextBox and B="y" add "A=x(type=TextBox|)|B=y|"
            // to the input.
            foreach (var id in ids)
            {
                var field = (Field)_fieldHashtable[id];
                sb.AppendFormat("{0}={1}", id, field.Value);
                // Each value is cast to the concrete Field class to reach its Meta dictionary, so
                // any other IField implementation in the table makes this throw
                // InvalidCastException.
                if (field.Meta.Count > 0)
                {
                    sb.Append("(");
                    // order meta by key.
                    foreach (var metaKey in field.Meta.Keys.OrderBy(s => s))
                        sb.AppendFormat("{0}={1}|", metaKey, field.Meta[metaKey]);
                    sb.Append(")");
                }
                sb.Append("|");
            }

            hashInput = sb.ToString();
            if (log.IsDebugEnabled)
                log.DebugFormat("ComputeHashV1: Calculating hash based on input: '{0}'", hashInput);

            // MD5 gives 16 bytes; BitConverter's dashed hex with the dashes removed becomes 32
            // lower-case characters.
            var hashInputBytes = Encoding.UTF8.GetBytes(hashInput);
            var hashBytes = MD5.Create().ComputeHash(hashInputBytes);
            var hashAsString = BitConverter.ToString(hashBytes).Replace("-", string.Empty).ToLowerInvariant();
            return hashAsString;
        }

        /// <summary>
        /// Same layout as version 1, with SubmittedOn added right after the instance id.
        /// </summary>
        private string ComputeHashV2(out string hashInput)
        {
            var sb = new StringBuilder();
            sb.AppendFormat("instance={0}|", eDocumentInstanceID);
            // SubmittedOn is formatted through AppendFormat with the default DateTime format of
            // the current culture.
            sb.AppendFormat("submittedOn={0}|", SubmittedOn);
            sb.AppendFormat("template={0}|", eDocumentTemplateID);
            sb.AppendFormat("version={0}|", eDocumentTemplateVersionID);
            sb.AppendFormat("ref={0}|", ReferenceNumber);
            sb.AppendFormat("consumer={0}|", ConsumerID);
            sb.AppendFormat("user={0}|", SubmituserUsername);
            sb.AppendFormat("namespace={0}|", SubmituserNamespace);

            // order fields by id.
            var ids = _fieldHashtable.Keys.Cast<string>().OrderBy(s => s);
            foreach (var id in ids)
            {
                var field = (Field)_fieldHashtable[id];
                sb.AppendFormat("{0}={1}", id, field.Value);
                if (field.Meta.Count > 0)
                {
                    sb.Append("(");
                    // order meta by key.
                    foreach (var metaKey in field.Meta.Keys.OrderBy(s => s))
                        sb.AppendFormat("{0}={1}|", metaKey, field.Meta[metaKey]);
                    sb.Append(")");
                }
                sb.Append("|");
            }

            hashInput = sb.ToString();

            if (log.IsDebugEnabled)
                log.DebugFormat("ComputeHashV2: Calculating hash based on input: '{0}'", hashInput);

            var hashInputBytes = Encoding.UTF8.GetBytes(hashInput);
            var hashBytes = MD5.Create().ComputeHash(hashInputBytes);
            var hashAsString = BitConverter.ToString(hashBytes).Replace("-", string.Empty).ToLowerInvariant();

            return hashAsString;
        }

        /// <summary>
        /// Only version 1 exists; a null version means 1 and any other number throws. The base64
        /// text itself is recorded as the hash input.
        /// </summary>
        private static HashResult ComputeAttachmentHash(int? version, string base64binary)
        {
            version = version ?? 1;
            if (version == 1)
                return new HashResult(ComputeAttachmentHashV1(base64binary), version.Value) { HashInput = base64binary };

            throw new ArgumentException("Unsupported version: " + version, "version");
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of the base64 text, not the decoded binary.
        /// </summary>
        private static string ComputeAttachmentHashV1(string base64binary)
        {
            var hashInputBytes = Encoding.UTF8.GetBytes(base64binary);
            var hashBytes = MD5.Create().ComputeHash(hashInputBytes);
            var hashAsString = BitConverter.ToString(hashBytes).Replace("-", string.Empty).ToLowerInvariant();
            return hashAsString;
        }

        /// <summary>
        /// ToXml turns the text into the document passed to LoadXml, and returning this allows
        /// chained calls.
        /// </summary>
        public CoreModel LoadXml(string xmlDocument, bool loadMeta = true)
        {
            LoadXml(xmlDocument.ToXml(), loadMeta);
            return this;
        }

        #region Json
        /// <summary>
        /// DateParseHandling.None keeps date-like JSON strings as their exact text, so they reach
        /// JsonValue unchanged instead of being turned into DateTime values.
        /// </summary>
        public static CoreModel JsonDeserialize(string json, priroRo form, RSACryptoServiceProvider privateKey, ICollection<Controls.Field> transientFields = null)
        {
            // The root must be a JSON object; an array or a scalar fails this cast.
            var jobject = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(json, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
            return JsonDeserialize(jobject, form, privateKey, transientFields);
        }

        /// <summary>
        /// Maps a flat JSON object of field names to values onto the form. Each property is applied
        /// to every InputField with that name, and names the form lacks are skipped unless
        /// throwOnModelErrors is set.
        /// </summary>
        public void LoadJsonSimplified(JObject jsonModel, priroRo form, bool onlyInEnabledVisibleFields = true,
            bool throwOnModelErrors = false)
        {
            foreach (var property in jsonModel.Properties())
            {
                log.Debug("LoadJsonSimplified: Found property '" + property.Name + "'");
                // Names are matched with ordinal string equality, so case must agree exactly.
                var fields = form.GetFields<InputField>(f => f.Name == property.Name);

                if (fields == null || !fields.Any())
                {
                    if (throwOnModelErrors) throw new Exception("No field with name '" + property.Name + "'");
                    log.Debug("LoadJsonSimplified: No field with name '" + property.Name + "'");
                    continue;
                }

                if (log.IsDebugEnabled)
                    log.Debug(string.Format("LoadJsonSimplified: Found field {0} with name '{1}'", fields.Count, property.Name));

                foreach (var field in fields)
                {
                    LoadJsonSimplified(field, property, onlyInEnabledVisibleFields, throwOnModelErrors);
                }
            }
        }

        /// <summary>
        /// Handles three property shapes. A scalar becomes one field value. An array becomes a
        /// repeating row container with one new row per element. An object fills the single row of
        /// a non-repeating panel.
        /// </summary>
        private void LoadJsonSimplified(InputField field, JProperty property, bool onlyInEnabledVisibleFields = true, bool throwOnModelErrors = false)
        {
            if (property.Value is JValue)
            {
                log.Debug("LoadJsonSimplified: Property '" + property.Name + "' is JValue");
                if (onlyInEnabledVisibleFields)
                {
                    // With onlyInEnabledVisibleFields, a scalar is applied only to a field that is
                    // not hidden, not a HiddenBox and is enabled. The field is cast to
                    // IDisableable, so it must implement that interface.
                    if ((field.IsHidden == false && // must be visible
                        (!(field is HiddenBox) && // must not be a hidden box
                         (field == null || ((IDisableable)field).Enabled))) == false) // must be enabled
                    {
                        log.Debug("LoadJsonSimplified: Field with name '" + property.Name + "' is hidden/disabled, and onlyInEnabledVisibleFields == true");
                        return;
                    }
                }

                var propertyValue = ((JValue)property.Value).ToString();

                if (log.IsDebugEnabled)
                    log.Debug("LoadJsonSimplified: '" + property.Name + "', trying to set value '" + propertyValue + "'");

                
                // Choice controls get the ModelValue of the option whose name matches the JSON
                // text. A text that matches no option sets no value, but the type meta below is
                // still written.
                var choiceControl = field as IChoiceControl;

                var panel = field.ParentPanel;
                var fieldId = field.Id;
                // Fields inside a non-repeating panel live under that panel's single row, so the
                // id becomes "rowId_fieldId", for example "p1_email".
                if (panel != null && !panel.IsRepeating)
                {
                    log.Debug("LoadJsonSimplified: '" + panel.Name + "' is a non-repeating panel, getting row id.");
                    var result = panel.GetRows(this, null, true).First();
                    var rowId = result == null ? null : result.ToString();
                    fieldId = rowId + "_" + field.Id;
                }

                log.Debug("LoadJsonSimplified: '" + property.Name + " -> id '" + field.Id + "'");

                // Values are set with setEmpty true, so an empty JSON string clears the field
                // rather than removing it.
                var isChoiceType = choiceControl != null;
                if (isChoiceType)
                {
                    var options = choiceControl.Options;
                    if (options != null)
                    {
                        var fieldOption = options.GetWithName(propertyValue);
                        if (fieldOption != null)
                        {
                            SetField(fieldId, fieldOption.ModelValue, true);
                        }
                    }
                }
                else
                {
                    SetField(fieldId, propertyValue, true);
                }

                // The type, full type and name meta recorded here are what Match uses later to
                // choose numeric, choice or exact comparison.
                SetMeta(new FieldIdentificator(fieldId), "type", field.GetType().Name);

                SetMeta(new FieldIdentificator(fieldId), "type-full", field.GetType().FullName);

                var namedField = field as INameable;
                if (namedField != null)
                    SetMeta(new FieldIdentificator(fieldId), "name", namedField.Name);
            }
            else if (property.Value is JArray)
            {
                // For the array shape, only a repeating row container is accepted; the other cases
                // return early or throw, depending on throwOnModelErrors.
                log.Debug("LoadJsonSimplified: Property '" + property.Name + "' is JArray");

                var arr = property.Value as JArray;
                var id = property.Name;
                var fieldAsIDC = field;
                var aPanel = fieldAsIDC as Panel;
                if (aPanel != null && !aPanel.IsRepeating)
                {
                    if (throwOnModelErrors) throw new Exception("Field with name is a non-repeating panel '" + id + "'");
                    return;
                }

                var idc = fieldAsIDC as IRowContainer;
                if (idc == null)
                {
                    if (throwOnModelErrors) throw new Exception("Field with name is not a IRowContainer '" + id + "', but a " + fieldAsIDC.GetType().Name);
                    return;
                }

                // Each array element must be a JSON object; any other element type fails the
                // foreach cast.
                var rows = new List<String>();
                foreach (JObject rowElement in arr)
                {
                    // Rows always get new Guids, so loading the same JSON twice creates separate
                    // rows and leaves the earlier ones in place.
                    var rowId = Guid.NewGuid().ToString();
                    rows.Add(rowId);

                    foreach (var rowFieldProperty in rowElement.Properties())
                    {
                        var rowField = idc.GetFieldWithName(rowFieldProperty.Name);
                        if (rowField == null)
                        {
                            if (throwOnModelErrors) throw new Exception("No field with name '" + rowFieldProperty.Name + "' inside rowContainer " + id);
                            continue;
                        }

                        // The row field id is derived with the new row id as container, giving the
                        // two-part id used elsewhere for fields inside rows.
                        var rowFieldId = rowField.GetFieldIdentificator(new FieldIdentificator(rowId));
                        var propertyValue = rowFieldProperty.Value.ToString();
                        SetField(rowFieldId.Id, propertyValue, true);
                    }
                }

                // The container's value becomes the row ids joined by '|', for example "g1|g2". An
                // empty array gives an empty value, which setEmpty false turns into removing the
                // container field.
                SetField(fieldAsIDC.Id, rows.Join("|"), false);
            }
            else if (property.Value is JObject)
            {
                log.Debug("LoadJsonSimplified: Property '" + property.Name + "' is JObject");
                var jObject = property.Value as JObject;
                var id = property.Name;
                var fieldAsIDC = field;
                // The object shape fits only a non-repeating Panel; anything else returns early or
                // throws, depending on throwOnModelErrors.
                var aPanel = field as Panel;
                if (aPanel == null)
                {
                    if (throwOnModelErrors) throw new Exception("Field with name is not panel '" + id + "', but a " + fieldAsIDC.GetType().Name);
                    return;
                }

                if (aPanel.IsRepeating)
                {
                    if (throwOnModelErrors) throw new Exception("Field with name is a repeating panel '" + id + "'");
                    return;
                }

                // The non-repeating panel's single row uses the panel's own id as row id, and the
                // panel stores that same id as its value.
                var rowId = fieldAsIDC.Id;
                SetField(rowId, rowId, false);
                foreach (var rowFieldProperty in jObject.Properties())
                {
                    var rowField = aPanel.GetFieldWithName(rowFieldProperty.Name);
                    if (rowField == null)
                    {
                        if (throwOnModelErrors) throw new Exception("No field with name '" + rowFieldProperty.Name + "' inside panel " + aPanel.Name);
                        continue;
                    }

                    var rowFieldId = rowField.GetFieldIdentificator(new FieldIdentificator(rowId));
                    var propertyValue = rowFieldProperty.Value.ToString();
                    SetField(rowFieldId.Id, propertyValue, true);
                }
            }
        }

        /// <summary>
        /// Rebuilds a model from the signed JSON form. Meta is read with the instance id as salt
        /// and then unlocked, which reports whether the meta was tampered with. Fields are read by
        /// walking the form with DocumentReader. Any failure other than CoreModelTamperedException
        /// is rethrown wrapped in one that carries the tamper flag.
        /// </summary>
        public static CoreModel JsonDeserialize(JObject json, priroRo form, RSACryptoServiceProvider privateKey, ICollection<Controls.Field> transientFields = null)
        {
            if (json == null) throw new ArgumentNullException("json");
            if (form == null) throw new ArgumentNullException("form");
            if (privateKey == null) throw new ArgumentNullException("privateKey");

            // Declared outside the try so the catch can pass on whatever Unlock found before the
            // failure.
            bool modelIsTamperedWith = false; 
            try
            {
                var model = new CoreModel();

                var meta = (JObject)json["meta"];
                if (meta == null) throw new Exception("no meta found in json");

                var jsonValue = new JsonValue(meta, privateKey, false, null);

                // The instance id is read first because it is the salt for the rest of the meta,
                // and later the salt for every field value.
                jsonValue.ReadSalt("instanceId", value => model.eDocumentInstanceID = new Guid(value))
                    .Unlock(model, out modelIsTamperedWith);

                if (!string.IsNullOrWhiteSpace(model.InitialCopy))
                    model.InitialCopy = model.InitialCopy;

                // JSON without "fields" yields a model holding meta only.
                if (json["fields"] == null)
                    return model;

                var fields = (JObject)json["fields"];

                // The tamper flag found in the meta is handed to the field reader, so field
                // reading knows whether the meta checks failed.
                var jsonValueForFields = new JsonValue(fields, privateKey, modelIsTamperedWith, null);
                jsonValueForFields.SetSalt(model.eDocumentInstanceID.ToString(), true);

                // DocumentReader walks the form rather than the JSON, so only fields the form
                // defines are read and unknown JSON keys are ignored.
                var reader = new DocumentReader(form, model, false);
                reader.Read((coreField, container) =>
                {
                    // Fields listed as transient are flagged for JsonValue.Read; the caller
                    // decides which controls count as transient.
                    var isTransient = transientFields != null && transientFields.Contains(coreField);

                    jsonValueForFields.Read(coreField, model, container, isTransient);
                },
                    sectionGroup: sectionGroup =>
                    {            
                        jsonValueForFields.Read(sectionGroup, model, null, false);
                    });

                return model;
            }
            catch (CoreModelTamperedException)
            {
                // Tamper exceptions pass through unchanged so their own flag and message are kept.
                throw;
            }
            catch (Exception ex)
            {
                // Every other failure, including a missing meta object, is reported as a tamper
                // exception wrapping the original.
                throw new CoreModelTamperedException(ex.Message, ex, modelIsTamperedWith);
            }
        }

        /// <summary>
        /// Reset sets this to "1" and JsonSerialize writes it with the restricted access level.
        /// </summary>
        public string JsonSerializationVersion { get; set; }

        /// <summary>
        /// While tracking, serialization sees only the changed fields; otherwise it sees the whole
        /// table.
        /// </summary>
        internal virtual ConcurrentDictionary<string, IField> GetFieldHashtableToJsonSerialize()
        {
            if (_isTracking) return _changes;
            return FieldHashtable;
        }

        /// <summary>
        /// Writes "meta" and "fields" objects through JsonValue, which applies the access level of
        /// each entry. Debug mode relaxes restricted meta to read access and is passed on to
        /// JsonValue. The instance id is the salt for both sections, matching what JsonDeserialize
        /// expects.
        /// </summary>
        public virtual JObject JsonSerialize(priroRo form, RSACryptoServiceProvider privateKey, bool debug = false, bool includeMeta = true, JsonSerializeContext context = null, bool writeEmptyValues = false)
        {
            if (form == null) throw new ArgumentNullException("form");
            if (privateKey == null) throw new ArgumentNullException("privateKey");

            var json = new JObject();

            if (includeMeta)
            {
                var meta = new JObject();
                json["meta"] = meta;

                // Two levels are used: identifiers other parts need in clear get ReadAccess, and
                // internal values get WriteAccess unless debug is on.
                var jsonValueNotEncryptedOwner = JsonValue.AccessLevel.ReadAccess;
                var jsonValueRestrictedOwner = debug ? JsonValue.AccessLevel.ReadAccess : JsonValue.AccessLevel.WriteAccess;

                // The instance id is written as the salt before any other entry, because the
                // following writes depend on it.
                var jsonValue = new JsonValue(meta, privateKey, debug, null)
                    .WriteSalt("instanceId", eDocumentInstanceID.ToString())
                    .Write("autosaveId", jsonValueNotEncryptedOwner, model => model.AutosaveId, this)
                    .Write("jsonSerializationVersion", jsonValueRestrictedOwner, model => model.JsonSerializationVersion, this)
                    .Write("templateVersionId", jsonValueNotEncryptedOwner, model => model.eDocumentTemplateVersionID, this)
                    .Write("templateId", jsonValueNotEncryptedOwner, model => model.eDocumentTemplateID, this)
                    .Write("initializedOn", jsonValueRestrictedOwner, model => model.InitializedOn, this)
                    .Write("consumerId", jsonValueRestrictedOwner, model => model.ConsumerID, this)
                    .Write("version", jsonValueRestrictedOwner, model => model.CreatedWithVersion, this)
                    .Write("refId", jsonValueNotEncryptedOwner, model => model.ReferenceNumber, this)
                    .Write(JsonPropertyMetaShortName, jsonValueNotEncryptedOwner, model => model.FormId, this)
                    .Write("versionNumber", jsonValueNotEncryptedOwner, model => model.eDocumentTemplateVersionNumber, this)
                    .Write("templateName", jsonValueNotEncryptedOwner, model => model.eDocumentTemplateName, this)
                    .Write("formId", jsonValueNotEncryptedOwner, model => model.FormId, this)
                    .Write("viewerUrl", jsonValueNotEncryptedOwner, model => model.ViewerUrl, this)
                    .Write("createdByUserId", jsonValueNotEncryptedOwner, model => model.SubmituserUsername, this)
                    .Write("encryptionKey", jsonValueNotEncryptedOwner, model => model.EncryptionKey, this)
                    .Write("encryptionKeyId", jsonValueNotEncryptedOwner, model => model.EncryptionKeyId, this)
                    .Write("encryptionMode", jsonValueNotEncryptedOwner, model => model.EncryptionMode, this)
                    .Write("source", jsonValueNotEncryptedOwner, model => model.Source, this)
                    .Write("hasConfirmedInformation", JsonValue.AccessLevel.WriteAccess, model => model.HasConfirmedInformation, this)
                    .Write("hasVisistedSummarypage", JsonValue.AccessLevel.WriteAccess, model => model.HasVisitedSummaryPage, this)
                    .Write("taskId", jsonValueNotEncryptedOwner, model => model.TaskId, this)
                    .Write("periodOnSubscriptionId",jsonValueNotEncryptedOwner,model => model.PeriodOnSubscriptionId,this)
                    .Write("isReadOnly", jsonValueNotEncryptedOwner, model => model.IsReadOnly, this)
                    .Write("initialCopy", jsonValueRestrictedOwner, model => model.InitialCopyUrlEncoded, this)
                    .Write("containsPayableFields", jsonValueNotEncryptedOwner, model => model.ContainsPayableFields, this)
                    .Write("appliedUICultures", JsonValue.AccessLevel.WriteAccess, model => model.AppliedUICultures, this)
                    .Write("effectiveUICulture", JsonValue.AccessLevel.WriteAccess, model => model.EffectiveUICulture, this)
                    .Write("preferredUICulture", JsonValue.AccessLevel.WriteAccess, model => model.PreferredUICulture, this);

                // Authentication values are written only when a user id exists, so anonymous
                // models carry no empty auth entries.
                if (!string.IsNullOrWhiteSpace(AuthenticatedUserId))
                {
                    jsonValue
                        .Write("authenticatedUserId", jsonValueRestrictedOwner, model => model.AuthenticatedUserId, this)
                        .Write("authenticatedUserSessionId", jsonValueRestrictedOwner, model => model.AuthenticatedUserSessionId, this)
                        .Write("authenticatedUserSecurityLevel", jsonValueRestrictedOwner, model => model.AuthenticatedUserSecurityLevel, this);
                }

                // An unset SubmittedOn (DateTime.MinValue) is not written.
                if (SubmittedOn != DateTime.MinValue)
                {
                    jsonValue
                        .Write("submittedOn", jsonValueRestrictedOwner, model => model.SubmittedOn, this);
                }

                // Custom meta keys get the "__custom:" prefix so they cannot collide with the
                // fixed meta names above.
                if (_metaDictionary != null)
                {
                    foreach (var metaKey in _metaDictionary.Keys)
                    {
                        jsonValue.Write("__custom:" + metaKey, _metaDictionary[metaKey], jsonValueRestrictedOwner, null, false);
                    }
                }

                // Lock runs after all meta writes; any entry added after it would not be covered.
                jsonValue.Lock();
            }

            var fieldsJson = new JObject();
            json["fields"] = fieldsJson;
            var jsonValueForfields = new JsonValue(fieldsJson, privateKey, debug, null);
            // The second argument marks the fields section for JsonValue; the salt is again the
            // instance id.
            jsonValueForfields.SetSalt(eDocumentInstanceID.ToString(), true);

            // Reading with true means this model, not the JSON, supplies the values, and the form
            // decides which fields exist and in what order.
            var reader = new DocumentReader(form, this, true);
            reader.Read((coreField, container) =>
            {
                // The access level is worked out per field and container before the value is read.
                var accessLevel = JsonValue.GetAccessLevel(this, coreField, container, debug);

                // Calculation and ValueTransferer controls are never serialized.
                if (coreField is Controls.Calculation.Calculation ||
                    coreField is Controls.ValueTransferer) return;

                SerializeField(coreField, container, accessLevel, jsonValueForfields, context, writeEmptyValues);
            }, (section, container) =>
            {
                // Only section groups are written from the section callback; other sections pass
                // through.
                var sectionAsGroup = section as SectionGroup;
                if (sectionAsGroup == null) return;


                jsonValueForfields.Write(sectionAsGroup, null, JsonValue.AccessLevel.ReadAccess, this);
            }, sectionGroup: null);

            return json;
        }

        /// <summary>
        /// Exposes InitialCopy URL-encoded for the JSON meta; setting it decodes back into
        /// InitialCopy.
        /// </summary>
        public string InitialCopyUrlEncoded
        {
            get { return HttpUtility.UrlEncode(InitialCopy); }
            set { InitialCopy = HttpUtility.UrlDecode(value); }
        }

        public bool HasConfirmedInformation { get; set; }

        public bool HasVisitedSummaryPage { get; set; }

        /// <summary>
        /// Writes one field's value through the JSON writer. While tracking, fields absent from the
        /// change table are skipped.
        /// </summary>
        private void SerializeField(Controls.Field coreField, IFieldIdentificator container, JsonValue.AccessLevel accessLevel,
            JsonValue jsonWriter, JsonSerializeContext context, bool writeEmptyValues)
        {
            // The value comes from the control, which knows how to read its own id and container
            // out of this model.
            var val = coreField.GetStringValue(this, container);

            var isSelect = coreField as DropDownList;
            // An empty drop-down with no static options and no blank item takes the first option
            // supplied through context.Values, so the JSON still carries a valid selection.
            if (string.IsNullOrWhiteSpace(val) && isSelect != null &&
                !isSelect.InsertBlankItem &&
                (isSelect.Options == null || isSelect.Options.Count == 0) &&
                context != null &&
                context.Values != null)
            {
                // no explicit options for drop-down-list, maybe it's using ValueTransferer

                var valuesFromValuesTransferer = context.Values.GetOptions(isSelect, context.Model, null);
                var validFieldOptions = isSelect.GetOptions(valuesFromValuesTransferer, context.Model, null);
                if (validFieldOptions != null && validFieldOptions.Length > 0 && validFieldOptions[0] != null)
                {
                    val = validFieldOptions[0].ModelValue;
                }
            }

            // Copies the tracking flag once so the decision below uses a single reading.
            bool isTracking = _isTracking;
            var coreFieldId = coreField.GetFieldIdentificator(container);
            bool writeField = true;
            // Tracked changes are keyed by the full field id, including any container prefix.
            if (isTracking)
            {
                var tempModel = this;
                if (!tempModel.GetFieldHashtableToJsonSerialize().ContainsKey(coreFieldId.Id))
                    writeField = false;
            }

            if (writeField)
            {
                var modelValue = val;
                // Non-blank values are percent-encoded, for example "a b&c" becomes "a%20b%26c".
                // Blank values pass through as they are.
                if(!string.IsNullOrWhiteSpace(val))
                    modelValue = Uri.EscapeDataString(val);
                jsonWriter.Write(coreField, container, modelValue, accessLevel, this);
            }
        }
        #endregion

        internal string CreatedWithVersion { get; set; }

        public string Source { get; set; }

        /// <summary>
        /// Walks up from a row id to the top-level row that owns it. It looks for a field whose
        /// value contains the id; if that field itself lives in a row ("row_field"), the search
        /// repeats with that row id. Otherwise the given container is returned.
        /// </summary>
        public IFieldIdentificator GetSectionGroupRowContainer(IFieldIdentificator container)
        {
            if (container == null) return null;

            var fieldsEnumerator = _fieldHashtable.GetEnumerator();
            while (fieldsEnumerator.MoveNext())
            {
                var field = fieldsEnumerator.Current.Value;
                if (field == null) continue;
                // The match is a plain substring test, so an id that is part of a longer id in
                // some field value also matches.
                if (string.IsNullOrWhiteSpace(field.Value)) continue;
                if (field.Value.Contains(container.Id))
                {
                    // the field is a list that contains a row with our id.
                    var idSplat = field.FieldIdentificator.Id.Split('_');
                    // Example: with r2 found in "r1_items" = "r2|r3", the search repeats with r1;
                    // if r1 is then found in a top-level list, r1 is returned.
                    if (idSplat.Length == 2)
                    {
                        // this wasn't the parent.
                        return GetSectionGroupRowContainer(new FieldIdentificator(idSplat[0]));
                    }
                    // we're at the top level - we can return the container.
                    return container;
                }
            }

            return null;
        }
        
        public string AuthenticatedUserId { get; set; }
        public string AuthenticatedUserSessionId { get; set; }
        public int AuthenticatedUserSecurityLevel { get; set; }
        public Guid? TaskId { get; set; }

        /// <summary>
        /// Returns a snapshot array, so callers can enumerate it while the table changes.
        /// </summary>
        public virtual IEnumerable<IField> GetFields()
        {
            return FieldHashtable.Values.ToArray();
        }

        public bool IsReadOnly { get; set; }


        public string InitialCopy { get; set; }
        public bool ContainsPayableFields { get; set; }

        /// <summary>
        /// Scores this model against criteria stored as the fields of matchModel. Each criterion
        /// field counts as a hit or a miss. Its comparison mode is chosen from its value and its
        /// "type"/"name" meta, which LoadJsonSimplified writes. Criteria without both meta entries
        /// fall back to exact value equality.
        /// </summary>
        public MatchResult Match(CoreModel matchModel, priroRo form = null)
        {
            var mr = new MatchResult();

            // matchModel is enumerated without locking; its fields are only read.
            foreach (var id in matchModel.FieldHashtable.Keys)
            {
                var f = matchModel.FieldHashtable[id];

                var fType = f.GetMeta("type");
                var fName = f.GetMeta("name");

                var isComparer = false;
                var isNotRequired = false;
                var isChoice = false;

                // Without both type and name meta, none of the three flags is set.
                if (!string.IsNullOrWhiteSpace(fType) && !string.IsNullOrWhiteSpace(fName))
                {
                    // A numeric comparison applies to NumberBox criteria, to CurrencyBox criteria
                    // containing '>', and to any criterion containing >=, <, <=, == or !=. A bare
                    // '>' on other types is not detected, and "<" already covers "<=".
                    if (fType == typeof(NumberBox).Name
                        || (fType == typeof(CurrencyBox).Name && f.Value.Contains(">"))
                        || f.Value.Contains(">=")
                        || f.Value.Contains("<")
                        || f.Value.Contains("<=")
                        || f.Value.Contains("==")
                        || f.Value.Contains("!="))
                    {
                        // Do a dynamic linq evaluation.
                        isComparer = true;
                    }
                    else if (f.Value.StartsWith("#"))
                    {
                        // Values starting with '#' are keywords; only #NOTEMPTY and #EMPTY are
                        // recognized below, and any other keyword counts as a miss.
                        isNotRequired = true;
                    }
                    else
                    {
                        // Resolves the control's type by full name in the executing assembly. If
                        // it is not found, t is null, IsAssignableFrom returns false and exact
                        // equality is used.
                        var fullType = f.GetMeta("type-full");
                        var t = Assembly.GetExecutingAssembly().GetType(fullType);

                        if (typeof (IChoiceControl).IsAssignableFrom(t))
                        {
                            isChoice = true;
                        }
                    }
                }

                // Every path that does not set this to true ends as a miss, including a
                // non-numeric value under a numeric criterion.
                var match = false;
                if (isComparer)
                {
                    if (!FieldHashtable.ContainsKey(id))
                    {
                        mr.Misses++;
                        continue;
                    }
                    var a = FieldHashtable[id];
                    double dVal;
                    // The value is parsed with invariant culture and any number style, so
                    // "1,234.5" reads as 1234.5 and "1234,5" fails to parse.
                    if (double.TryParse(a.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out dVal))
                    {
                        var selector = f.Value;
                        // The field name is prepended when the criterion omits it. For example,
                        // with name "age" and value ">= 18" the expression becomes "age>= 18",
                        // evaluated with age as the parsed double.
                        if (!selector.Contains(fName))
                                selector = selector.Insert(0, fName);

                        // The parameter must carry the field name, because the dynamic parser
                        // resolves the identifier in the expression by that name.
                        var p = Expression.Parameter(typeof (double), fName);
                        // Parses the text into a lambda returning bool; text that does not parse
                        // or does not return bool throws here.
                        var linqResultExpression = System.Linq.Dynamic.Core.DynamicExpressionParser.ParseLambda(new[] {p}, typeof (bool), selector);
                        var linqResultDelegate = linqResultExpression.Compile();
                        match = (bool) linqResultDelegate.DynamicInvoke(dVal);
                    }
                }
                else if (isNotRequired)
                {
                    // Keywords are compared upper-cased, so "#notEmpty" works too. A missing field
                    // counts as a miss for #NOTEMPTY but as a hit for #EMPTY.
                    if (f.Value.ToUpperInvariant() == "#NOTEMPTY")
                    {
                        if (!FieldHashtable.ContainsKey(id))
                        {
                            mr.Misses++;
                            continue;
                        }
                        var a = FieldHashtable[id];
                        match = !string.IsNullOrWhiteSpace(a.Value);
                    }
                    else if (f.Value.ToUpperInvariant() == "#EMPTY")
                    {
                        if (!FieldHashtable.ContainsKey(id))
                        {
                            mr.Hits++;
                            continue;
                        }
                        var a = FieldHashtable[id];
                        match = string.IsNullOrWhiteSpace(a.Value);
                    }
                }
                else if(isChoice)
                {
                    // Choice values are tested by substring, so a stored multi-choice value
                    // containing the criterion, such as "a|b" against "b", is a hit.
                    if(!FieldHashtable.ContainsKey(id))
                    {
                        mr.Misses++;
                        continue;
                    }
                    var choiceField = FieldHashtable[id];
                    // A stored field with a null value throws here, because Contains is called on
                    // that value.
                    if (choiceField.Value.Contains(f.Value))
                        match = true;
                }
                else
                {
                    // The fallback demands exact ordinal equality of the stored value and the
                    // criterion.
                    if (!FieldHashtable.ContainsKey(id))
                    {
                        mr.Misses++;
                        continue;
                    }
                    var a = FieldHashtable[id];
                    if (a.Value == f.Value)
                        match = true;
                }

                if (match)
                    mr.Hits++;
                else
                    mr.Misses++;
            }

            return mr;
        }

        /// <summary>
        /// A hash value together with the algorithm version that produced it, convertible to and
        /// from the text "version/hash". Equality needs both parts to match, so the same text under
        /// different versions is unequal.
        /// </summary>
        public sealed class HashResult : IEquatable<HashResult>
        {
            public string Hash { get; private set; }
            public int Version { get; private set; }

            public string HashInput { get; internal set; }

            /// <summary>
            /// Only this assembly builds instances directly; others go through the string
            /// conversion.
            /// </summary>
            internal HashResult(string hash, int version)
            {
                Hash = hash;
                Version = version;
            }

            /// <summary>
            /// Example: "2/9e107d9d372bb6826bd81d3542a419d6" gives version 2 and that hash. Text
            /// with other than exactly one '/' throws ArgumentException, and a non-numeric version
            /// throws from Convert.ToInt32.
            /// </summary>
            public static implicit operator HashResult(string hashString)
            {
                if (hashString == null) throw new ArgumentNullException("hashString");
                var splat = hashString.Split('/');
                if (splat.Length != 2) throw new ArgumentException("Invalid hashString, expected string in format version/hash.");
                var version = Convert.ToInt32(splat[0]);
                string hash = splat[1];

                return new HashResult(hash, version);
            }

            public override string ToString()
            {
                return string.Format("{0}/{1}", Version, Hash);
            }

            #region Equals

            /// <summary>
            /// Compares version and hash text ordinally; HashInput is left out, so hashes built
            /// from parsed strings still compare equal.
            /// </summary>
            public bool Equals(HashResult other)
            {
                if (other == null)
                    return false;
                return Version == other.Version && Hash == other.Hash;
            }

            #endregion

            #region override object members

            public override bool Equals(object obj)
            {
                var other = obj as HashResult;
                return other != null && Equals(other);
            }

            /// <summary>
            /// Uses only Hash; results that are equal share a hash text, so this agrees with
            /// Equals.
            /// </summary>
            public override int GetHashCode()
            {
                return Hash.GetHashCode();
            }

            #endregion
        }
        /// <summary>
        /// Counts from Match, with a bool conversion meaning every criterion was met.
        /// </summary>
        public class MatchResult
        {
            /// <summary>
            /// Requires at least one hit, so a match with no criteria is false.
            /// </summary>
            public bool CompleteMatch { get { return Misses == 0 && Hits >= 1; } }
            public int Hits { get; set; }
            public int Misses { get; set; }
            public int TotalChecks { get { return Hits + Misses; } }
            /// <summary>
            /// Example: 3 hits and 1 miss give 0.75; zero checks give 0 instead of dividing by
            /// zero.
            /// </summary>
            public double MatchRatio { get { return TotalChecks == 0 ? 0d : (double)Hits / TotalChecks; } }

            public static implicit operator bool(MatchResult result)
            {
                return result.CompleteMatch;
            }
        }

        /// <summary>
        /// Returns an empty-field model that shares this one's identity and meta through
        /// CopyMetaFrom. Its own InitializedOn and AutosaveId come from the new instance.
        /// </summary>
        public CoreModel CreateTaskModel()
        {
            var tempModel = new CoreModel();
            tempModel.CopyMetaFrom(this);
            return tempModel;
        }

        /// <summary>
        /// Finds the id of the row that holds the given container id in its list value, or null
        /// when no field lists it.
        /// </summary>
        public IFieldIdentificator GetRowContainerId(IFieldIdentificator container)
        {
            var id = GetRowContainerIdHelper(this, container);
            return id;
        }

        /// <summary>
        /// Finds the first field whose value lists the container id in '|'-separated form: the
        /// whole value, or followed or preceded by '|'. The search follows GetFields' snapshot
        /// order, so with several matches the one returned is not fixed.
        /// </summary>
        private static IField GetFieldContainingIdentificator(ICoreModel model, IFieldIdentificator container)
        {
            foreach (var field in model.GetFields())
            {
                if (field == null || field.Value == null) continue;
                var value = field.Value;
                // Example: the value "r1|r2|r3" matches r2 through "|r2" and r1 through "r1|".
                var found = (value == container.Id || value.Contains(container.Id + "|") || value.Contains("|" + container.Id));
                if (found)
                {
                    return field;
                }
            }
            return null;
        }

        /// <summary>
        /// For a listing field with id "r0_items", returns r0, the row the list lives in. A
        /// single-part id returns the listing field's own identificator.
        /// </summary>
        private static IFieldIdentificator GetRowContainerIdHelper(ICoreModel model, IFieldIdentificator container)
        {
            var parent = GetFieldContainingIdentificator(model, container);

            if (parent == null) return null;

            // if we're found, we return the first part of our ID.
            var idSplat = parent.FieldIdentificator.Id.Split('_');
            // A top-level list has no enclosing row, so the list field itself is the answer.
            if (idSplat.Length == 1)
            {
                return parent.FieldIdentificator;
            }
            // Ids with more than two parts still yield only their first part.
            return new FieldIdentificator(idSplat[0]);
        }

        /// <summary>
        /// Counterpart of GetRowContainerId that returns the list field's part of the id, so
        /// "r0_items" gives items.
        /// </summary>
        public IFieldIdentificator GetRowFieldId(IFieldIdentificator container)
        {
            var id = GetRowFieldIdHelper(this, container);
            return id;
        }

        /// <summary>
        /// Uses the same lookup as GetRowContainerIdHelper but takes the second part of the split
        /// id.
        /// </summary>
        private static IFieldIdentificator GetRowFieldIdHelper(ICoreModel model, IFieldIdentificator container)
        {
            var parent = GetFieldContainingIdentificator(model, container);

            if (parent == null) return null;

            var idSplat = parent.FieldIdentificator.Id.Split('_');
            if (idSplat.Length == 1)
            {
                return parent.FieldIdentificator;
            }
            return new FieldIdentificator(idSplat[1]);
        }

        #region change-tracking
        /// <summary>
        /// While true, SetField and SetMeta(field) record changes in _changes, and JsonSerialize
        /// writes only those fields.
        /// </summary>
        private bool _isTracking;
        /// <summary>
        /// Keyed like the field table; later changes to the same id replace earlier entries. It is
        /// null whenever tracking is off.
        /// </summary>
        private ConcurrentDictionary<string, IField> _changes;

        /// <summary>
        /// Starts with an empty change table. A second call without StopTracking throws, so a new
        /// session cannot silently drop the changes recorded so far.
        /// </summary>
        public void StartTracking()
        {
            if (_isTracking)
            {
                throw new InvalidOperationException("Already tracking, invoke StopTracking() first.");
            }
            _isTracking = true;
            _changes = new ConcurrentDictionary<string, IField>();
        }

        /// <summary>
        /// Discards the recorded changes; calling it when not tracking has no effect.
        /// </summary>
        public void StopTracking()
        {
            _isTracking = false;
            _changes = null;
        }

        #endregion

        /// <summary>
        /// Builds "hash.encryptedMeta". The first part hashes the compact JSON text of the model,
        /// salted with the instance id; the second encrypts a small meta object binding the token
        /// to that instance and optionally carrying an API user.
        /// </summary>
        public static string CreateSubmitToken(Guid instanceId, JObject jsonModel, Web.ApiUser apiUser, RSACryptoServiceProvider privateKey, DateTime now)
        {
            var meta = new JObject();
            // Without an API user the meta contains only boundToInstanceId, which
            // VerifySubmitToken uses to tell the two cases apart.
            if (apiUser != null) meta = apiUser.ToJson(now, false);
            meta["boundToInstanceId"] = instanceId.ToString();

            var metaString = meta.ToString(Newtonsoft.Json.Formatting.None);
            // The meta is encrypted with the private key and "Rijndael" as the named algorithm,
            // and VerifySubmitToken decrypts it the same way.
            var metaAsEncryptedString = JsonValue.Encrypt(metaString, privateKey, "Rijndael");
            var modelString = jsonModel.ToString(Newtonsoft.Json.Formatting.None);
            // Formatting.None gives compact text, so the hash depends only on content and order,
            // not on whitespace, as long as both sides serialize the JObject the same way.
            var metaAsHashString = JsonValue.ComputeHash(modelString, null, instanceId.ToString(), privateKey);
            // The token splits on '.' later, so the hash is taken to be everything before the
            // first dot and the encrypted meta everything after the last.
            var msg = metaAsHashString + "." + metaAsEncryptedString;

            return msg;
        }
        /// <summary>
        /// Checks the token in two stages. The model hash is recomputed and compared, and only on a
        /// match is the meta decrypted and its instance id checked. apiUser stays null unless the
        /// meta carries more than the instance binding.
        /// </summary>
        public static bool VerifySubmitToken(Guid instanceId, JObject jsonModel, out ApiUser apiUser, RSACryptoServiceProvider privateKey, string tokenToVerify, DateTime now)
        {
            apiUser = null;
            // The token is rebuilt without an API user, because only its hash part is compared and
            // the hash part does not depend on the user.
            var theirCreatedToken = CreateSubmitToken(instanceId, jsonModel, null, privateKey, now);
            var theirCreatedTokenSplat = theirCreatedToken.Split('.');
            var theirCreatedTokenModelHash = theirCreatedTokenSplat.First();

            var tokenToVerifySplat = tokenToVerify.Split('.');
            var tokenToVerifyModelHash = tokenToVerifySplat.First();
            var tokenToVerifyMetaBytes = tokenToVerifySplat.Last();

            // A hash mismatch returns false before any decryption is attempted.
            var modelWasNotChanged = theirCreatedTokenModelHash == tokenToVerifyModelHash;
            if (!modelWasNotChanged) return false;

            var jsonMeta = JObject.Parse(JsonValue.Decrypt(tokenToVerifyMetaBytes, privateKey, "Rijndael"));

            // A token made for one instance is rejected for another, even when the model JSON is
            // identical.
            var idMatches = jsonMeta["boundToInstanceId"].Value<string>() == instanceId.ToString();
            if (!idMatches) return false;

            // The meta always holds boundToInstanceId, so any further property means an API user
            // was embedded.
            var metaContainsItems = jsonMeta.Properties().Count() != 1;
            if (metaContainsItems)
            {
                apiUser = ApiUser.FromJson(jsonMeta);
            }

            return true;
        }

        /// <summary>
        /// Reads meta.templateId.v from the serialized JSON; a missing level makes the chain throw
        /// rather than return null.
        /// </summary>
        public static string GetTemplateIdFromJsonModel(JObject json)
        {
            return json["meta"]["templateId"]["v"].Value<string>();
        }

        /// <summary>
        /// Same path layout for the instance id, which JsonSerialize writes as the salt entry.
        /// </summary>
        internal static string GetInstanceIdFromJsonModel(JObject json)
        {
            return json["meta"]["instanceId"]["v"].Value<string>();
        }

        public static string GetTemplateVersionIdFromJsonModel(JObject json)
        {
            return json["meta"]["templateVersionId"]["v"].Value<string>();
        }

        public static string GetRefIdFromJsonModel(JObject json)
        {
            return json["meta"]["refId"]["v"].Value<string>();
        }
        
        /// <summary>
        /// One logger shared by all instances, named after the class; the debug calls above check
        /// IsDebugEnabled before building their messages.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(CoreModel).FullName);
    }
}
