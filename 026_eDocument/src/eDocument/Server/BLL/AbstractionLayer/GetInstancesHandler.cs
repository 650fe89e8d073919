/*
 * Lists document instances either for a submitting user or by workflow status name, and fails with
 * "request_invalid" when neither is given. The dataset rows are mapped to Instance models and
 * optionally filtered by template id. A successful call never returns null Instances.
 */
using System;
using System.Collections;
using System.Data;
using Brevity;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal sealed class GetInstancesHandler : Handler<GetInstancesRequest, GetInstancesResponse>
    {
        public override GetInstancesResponse Process(GetInstancesRequest request)
        {
            eDocumentDataSet ds;
            // A submitting user takes precedence over a workflow status name when both are set.
            if (request.SubmitUser != null)
            {
                ds = PopulateByUsername(request);
            }
            else if (!string.IsNullOrEmpty(request.WorkflowStatusName))
            {
                ds = PopulateByWorkflowStatus(request.WorkflowStatusName);
            }
            else
            {
                return Fail("request_invalid", request);
            }

            if (ds.InstanceView.Count != 0)
            {
                Response.Instances = new Instance[ds.InstanceView.Count];
                for (int row = 0; row < ds.InstanceView.Count; row++)
                {
                    Response.Instances[row] = new Instance();
                    Response.Instances[row].Fill(ds.InstanceView[row]);
                }
            }

            // Filtering runs on the mapped models. EnsureInstances must come after Success()
            // because it only fills in an empty array on a successful response.
            FilterByTemplateId(request);
            Success();
            EnsureInstances();
            return Response;
        }

        private eDocumentDataSet PopulateByWorkflowStatus(string workflowStatusName)
        {
            return new DAL.Instance().GetByFlowStatusName(workflowStatusName);
        }

        private void EnsureInstances()
        {
            if (Response.IsSuccess && Response.Instances == null) Response.Instances = new Instance[0];
        }

        private void FilterByTemplateId(GetInstancesRequest request)
        {
            // Guid.Empty means no template filter. A filter that matches nothing gives an empty
            // array.
            if (request.eDocumentTemplateID != Guid.Empty && Response.Instances != null &&
                Response.Instances.Length != 0)
            {
                var list = new ArrayList();
                foreach (var instance in Response.Instances)
                {
                    if (instance.TemplateId == request.eDocumentTemplateID)
                    {
                        list.Add(instance);
                    }
                }

                Response.Instances = (Instance[]) list.ToArray(typeof(Instance));
            }
        }

        private eDocumentDataSet PopulateByUsername(GetInstancesRequest request)
        {
            eDocumentDataSet ds;
            // With both flags set, all of the user's instances are loaded; otherwise they are
            // filtered by IsSubmitted. With both flags false, this query returns unsubmitted
            // instances, but the merge below adds no flow rows.
            if (request.IsSubmitted && request.IsSaved)
                ds = new DAL.Instance().GetByUsername(request.SubmitUser.Username);
            else
                ds = new DAL.Instance().GetByUsernameAndSubmitStatus(request.SubmitUser.Username, request.IsSubmitted);
            // Also gathers instances whose flow history records this user. Their state is
            // rewritten in memory before the merge.
            var ds2 = new DAL.Instance().GetByFlowHistoryLoggedInUsername(request.SubmitUser.Username);
            if (ds2.InstanceView != null)
            {
                foreach (var row in ds2.InstanceView)
                {
                    // Instances in a locked flow status are always presented as submitted.
                    if (row.FlowStatusIsLocked)
                    {
                        row.IsSubmitted = true;
                        row.IsSaved = false;
                    }
                    else if (!row.IsFlowObjectCurrentUsernameNull() && !string.IsNullOrEmpty(row.FlowObjectCurrentUsername) &&
                             string.CompareOrdinal(row.FlowObjectCurrentUsername, request.SubmitUser.Username) == 0)
                    {
                        // This user currently holds the flow object, so the instance is shown as
                        // saved, with the flow object's update time as both updated and saved
                        // time.
                        row.IsSubmitted = false;
                        row.IsSaved = true;
                        row.UpdatedOn = row.FlowObjectUpdatedOn;
                        row.SavedOn = row.UpdatedOn;
                    }
                    else
                    {
                        // Someone else holds the flow object, so the instance is shown as
                        // submitted at the flow object's update time.
                        row.IsSubmitted = true;
                        row.IsSaved = false;
                        row.UpdatedOn = row.FlowObjectUpdatedOn;
                        row.SubmittedOn = row.UpdatedOn;
                    }

                    // An instance id already loaded by the first query is skipped, so no
                    // duplicates appear and the first query's row wins. For example, an instance
                    // present in both queries keeps its original state.
                    if (ds.InstanceView.Select("eDocumentInstanceID = '{0}'".FormatWith(row.eDocumentInstanceID)).Length ==
                        0)
                    {
                        // A flow row is imported only when its derived state matches a requested
                        // flag. A saved row is added only if IsSaved was requested.
                        if (request.IsSaved && row.IsSaved)
                            ds.InstanceView.ImportRow(row);
                        else if (request.IsSubmitted && row.IsSubmitted)
                            ds.InstanceView.ImportRow(row);
                    }
                }
            }

            return ds;
        }
    }
}
