/*
 * Describes a workflow as data. A process owns endpoints, each endpoint owns statuses, and rules
 * move an instance from one status to another. Statuses point back to their endpoint, while rules
 * and the process's start status refer to status objects, so one status object can be reached
 * along several paths. The types hold no logic beyond their constructors.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace eDocument.Server.Model
{
    [Serializable]
    [DataContract]
    public class FlowProcess2
    {
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Internal but marked DataMember, so the data contract serializer still writes it while
        /// code outside the assembly cannot reach it.
        /// </summary>
        [DataMember]
        internal List<FlowEndpoint2> Endpoints { get; set; }

        [DataMember]
        public List<FlowRule2> Rules { get; set; }

        [DataMember]
        public FlowStatus2 StartStatus { get; set; }

        [DataMember]
        public string AuthorizationType { get; set; }

        /// <summary>
        /// Deserialization runs no constructor, so after it Endpoints and Rules come only from the
        /// data; this empty constructor also leaves both null.
        /// </summary>
        public FlowProcess2() { }

        /// <summary>
        /// Starts with empty lists so endpoints and rules can be added at once; StartStatus stays
        /// null until set.
        /// </summary>
        public FlowProcess2(string name, string authorizationType)
        {
            Endpoints = new List<FlowEndpoint2>();
            Rules = new List<FlowRule2>();
            Name = name;
            AuthorizationType = authorizationType;
        }
    }

    [Serializable()]
    [DataContract]
    public class FlowEndpoint2
    {
        [DataMember]
        public Guid EndpointId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        internal List<FlowStatus2> Statuses { get; set; }

        public FlowEndpoint2() { }

        public FlowEndpoint2(string name, Guid endpointId)
        {
            Statuses = new List<FlowStatus2>();
            EndpointId = endpointId;
            Name = name;
        }
    }

    [Serializable()]
    [DataContract]
    public class FlowStatus2
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public Guid StatusId { get; set; }

        [DataMember]
        public bool IsLocked { get; set; }

        [DataMember]
        public FlowEndpoint2 ParentEndpoint { get; set; }

        public FlowStatus2() { }

        /// <summary>
        /// Only links the status to parentEndpoint; it does not add the status to that endpoint's
        /// Statuses list, so the caller must do both.
        /// </summary>
        public FlowStatus2(string name, Guid statusId, bool isLocked, FlowEndpoint2 parentEndpoint)
        {
            Name = name;
            StatusId = statusId;
            ParentEndpoint = parentEndpoint;
            IsLocked = isLocked;
        }
    }

    [Serializable()]
    [DataContract]
    public class FlowRule2
    {
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// A rule leads from FromStatus to ToStatus; Caption and RuleField are stored as given,
        /// with no behaviour in this type.
        /// </summary>
        [DataMember]
        public FlowStatus2 FromStatus { get; set; }

        [DataMember]
        public FlowStatus2 ToStatus { get; set; }

        [DataMember]
        public string Caption { get; set; }

        [DataMember]
        public string RuleField { get; set; }

        public FlowRule2() { }

        public FlowRule2(string name, string caption, FlowStatus2 fromStatus, FlowStatus2 toStatus, string ruleField)
        {
            Name = name;
            Caption = caption;
            FromStatus = fromStatus;
            ToStatus = toStatus;
            RuleField = ruleField;
        }
    }
}
