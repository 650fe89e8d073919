/*
 * Holds one template and one of its versions as a data contract. It covers identity, form ID,
 * category, flow, resources, publish and delete state, version details and the validation modes
 * for moving forward and back. LoadRow fills only the template's own columns from a data set row.
 * It leaves the version fields, Flow, Resources and the subscription fields to other code. Several
 * properties wrap explicit backing fields but add no logic to them.
 */
using System;
using System.Runtime.Serialization;
using eDocument.Core;
using eDocument.Core.Actions;

namespace eDocument.Server.Model
{
    [Serializable()]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService", Name = "belbeVexTemplate")]
    public sealed class eDocumentTemplate : ITemplate
    {
        /// <summary>
        /// The workflow of the template; null unless set, as no constructor creates it.
        /// </summary>
        [DataMember]
        public FlowProcess2 Flow { get; set; }

        [DataMember]
        public Resource[] Resources { get; set; }

        /// <summary>
        /// Wraps _templateRepositoryUrl, declared further down beside isPublished; LoadRow sets it
        /// only when the row's column is not null.
        /// </summary>
        [DataMember]
        public string TemplateRepositoryUrl
        {
            get { return _templateRepositoryUrl; }
            set { _templateRepositoryUrl = value; }
        }

        [DataMember]
        public bool IsSubscription { get; set; }

        /// <summary>
        /// LoadRow sets neither IsSubscription nor this, so they stay false and Guid.Empty unless
        /// other code fills them.
        /// </summary>
        [DataMember]
        public Guid SubscribedByConsumerID { get; set; }

        #region ITemplate Members

        /// <summary>
        /// Backing field for belbeVexTemplateID. Id reads the same field, so the two always agree.
        /// </summary>
        Guid _eDocumentTemplateID;

        [DataMember]
        public Guid eDocumentTemplateID
        {
            get { return _eDocumentTemplateID; }
            set { _eDocumentTemplateID = value; }
        }

        [DataMember]
        public string FormId { get; set; }

        /// <summary>
        /// The version this object describes; LoadRow leaves it, VersionComment, VersionNumber and
        /// Json unset.
        /// </summary>
        [DataMember]
        public Guid eDocumentTemplateVersionID { get; set; }

        DateTime createdOn;
        [DataMember]
        public DateTime CreatedOn
        {
            get { return createdOn; }
            set { createdOn = value; }
        }

        /// <summary>
        /// The version currently published for the template. This can differ from
        /// belbeVexTemplateVersionID.
        /// </summary>
        Guid currentEDocumentTemplateVersionID;
        [DataMember]
        public Guid CurrentEDocumentTemplateVersionID
        {
            get { return currentEDocumentTemplateVersionID; }
            set { currentEDocumentTemplateVersionID = value; }
        }

        Guid uploadedByConsumerID;
        [DataMember]
        public Guid UploadedByConsumerID
        {
            get { return uploadedByConsumerID; }
            set { uploadedByConsumerID = value; }
        }

        bool isPrefillEnabled;

        string comment;
        [DataMember]
        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        /// <summary>
        /// LoadRow copies the row's XftId here; it stays null when that column is null.
        /// </summary>
        [DataMember]
        public Guid? PdfTemplateId { get; set; }

        /// <summary>
        /// Guid.Empty when the row's category column is null and nothing else sets it.
        /// </summary>
        [DataMember]
        public Guid CategoryId { get; set; }

        string name;
        [DataMember]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Read-only alias of belbeVexTemplateID. It has no DataMember attribute, so it is not sent.
        /// </summary>
        public Guid Id => _eDocumentTemplateID;

        bool isPublished;
        private string _templateRepositoryUrl;
        [DataMember]
        public bool IsPublished
        {
            get { return isPublished; }
            set { isPublished = value; }
        }

        [DataMember]
        public string VersionComment { get; set; }

        [DataMember]
        public int VersionNumber { get; set; }

        [DataMember]
        public bool IsDeleted { get; set; }

        [DataMember]
        public string Json { get; set; }

        /// <summary>How the viewer checks a page's fields on Next (the template's column in the DAL).</summary>
        [DataMember]
        public ValidationModes ForwardValidationMode { get; set; }

        /// <summary>How the viewer checks a page's fields on Previous.</summary>
        [DataMember]
        public ValidationModes BackwardValidationMode { get; set; }

        #endregion

        /// <summary>
        /// Takes the template's columns from its data set row; a null column leaves the member as it is.
        /// </summary>
        public void LoadRow(eDocumentDataSet.eDocumentTemplateRow row)
        {
            // The template key is the only column read without a null test, so the row must have
            // it. Example: on a new object, a row with null Name and CreatedOn columns leaves Name
            // null and CreatedOn at DateTime.MinValue.
            eDocumentTemplateID = row.eDocumentTemplateID;
            if (!row.IsCreatedOnNull()) CreatedOn = row.CreatedOn;
            if (!row.IsCurrentEDocumentTemplateVersionIDNull()) CurrentEDocumentTemplateVersionID = row.CurrentEDocumentTemplateVersionID;
            if (!row.IsUploadedByConsumerIDNull()) UploadedByConsumerID = row.UploadedByConsumerID;
            if (!row.IsIsPrefillEnabledNull()) isPrefillEnabled = row.IsPrefillEnabled;
            if (!row.IsCommentNull()) Comment = row.Comment;
            if (!row.IsNameNull()) Name = row.Name;
            if (!row.IsIsPublishedNull()) IsPublished = row.IsPublished;
            if (!row.IsTemplateRepositoryUrlNull()) TemplateRepositoryUrl = row.TemplateRepositoryUrl;
            if (!row.IsFormIDNull()) FormId = row.FormID;
            if (!row.IsIsDeletedNull()) IsDeleted = row.IsDeleted;
            // Column names differ from the properties here: the category column goes to CategoryId
            // and XftId to PdfTemplateId.
            if (!row.IseDocumentTemplateCategoryIDNull()) CategoryId = row.eDocumentTemplateCategoryID;
            if (!row.IsXftIdNull()) PdfTemplateId = row.XftId;
            // The stored integer is cast to ValidationModes without a range check, so a number
            // with no named member is kept as it is.
            if (!row.IsForwardValidationModeNull()) ForwardValidationMode = (ValidationModes)row.ForwardValidationMode;
            if (!row.IsBackwardValidationModeNull()) BackwardValidationMode = (ValidationModes)row.BackwardValidationMode;
        }
    }
}
