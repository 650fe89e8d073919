/*
 * Plain data carriers for a case and the records around it. ICaseInfo gives read-only access,
 * while CaseInfo lets the code that fills it set every property. The small Info classes hold a few
 * selected columns of an instance, customer, workflow and submit user instead of the whole
 * entities.
 */
using System;
using eDocument.Model;

namespace eDocument.Api.Common
{
    /// <summary>
    /// A case with what it stands in: status, endpoint, workflow, instance, template and customer,
    /// and the permissions ("R", "W", "X") a given admin user has on its endpoint.
    /// </summary>
    public interface ICaseInfo
    {
        Case Case { get; }
        FlowStatus Status { get; }
        FlowEndpoint Endpoint { get; }
        FlowProcessInfo Workflow { get; }
        InstanceInfo Instance { get; }
        Template Template { get; }
        CustomerInfo Customer { get; }
        SubmitUserInfo SubmitUser { get; }
        AdminUser Assignee { get; }
        string Permissions { get; }
    }

    /// <summary>
    /// Settable implementation of ICaseInfo; every property starts null or default until it is
    /// assigned.
    /// </summary>
    public class CaseInfo : ICaseInfo
    {
        public Case Case { get; set; }
        public FlowStatus Status { get; set; }
        public FlowEndpoint Endpoint { get; set; }
        public FlowProcessInfo Workflow { get; set; }
        public InstanceInfo Instance { get; set; }
        public Template Template { get; set; }
        public CustomerInfo Customer { get; set; }
        public SubmitUserInfo SubmitUser { get; set; }
        public AdminUser Assignee { get; set; }
        public string Permissions { get; set; }
    }

    public class InstanceInfo
    {
        public Guid Id { get; set; }
        public string RefId { get; set; }
        public DateTime CreatedOn { get; set; }
        /// <summary>
        /// Nullable, so an instance can lack a save or submit time, while CreatedOn always holds a
        /// value.
        /// </summary>
        public DateTime? SavedOn { get; set; }
        public DateTime? SubmittedOn { get; set; }
    }

    public class CustomerInfo
    {
        public Guid Id { get; set; }
        public string Username { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
    }

    public class FlowProcessInfo
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string AuthorizationType { get; set; }
    }

    public class SubmitUserInfo
    {
        public Guid Id { get; set; }
        public string Username { get; set; }
    }
}
