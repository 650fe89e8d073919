/*
 * Reports how many records of each kind a delete of submit-user data removed, and can render those
 * counts as one line of text.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model.Responses
{
    [Serializable()]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService", Name = "Response.DeleteSubmitUserData")]
    public sealed class DeleteSubmitUserDataResponse : Response
    {
        [DataMember]
        public int DeletedSubmitUserCount { get; set; }

        [DataMember]
        public int DeletedSavedInstancesCount { get; set; }

        [DataMember]
        public int DeletedSubmittedInstancesCount { get; set; }

        [DataMember]
        public int DeletedPrefillDataCount { get; set; }

        [DataMember]
        public int DeletedAttachmentsCount { get; set; }

        /// <summary>
        /// Builds name = value pairs in declaration order, e.g. "DeletedSubmitUserCount = 1,
        /// DeletedSavedInstancesCount = 3, ..."; fields of the base Response are not included.
        /// </summary>
        public override string ToString()
        {
            return string.Format("DeletedSubmitUserCount = {0}, DeletedSavedInstancesCount = {1}, " +
                "DeletedSubmittedInstancesCount = {2}, DeletedPrefillDataCount = {3}, DeletedAttachmentsCount = {4}", 
                this.DeletedSubmitUserCount, this.DeletedSavedInstancesCount,
                this.DeletedSubmittedInstancesCount, this.DeletedPrefillDataCount, DeletedAttachmentsCount);
        }
    }
}
