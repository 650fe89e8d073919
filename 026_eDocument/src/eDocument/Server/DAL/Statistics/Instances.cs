/*
 * Lists one consumer's submitted document instances, one row each, with template name, save and
 * deletion state, the number of aborted processes and whether the instance appears in
 * InstanceWithNoExecutedProcessListItem. Get renders the SQL with StringTemplate, using
 * PositionInListDecorator to join per-template groups with OR. It then runs the query and maps
 * each row to a StatSubmittedInstance. The date range and reference number are real command
 * parameters read in the HAVING clause, where a NULL date turns its bound off. Results are ordered
 * by submission time, earliest first.
 */
namespace eDocument.Server.DAL.Statistics
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using eDocument.Server.Model;
    using eDocument.Server.Model.Requests.StatisticsService;
    using Antlr4.StringTemplate;
    using System.Data.SqlClient;
    using global::Common.Logging;
    using eDocument.Server.Common;

    internal class Instances
    {
        /// <summary>
        /// Returns an empty array when nothing matches. A SqlException raised while opening or
        /// querying is rethrown as a plain Exception with the same message and the original as
        /// inner exception. Other exceptions propagate unchanged.
        /// </summary>
        public StatSubmittedInstance[] Get(FilterCriteria criteria, Guid consumerID)
        {
            // This is empty for a null or empty TemplateID, which makes $if(!templateID)$ true in
            // both WHERE and HAVING. In that case the $templateID:{...}$ iteration after the
            // HAVING branch renders nothing. When IDs are given, only that iteration renders, so
            // exactly one HAVING body is produced either way.
            PositionInListDecorator<Guid>[] templateIDs = PositionInListDecorator<Guid>.Convert(criteria.TemplateID);

            // Grouping by every selected column gives one group per instance, because each joined
            // ID is either that instance's ID or NULL. This also lets HAVING test SubmittedOn and
            // ReferenceNumber. COUNT skips the NULLs of unmatched LEFT JOINs, so
            // AbortedProcessCount is 0 for an instance with no aborted process. The Executed
            // filter keeps instances whose two counts sum to 0, and AbortedOrMissing keeps those
            // whose sum is above 0.
            string sql = 
@"
               SELECT TOP 100 PERCENT 
                    dbo.eDocumentInstance.eDocumentInstanceID, 
                    dbo.eDocumentInstance.SubmittedOn, 
                    dbo.eDocumentInstance.IsSaved, 
                    dbo.eDocumentInstance.SavedOn, 
                    dbo.eDocumentInstance.CreatedOn, 
                    dbo.eDocumentInstance.ReferenceNumber, 
                    dbo.eDocumentInstance.IsCoreModelDeleted, 
                    dbo.eDocumentInstance.CoreModelDeletedOn,
                    COUNT(CONVERT(VARCHAR(36), dbo.AbortedProcess.eDocumentInstanceID)) AS AbortedProcessCount, 
                    dbo.InstanceWithNoExecutedProcessListItem.eDocumentInstanceID AS NoProcess,
                    dbo.eDocumentTemplate.Name,
                    dbo.eDocumentTemplate.FormID
                FROM         
                    dbo.eDocumentInstance INNER JOIN
                      dbo.eDocumentTemplateVersion ON 
                      dbo.eDocumentInstance.eDocumentTemplateVersionID = dbo.eDocumentTemplateVersion.eDocumentTemplateVersionID INNER JOIN
                      dbo.eDocumentTemplate ON dbo.eDocumentTemplateVersion.eDocumentTemplateID = dbo.eDocumentTemplate.eDocumentTemplateID LEFT OUTER JOIN
                      dbo.InstanceWithNoExecutedProcessListItem ON 
                      dbo.eDocumentInstance.eDocumentInstanceID = dbo.InstanceWithNoExecutedProcessListItem.eDocumentInstanceID LEFT OUTER JOIN
                      dbo.AbortedProcess ON dbo.eDocumentInstance.eDocumentInstanceID = dbo.AbortedProcess.eDocumentInstanceID
                WHERE     
                    $if(!templateID)$
                        (eDocumentInstance.IsSubmitted = 1) 
                        AND (eDocumentInstance.SubmittedByConsumerID = '$consumerID$') 
                    $else$
                        $templateID:{id|
                            $if(!id.IsFirst)$
                                OR
                            $endif$
                            eDocumentInstance.IsSubmitted = 1 
                            AND eDocumentInstance.SubmittedByConsumerID = '$consumerID$'
                            AND eDocumentTemplateVersion.eDocumentTemplateID = '$id$'
                        }$
                    $endif$
                GROUP BY 
                    dbo.eDocumentInstance.eDocumentInstanceID, 
                    dbo.eDocumentInstance.SubmittedOn, 
                    dbo.eDocumentInstance.SavedOn, 
                    dbo.eDocumentInstance.CreatedOn, 
                    dbo.eDocumentInstance.ReferenceNumber, 
                    dbo.eDocumentInstance.CoreModelDeletedOn, 
                    dbo.AbortedProcess.eDocumentInstanceID, 
                    dbo.InstanceWithNoExecutedProcessListItem.eDocumentInstanceID, 
                    dbo.eDocumentInstance.IsSaved, 
                    dbo.eDocumentInstance.IsCoreModelDeleted,
                    dbo.eDocumentTemplate.Name,
                    dbo.eDocumentTemplate.FormID
                HAVING
                    $if(!templateID)$
                        (@startDate IS NULL OR dbo.eDocumentInstance.SubmittedOn >= @startDate) 
                        AND (@endDate IS NULL OR dbo.eDocumentInstance.SubmittedOn < @endDate)
                        $if(hasReferenceNumber)$
                            AND (dbo.eDocumentInstance.ReferenceNumber = @referenceNumber) 
                        $endif$
                        $if(isProcessStatusExecuted)$
                            AND (COUNT(CONVERT(VARCHAR(36), dbo.AbortedProcess.eDocumentInstanceID)) + COUNT(CONVERT(VARCHAR(36), dbo.InstanceWithNoExecutedProcessListItem.eDocumentInstanceID)) = 0)
                        $endif$
                        $if(isProcessStatusAbortedMissing)$
                            AND (COUNT(CONVERT(VARCHAR(36), dbo.AbortedProcess.eDocumentInstanceID)) + COUNT(CONVERT(VARCHAR(36), dbo.InstanceWithNoExecutedProcessListItem.eDocumentInstanceID)) > 0)
                        $endif$
                    $endif$
                    
                    $templateID:{id|
                        $if(!id.IsFirst)$
                            OR
                        $endif$
                        (@startDate IS NULL OR dbo.eDocumentInstance.SubmittedOn >= @startDate) 
                        AND (@endDate IS NULL OR dbo.eDocumentInstance.SubmittedOn < @endDate)
                        $if(hasReferenceNumber)$
                            AND (dbo.eDocumentInstance.ReferenceNumber = @referenceNumber) 
                        $endif$
                        $if(isProcessStatusExecuted)$
                            AND (COUNT(CONVERT(VARCHAR(36), dbo.AbortedProcess.eDocumentInstanceID)) + COUNT(CONVERT(VARCHAR(36), dbo.InstanceWithNoExecutedProcessListItem.eDocumentInstanceID)) = 0)
                        $endif$
                        $if(isProcessStatusAbortedMissing)$
                            AND (COUNT(CONVERT(VARCHAR(36), dbo.AbortedProcess.eDocumentInstanceID)) + COUNT(CONVERT(VARCHAR(36), dbo.InstanceWithNoExecutedProcessListItem.eDocumentInstanceID)) > 0)
                        $endif$
                    }$
                ORDER BY dbo.eDocumentInstance.SubmittedOn";

            // Uses the same '$' delimiters as the count query. Consumer and template IDs are
            // written into the text inside quotes, while dates and the reference number reach the
            // query as @-parameters.
            Template t = new Template(sql, '$', '$');

            //-- Some parameters on the where clause is optional depending of ...
            if (criteria.StartDate != null)
                t.Add("startDate", criteria.StartDate.Value.ToString("yyyy-MM-dd"));
            
            if (criteria.EndDate != null)
                t.Add("endDate", criteria.EndDate.Value.ToString("yyyy-MM-dd"));
            
            t.Add("consumerID", consumerID);
            // The decorators let the template read id.IsFirst to place OR between groups. Each
            // group repeats the submitted and consumer filters and ANDs them with one template ID.
            t.Add("templateID", templateIDs);
            t.Add("referenceNumber", criteria.ReferenceNumber);
            // Decides whether the reference-number condition is rendered in the HAVING body.
            t.Add("hasReferenceNumber", !String.IsNullOrEmpty(criteria.ReferenceNumber));
            
            // True only for AbortedOrMissing. It and isProcessStatusExecuted cannot both be true,
            // so at most one process-status condition is rendered, and none for All.
            t.Add("isProcessStatusAbortedMissing",
                   criteria.InstanceProcessStatus != InstanceProcessStatus.All && 
                   criteria.InstanceProcessStatus == InstanceProcessStatus.AbortedOrMissing);
            
            t.Add("isProcessStatusExecuted",
                   criteria.InstanceProcessStatus != InstanceProcessStatus.All && 
                   criteria.InstanceProcessStatus == InstanceProcessStatus.Executed);
            
            // Rendered once, after all attributes are set, then logged at Debug level.
            string sql2 = t.Render();
            log.Debug("sql = " + sql2);

            List<StatSubmittedInstance> retVal = new List<StatSubmittedInstance>();
            
            // Declared outside the try so the finally can reach it. If construction fails, Close
            // on null throws, the empty catch discards that, and the original exception still
            // propagates.
            SqlConnection connection = null;
            try
            {
                connection = new SqlConnection(ConfigurationSettings.Instance.DatabaseConnectionString);
                using (connection)
                {
                    // Connect to database.
                    try
                    {
                        // Opening sits inside the inner try, so a SqlException from connecting is
                        // wrapped the same way as one from the query.
                        connection.Open();
                        
                        // Set up SQL command.
                        SqlCommand command2 = new SqlCommand();
                        command2.Connection = connection;
                        command2.CommandText = sql2;
                        
                        //-- Some parameters on the where clause is optional depending of ...
                        if (criteria.StartDate != null)
                        {
                            DateTime startDate;
                            // Formatting to yyyy-MM-dd and parsing back drops the time of day, so
                            // a start of 14:30 on the 10th becomes midnight on the 10th, and
                            // @startDate carries that day as text. With no start date, DBNull
                            // makes the HAVING lower bound match every row.
                            if (DateTime.TryParseExact(criteria.StartDate.Value.ToString("yyyy-MM-dd"), "yyyy-MM-dd",
                                System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out startDate))
                            {
                                command2.Parameters.AddWithValue("@startDate", startDate.ToString("yyyy-MM-dd"));
                            }
                        }
                        else
                        {
                            command2.Parameters.AddWithValue("@startDate", DBNull.Value);
                        }
                        
                        if (criteria.EndDate != null)
                        {
                            DateTime endDate;
                            if (DateTime.TryParseExact(criteria.EndDate.Value.ToString("yyyy-MM-dd"), "yyyy-MM-dd",
                                System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out endDate))
                            {
                                // One day is added because the query compares with <. An end date
                                // of the 15th becomes the 16th, so instances submitted at any time
                                // on the 15th are included. With no end date, DBNull turns the
                                // upper bound off.
                                command2.Parameters.AddWithValue("@endDate", endDate.AddDays(1).ToString("yyyy-MM-dd"));
                            }
                        }
                        else
                        {
                            command2.Parameters.AddWithValue("@endDate", DBNull.Value);
                        }
                        
                        command2.Parameters.AddWithValue("@consumerID", consumerID);
                        command2.Parameters.AddWithValue("@templateID", String.Join(",", templateIDs.Select(g=>g.ToString())));      // Skal inneholde en liste med GUIDs separert med komma.

                        // @referenceNumber gets DBNull when the reference number is empty. The
                        // condition that reads it is rendered only when hasReferenceNumber is
                        // true.
                        if (!String.IsNullOrEmpty(criteria.ReferenceNumber))
                        {
                            command2.Parameters.AddWithValue("@referenceNumber", criteria.ReferenceNumber);
                        }
                        else
                        {
                            command2.Parameters.AddWithValue("@referenceNumber", DBNull.Value);
                        }

                        command2.Parameters.AddWithValue("@hasReferenceNumber", !String.IsNullOrEmpty(criteria.ReferenceNumber));
                        command2.Parameters.AddWithValue("@isProcessStatusAbortedMissing",
                               criteria.InstanceProcessStatus != InstanceProcessStatus.All && 
                               criteria.InstanceProcessStatus == InstanceProcessStatus.AbortedOrMissing);
                        
                        command2.Parameters.AddWithValue("@isProcessStatusExecuted",
                               criteria.InstanceProcessStatus != InstanceProcessStatus.All && 
                               criteria.InstanceProcessStatus == InstanceProcessStatus.Executed);

                        // Execute SQL command and read result from database.
                        SqlDataReader reader = command2.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                        // The reader was opened with CloseConnection, so closing it below also
                        // closes the connection.
                        while (reader.Read())
                        {
                            StatSubmittedInstance item = new StatSubmittedInstance();

                            // Ordinals follow the SELECT list: 0 instance ID, 1 SubmittedOn, 2
                            // IsSaved, 3 SavedOn, 4 CreatedOn, 5 ReferenceNumber, 6
                            // IsCoreModelDeleted, 7 CoreModelDeletedOn, 8 aborted count, 9
                            // NoProcess, 10 template name, 11 FormID.
                            item.InstanceID = reader.GetGuid(0);
                            item.SubmittedOn = reader.GetDateTime(1);
                            item.IsSaved = reader.GetBoolean(2);
                            
                            // SavedOn is read only for a saved instance with a non-NULL value;
                            // otherwise it keeps its default.
                            if (item.IsSaved && !reader.IsDBNull(3))
                            {
                                item.SavedOn = reader.GetDateTime(3);
                            }
                            
                            item.CreatedOn = reader.GetDateTime(4);
                            item.ReferenceNumber = reader.GetString(5);
                            item.IsCoreModelDeleted = reader.GetBoolean(6);
                            
                            // CoreModelDeletedOn is read only when the deleted flag is set and the
                            // column is not NULL.
                            if (item.IsCoreModelDeleted && !reader.IsDBNull(7))
                            {
                                item.CoreModelDeletedOn = reader.GetDateTime(7);
                            }
                            
                            // Taken from the argument, not from a column. The WHERE clause admits
                            // only rows submitted by this consumer, so every row shares this ID.
                            item.SubmittedByConsumerID = consumerID;
                            item.AbortedProcessCount = reader.GetInt32(8);
                            
                            // Column 9 is non-NULL only when the LEFT JOIN found the instance in
                            // InstanceWithNoExecutedProcessListItem. Otherwise IsNoProcess keeps
                            // its default.
                            if (!reader.IsDBNull(9))
                            {
                                item.IsNoProcess = true;
                            }
                            
                            item.TemplateName = reader.GetString(10);

                            // FormID may be NULL, and in that case TemplateFormID keeps its
                            // default.
                            if (!reader.IsDBNull(11))
                            {
                                item.TemplateFormID = reader.GetString(11);
                            }
                            
                            retVal.Add(item);
                        }

                        reader.Close();
                    }
                    catch (SqlException ex)
                    {
                        // Rewrapping keeps the SqlException as the inner exception while callers
                        // see a general Exception. The finally below still runs.
                        throw new Exception(ex.Message, ex);
                    }
                }
            }
            finally
            {
                // Any exception from Close is discarded so it cannot replace one that was already
                // thrown.
                try { connection.Close(); } catch { } // Swallow exception on close.
            }

            // The array keeps the query's order, SubmittedOn ascending.
            return retVal.ToArray();
        }

        /// <summary>
        /// One logger for the class, shared by all instances and used for the rendered SQL.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(Instances));
    }
}
