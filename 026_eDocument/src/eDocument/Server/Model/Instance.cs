/*
 * Builds a view of one document instance from stored data, either from a row of the DataSet view
 * or from Entity Framework entities. The entity path finds the template through its version and
 * the customer by id. For a saved instance it also reads the security level the instance was saved
 * with from the committed core model. The internal overload reloads the instance and runs the
 * entity path. It then overwrites fields from the row it was given and takes the template from the
 * template repository.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Runtime.Serialization;
using Brevity;
using eDocument.Core.Model;
using eDocument.Server.BLL;
using eDocument.Server.BLL.AbstractionLayer;

namespace eDocument.Server.Model
{
    [Serializable()]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService")]
    [System.Xml.Serialization.XmlType("InstanceMeta")] // the SOAP type name; the database's Instance is "Instance"
    public class Instance
    {
        [DataMember]
        public string InstanceName { get; set; }

        [DataMember]
        public string QueryString { get; set; }

        [DataMember]
        public Guid SubmittedByConsumerID { get; set; }

        /// <summary>
        /// Has no DataMember and is XmlIgnored, so it is not sent; its private setter means only
        /// the Fill overloads set it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Guid SubmitUserID { get; private set; }

        [DataMember]
        public string Hash { get; set; }

        [DataMember]
        public string SubmittedByConsumerName { get; set; }

        [DataMember]
        public string SubmittedByConsumerUsername { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public Guid eDocumentInstanceID { get; set; }

        [DataMember]
        public string ExternalReferenceId { get; set; }

        [DataMember]
        public bool IsSubmitted { get; set; }

        [DataMember]
        public bool IsSaved { get; set; }

        [DataMember]
        public DateTime UpdatedOn { get; set; }

        [DataMember]
        public DateTime CreatedOn { get; set; }
        [DataMember]
        public string ReferenceNumber { get; set; }

        [DataMember]
        public bool IsCoreModelDeleted { get; set; }

        [DataMember]
        public DateTime? CoreModelDeletedOn { get; set; }

        [DataMember]
        public Guid TemplateId { get; set; }

        [DataMember]
        public string FormId { get; set; }

        [DataMember]
        public string Meta { get; set; }

        /// <summary>
        /// Kept off the data contract; stays null unless Fill finds a SecurityLevel meta on the
        /// saved core model.
        /// </summary>
        [IgnoreDataMember]
        public int? SavedWithSecurityLevel { get; set; }

        [IgnoreDataMember]
        public string FlowAuthorizationType { get; set; }

        /// <summary>
        /// Single throws if row's id matches no stored instance. For every field set after the
        /// inner call, the value from row wins over the reloaded copy. Only the inner call supplies
        /// SubmittedByConsumerName, SubmittedByConsumerUsername and InstanceName.
        /// </summary>
        internal void Fill(eDocument.Model.Instance row, ICoreModelRepository coreModelRepository, TemplateRepository templateRepositoryBll, eDocument.Model.PriroroContext db)
        {
            // AsNoTracking returns a fresh object holding the stored values, not the tracked
            // entity that row may be.
            var instanceRow = db.Instances.AsNoTracking().Single(i => i.Id == row.Id);
            Fill(instanceRow, coreModelRepository, db);

            CreatedOn = row.CreatedOn;
            eDocumentInstanceID = row.Id;
            IsSaved = row.IsSaved;
            IsSubmitted = row.IsSubmitted;
            ReferenceNumber = row.RefId;

            // The inner call takes the later of the two times, but this prefers SubmittedOn: with
            // SavedOn 10:00 and SubmittedOn 09:00, the value becomes 09:00. With neither time set,
            // the inner call's value stays.
            if (row.SubmittedOn.HasValue)
                UpdatedOn = row.SubmittedOn.Value;
            else if (row.SavedOn.HasValue)
                UpdatedOn = row.SavedOn.Value;

            // The template comes from the repository by instance id instead of the inner call's
            // version join; Name, TemplateId and FormId are replaced from it.
            var temp = templateRepositoryBll.GetByInstanceId(row.Id);
            Name = temp.Name;
            SubmittedByConsumerID = row.CustomerId;

            IsCoreModelDeleted = row.IsCoreModelDeleted;
            CoreModelDeletedOn = row.CoreModelDeletedOn;
            ExternalReferenceId = row.ExternalReferenceId;
            QueryString = row.QueryString;

            TemplateId = temp.Id;
            FormId = temp.FormId;
            Meta = row.Meta;
            SubmitUserID = row.SubmitUserId;
            Hash = row.Hash;

            if (IsSaved)
            {
                var coreModel = coreModelRepository.GetCoreModelAsObject(eDocumentInstanceID, ApplyTasks.CommittedOnly);
                if (coreModel != null)
                {
                    IField authInfo = coreModel.GetField(new FieldIdentificator("priroro:AuthInfo"));
                    if (authInfo != null)
                    {
                        var s = authInfo.GetMeta("SecurityLevel");
                        if (s != null)
                            this.SavedWithSecurityLevel = s.ToInt();
                    }
                }
            }
        }


        /// <summary>
        /// Copies a row of the DAL's InstanceView (the instance with its template, customer and
        /// submit user); UpdatedOn is the later of the save and submit times, as below.
        /// </summary>
        public void Fill(eDocumentDataSet.InstanceViewRow row)
        {
            eDocumentInstanceID = row.eDocumentInstanceID;
            CreatedOn = row.CreatedOn;
            IsSaved = row.IsSaved;
            IsSubmitted = row.IsSubmitted;
            // A null column gives null for reference members; for value members such as TemplateId
            // and SubmitUserID, the member keeps its current value.
            ReferenceNumber = row.IsReferenceNumberNull() ? null : row.ReferenceNumber;
            // A stored UpdatedOn column takes precedence over both timestamps; if all three are
            // null, UpdatedOn is left unchanged.
            if (!row.IsUpdatedOnNull()) UpdatedOn = row.UpdatedOn;
            else if (!row.IsSavedOnNull() && !row.IsSubmittedOnNull()) UpdatedOn = row.SavedOn > row.SubmittedOn ? row.SavedOn : row.SubmittedOn;
            else if (!row.IsSubmittedOnNull()) UpdatedOn = row.SubmittedOn;
            else if (!row.IsSavedOnNull()) UpdatedOn = row.SavedOn;
            Name = row.IsTemplateNameNull() ? null : row.TemplateName;
            SubmittedByConsumerID = row.SubmittedByConsumerID;
            SubmittedByConsumerName = row.IsConsumerNameNull() ? null : row.ConsumerName;
            SubmittedByConsumerUsername = row.IsConsumerUsernameNull() ? null : row.ConsumerUsername;
            // A null flag counts as not deleted.
            IsCoreModelDeleted = !row.IsIsCoreModelDeletedNull() && row.IsCoreModelDeleted;
            CoreModelDeletedOn = row.IsCoreModelDeletedOnNull() ? (DateTime?)null : row.CoreModelDeletedOn;
            ExternalReferenceId = row.IsExternalReferenceIDNull() ? null : row.ExternalReferenceID;
            QueryString = row.IsQueryStringNull() ? null : row.QueryString;
            if (!row.IsTemplateIdNull()) TemplateId = row.TemplateId;
            InstanceName = row.IsInstanceNameNull() ? null : row.InstanceName;
            // This overload sets neither FormId nor SavedWithSecurityLevel.
            Meta = row.IsMetaNull() ? null : row.Meta;
            if (!row.IsSubmitUserIDNull()) SubmitUserID = row.SubmitUserID;
            Hash = row.IsHashNull() ? null : row.Hash;
        }

        /// <summary>
        /// Reads everything from instanceRow and the context. Single throws
        /// InvalidOperationException when the template version or the customer matches no row or
        /// several rows.
        /// </summary>
        public void Fill(eDocument.Model.Instance instanceRow, ICoreModelRepository coreModelRepository, eDocument.Model.PriroroContext db)
        {
            CreatedOn = instanceRow.CreatedOn;
            eDocumentInstanceID = instanceRow.Id;
            IsSaved = instanceRow.IsSaved;
            IsSubmitted = instanceRow.IsSubmitted;
            ReferenceNumber = instanceRow.RefId;

            // Takes the later time when both exist, or else the one present; with neither,
            // UpdatedOn keeps its current value.
            if (instanceRow.SavedOn.HasValue && instanceRow.SubmittedOn.HasValue)
                UpdatedOn = instanceRow.SavedOn.Value > instanceRow.SubmittedOn.Value ? instanceRow.SavedOn.Value : instanceRow.SubmittedOn.Value;
            else if (instanceRow.SubmittedOn.HasValue)
                UpdatedOn = instanceRow.SubmittedOn.Value;
            else if (instanceRow.SavedOn.HasValue)
                UpdatedOn = instanceRow.SavedOn.Value;

            // Joins templates to their versions, keeps the version whose id is the instance's
            // TemplateVersionId and returns that version's template.
            var template = db.Templates.Join(db.TemplateVersions, temp => temp.Id, version => version.TemplateId, (temp, version) => new { temp, version })
                .Where(h => h.version.Id == instanceRow.TemplateVersionId)
                .Select(h => h.temp).Single();
            // The customer supplies the consumer name and username, which the instance row does
            // not hold.
            var customer = db.Customers.AsNoTracking().Single(c => c.Id == instanceRow.CustomerId);

            Name = template.Name;
            SubmittedByConsumerID = instanceRow.CustomerId;
            SubmittedByConsumerName = customer.Name;
            SubmittedByConsumerUsername = customer.Username;
            IsCoreModelDeleted = instanceRow.IsCoreModelDeleted;
            CoreModelDeletedOn = instanceRow.CoreModelDeletedOn;
            ExternalReferenceId = instanceRow.ExternalReferenceId;
            QueryString = instanceRow.QueryString;

            TemplateId = template.Id;
            FormId = template.FormId;
            InstanceName = instanceRow.Name;
            Meta = instanceRow.Meta;
            SubmitUserID = instanceRow.SubmitUserId;
            Hash = instanceRow.Hash;

            // Runs only for saved instances and reads only committed tasks. If any step finds
            // nothing (no core model, no AuthInfo field, no SecurityLevel meta),
            // SavedWithSecurityLevel is left as it was, null on a new object.
            if (IsSaved)
            {
                var coreModel = coreModelRepository.GetCoreModelAsObject(eDocumentInstanceID, ApplyTasks.CommittedOnly);
                if (coreModel != null)
                {
                    IField authInfo = coreModel.GetField(new FieldIdentificator("priroro:AuthInfo"));
                    if (authInfo != null)
                    {
                        var sec = authInfo.GetMeta("SecurityLevel");
                        if (sec != null)
                            this.SavedWithSecurityLevel = sec.ToInt();
                    }
                }
            }
        }
    }
}
