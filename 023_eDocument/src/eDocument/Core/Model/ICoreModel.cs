using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Xml;
using eDocument.Core;
using eDocument.Core.Model.Common;
using eDocument.DOM;
using Newtonsoft.Json.Linq;

using A = eDocument.Controls;

namespace eDocument.Core.Model
{
    /// <summary>
    /// What is encrypted when the model is stored.
    /// </summary>
    public enum Encrypt
    {
        Nothing,
        Attachments,
        All,
        Model
    }
    /// <summary>
    /// How fields are identified; only OuterGuid and PrefillCode remain usable, the others fail to
    /// compile.
    /// </summary>
    public enum FieldIdentificationMode
    {
        OuterGuid,
        [Obsolete("No longer in use.", true)]
        ShortName,
        [Obsolete("No longer in use.", true)]
        FullName,
        PrefillCode,
    }

    /// <summary>
    /// An abstraction of the format and repository in which attachments reside.
    /// </summary>
    public interface IAttachmentRepository
    {
        /// <summary>
        /// Attachments are keyed by instance id and attachment id.
        /// </summary>
        void SetBinary(Guid instanceId, string attachmentId, byte[] binary);
        byte[] GetBinary(Guid instanceId, string attachmentId);
        Stream GetStream(Guid instanceId, string attachmentId);
        /// <summary>
        /// Deletes every attachment of an instance and returns a count.
        /// </summary>
        int DeleteFile(Guid instanceId);
        void DeleteFile(Guid instanceId, string attachmentId);
        bool FileExists(Guid instanceId, string attachmentId);

    }

    /// <summary>
    /// Represents data of a form that has been filled out by a user.
    /// </summary>
    public interface ICoreModel : ILoggable
    {
        /// <summary>
        /// Set when any field changes; ExtractXml can clear it.
        /// </summary>
        bool IsDirty { get; set; }
        string EncryptedModel { get; }
        DateTime InitializedOn { get; set; }
        DateTime SubmittedOn { get; set; }
        DateTime? SentToSigningOn { get; set; }
        string ReferenceNumber { get; set; }
        /// <summary>
        /// Identifies the form instance this data belongs to.
        /// </summary>
        Guid eDocumentInstanceID { get; set; }
        Guid AutosaveId { get; set; }
        Guid? TaskId { get; set; }
        Guid ConsumerID { get; set; }
        Guid eDocumentTemplateID { get; set; }
        Guid eDocumentTemplateVersionID { get; set; }
        int eDocumentTemplateVersionNumber { get; set; }


        /// <summary>
        /// All fields keyed by id, safe for concurrent access.
        /// </summary>
        ConcurrentDictionary<string, IField> FieldHashtable { get; }
        IEnumerable<IField> GetFields();
        IteratorLocation IteratorLocation { get; set; }

        /// <summary>
        /// This repository can be used to store and retrieve the form attachments.
        /// </summary>
        IAttachmentRepository AttachmentRepository { get; set; }
        bool IsReadOnly { get; set; }
        /// <summary>
        /// This URL is sent to the belbeVex Viewer.
        /// </summary>
        string ViewerUrl { get; set; }
        /// <summary>
        /// The URL to the belbeVex template repository.
        /// </summary>
        Uri TemplateRepositoryUrl { get; set; }

        /// <summary>
        /// This value will be used when the value of the field is empty.
        /// </summary>
        string UnspecifiedFieldValue { get; set; }
        /// <summary>
        /// Holds a copy of the initial data as a string.
        /// </summary>
        string InitialCopy { get; set; }
        /// <summary>
        /// The application name that uses the form and sends it to a receiver system. For example: "Altinn"
        /// </summary>
        string Source { get; set; }
        /// <summary>
        /// The username of the submitter.
        /// </summary>
        string SubmituserUsername { get; set; }
        string SubmituserNamespace { get; set; }

        string eDocumentTemplateName { get; set; }
        string FormId { get; set; }

        string EffectiveUICulture { get; set; }

        string PreferredUICulture { get; set; }

        string AppliedUICultures { get; set; }

        string Culture { get; }
        /// <summary>
        /// Encryption key and key id used with EncryptionMode.
        /// </summary>
        Guid EncryptionKeyId { get; set; }
        string EncryptionKey { get; set; }

        Encrypt EncryptionMode { get; set; }
        string AuthenticatedUserId { get; set; }
        string AuthenticatedUserSessionId { get; set; }
        /// <summary>
        /// Security level of the authenticated user, stored as a plain integer.
        /// </summary>
        int AuthenticatedUserSecurityLevel { get; set; }
        string DeviceName { get; set; }

        Guid PeriodOnSubscriptionId { get; set; }

        /// <summary>
        /// Returns whether the field was set; setEmpty marks empty values to be written to output.
        /// </summary>
        bool SetField(IField field);
        bool SetField(string fieldIdentificator, string value, bool setEmpty = false);
        /// <summary>
        /// Locked fields cannot be changed by the user.
        /// </summary>
        void SetLock(IFieldIdentificator fieldIdentificator, bool isLocked);
        IField GetField(IFieldIdentificator fieldIdentificator);
        string GetValue<TIdType>(TIdType id) where TIdType : IConvertible;
        void SetAttachment(IFieldIdentificator fieldIdentificator, byte[] binary);

        /// <summary>
        /// By default a missing field throws; pass false to not throw.
        /// </summary>
        byte[] GetAttachment(IFieldIdentificator fieldIdentificator, bool throwIfFieldNotFound = true);
        byte[] GetAttachmentAsBinary(IFieldIdentificator fieldIdentificator);
        Stream GetAttachmentAsStream(IFieldIdentificator fieldIdentificator, bool throwIfFieldNotFound = true);
        bool FileExists(IFieldIdentificator fieldIdentificator);
        /// <summary>
        /// Extracts a XML representation of the fields, meta data, etc.
        /// </summary>
        /// <param name="onlyDirty">True indicates that we only ask the XML representation to contain fields that have been dirtied. For instance, this is used by autosave.</param>
        /// <param name="resetDirty">True indicates that we reset the "dirty" flag after laoding the XML.</param>
        XmlDocument ExtractXml(bool onlyDirty, bool resetDirty, bool extractDeletions);
        void LoadXml(XmlDocument xmlDocument, bool loadMeta = true);
        void LoadMetaXml(XmlDocument xmlDocument);

        /// <summary>
        /// A hash of the model, optionally for a given version; check it with VerifyHash.
        /// </summary>
        CoreModel.HashResult ComputeHash(int? specificVersion);
        CoreModel.HashResult ComputeHash();
        /// <summary>
        /// Field meta is stored per field as name and value pairs.
        /// </summary>
        bool SetMeta(IFieldIdentificator id, string name, string value);
        IEnumerable<Tuple<string, string>> GetMeta(IFieldIdentificator fieldIdentificator);
        string GetMeta(IFieldIdentificator fieldIdentificator, string name);
        bool HasFieldMeta(IFieldIdentificator fieldIdentificator);

        /// <summary>
        /// Meta that belongs to the form rather than to a field.
        /// </summary>
        void SetMeta(string name, string value);

        string GetMeta(string name);

        bool VerifyHash(CoreModel.HashResult hash);

        /// <summary>
        /// Merges the fields of another model into this one.
        /// </summary>
        void ApplyChanges(CoreModel changes);
        /// <summary>
        /// Compares two models; the form is optional.
        /// </summary>
        CoreModel.MatchResult Match(CoreModel matchModel, priroRo form = null);
        /// <summary>
        /// Returns only what differs from the underlying model.
        /// </summary>
        ICoreModel ExtractChanges(ICoreModel underlyingModel);
        void LoadDiff(
            ICoreModel underlyingModel, priroRo form);
        /// <summary>
        /// Finds the row container of a page group row for a field.
        /// </summary>
        IFieldIdentificator GetSectionGroupRowContainer(IFieldIdentificator container);
        /// <summary>
        /// Writes the model to JSON; empty values are left out unless writeEmptyValues is true.
        /// </summary>
        JObject JsonSerialize(priroRo form, RSACryptoServiceProvider privateKey, bool debug = false, bool includeMeta = true, A.JsonSerializeContext context = null, bool writeEmptyValues = false);
        void LoadFieldsXml(XmlElement element);
        void LoadFieldsXml(string xml);

        XmlDocument GetMetaXmlDocument();

        /// <summary>
        /// Writes the model to JSON in encrypted form, using the vault URL.
        /// </summary>
        JObject JsonSerializeEncrypted(string vaultUrl);

        XmlElement GetFieldsXml();
        /// <summary>
        /// Takes identifier of a field and returns the identifier for the DataGrid field (of TextBox requestRow if \@isfullname=true).
        /// </summary>
        IFieldIdentificator GetRowFieldId(IFieldIdentificator container);

        /// <summary>
        /// Inverse of GetRowFieldId: from a row id to its container id.
        /// </summary>
        IFieldIdentificator GetRowContainerId(IFieldIdentificator rowId);
    }

    /// <summary>
    /// Represents a piece of data on the underlying model.
    /// </summary>
    public interface IField : ILoggable
    {
        /// <summary>
        /// The identificator used to uniquely identify this field.
        /// </summary>
        IFieldIdentificator FieldIdentificator { get; set; }
        /// <summary>
        /// The value of the field. This is typically the value entered by a user.
        /// </summary>
        string Value { get; set; }

        /// <summary>
        /// Indicates whether or not this field has been changed since initialization.
        /// </summary>
        bool IsDirty { get; set; }

        /// <summary>
        /// Informs whether or not empty field shoud be written to generated output.
        /// </summary>
        bool SetEmpty { get; }

        /// <summary>
        /// When true, the field value cannot be changed by the user.
        /// </summary>
        bool IsLocked { get; set; }

        /// <summary>
        /// XML where the root element is called "Field", and all relating data are subelements.
        /// </summary>
        XmlElement GetXml(XmlDocument xmlDocument);

        /// <summary>
        /// True when the field holds no value.
        /// </summary>
        bool IsEmpty();
        bool SetMeta(string name, string value);
        string GetMeta(string name);
        IEnumerable<Tuple<string, string>> GetMeta();

        /// <summary>
        /// Removes all meta from the field.
        /// </summary>
        void ClearMeta();

        bool HasMeta();
    }

    /// <summary>
    /// Ids are compared, so fields can be sorted and matched by id.
    /// </summary>
    public interface IFieldIdentificator : IComparable
    {
        string Id { get; set; }
        /// <summary>
        /// The identifier under which the model stores the field (the same as Id).
        /// </summary>
        string OuterGuid { get; }
    }

    /// <summary>
    /// A comparable field value.
    /// </summary>
    public interface IFieldValue : IComparable
    {
        string Value { get; set; }
    }

    /// <summary>
    /// An object written to JSON with a salt and meta per container.
    /// </summary>
    public interface IJsonSerializableObject
    {
        string Id { get; }
        string Caption { get; }
        string GetSalt(ICoreModel model, IFieldIdentificator container);
        void SetMeta(string metaName, string metaValue, ICoreModel model, IFieldIdentificator container);
    }
}
