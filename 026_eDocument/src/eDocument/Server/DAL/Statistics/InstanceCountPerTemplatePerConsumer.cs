/*
 * Counts one consumer's submitted document instances per template, together with how many of them
 * have an executed process and how many an aborted or missing one. Get first renders the filter
 * into SQL text with StringTemplate. PositionInListDecorator lets the template put OR between
 * per-template conditions. Get then runs the text once and maps each row to a StatInstanceCount.
 * Dates, consumer ID and template IDs are written into the SQL text itself, and the query reads
 * only the reference number as a command parameter. Rows come back ordered by submitted count,
 * highest first.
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

    internal class InstanceCountPerTemplatePerConsumer
    {
        /// <summary>
        /// Returns one StatInstanceCount per template that has matching instances, or an empty
        /// array when nothing matches. A SqlException from opening the connection or running the
        /// query reaches the caller unchanged.
        /// </summary>
        public StatInstanceCount[] Get(FilterCriteria criteria, Guid consumerID)
        {
            // Convert gives an empty array for a null or empty TemplateID. StringTemplate treats
            // an empty list as false, so $if(!templateID)$ then picks the branch with no template
            // filter. With IDs present, one condition group is rendered per template, joined by
            // OR.
            PositionInListDecorator<Guid>[] templateIDs = PositionInListDecorator<Guid>.Convert(criteria.TemplateID);

            // The LEFT OUTER JOINs leave NULL IDs for instances with no matching row, and COUNT
            // skips NULLs, so each count covers only instances found in that view or table.
            // DISTINCT counts an instance once even when the joins repeat its row. AND binds
            // tighter than OR, so two IDs render as (filters AND template = first) OR (filters AND
            // template = second). CONVERT style 104 reads the dd.mm.yyyy text the code supplies.
            string sql = 
@"
                SELECT TOP 100 PERCENT 
                    eDocumentTemplate.Name AS TemplateName, 
                    eDocumentTemplate.eDocumentTemplateID,
                    COUNT(DISTINCT CONVERT(VARCHAR(36), dbo.InstanceWithAbortedOrNoProcess.eDocumentInstanceID)) AS AbortedOrMissingProcessCount, 
                    COUNT(DISTINCT CONVERT(VARCHAR(36), dbo.ExecutedProcess.eDocumentInstanceID)) AS ExecutedProcessCount,
                    COUNT(DISTINCT CONVERT(VARCHAR(36), dbo.eDocumentInstance.eDocumentInstanceID)) AS SubmittedCount,
                    eDocumentTemplate.FormID
                FROM         dbo.eDocumentInstance INNER JOIN
                      dbo.eDocumentTemplateVersion ON 
                      dbo.eDocumentInstance.eDocumentTemplateVersionID = dbo.eDocumentTemplateVersion.eDocumentTemplateVersionID INNER JOIN
                      dbo.eDocumentTemplate ON dbo.eDocumentTemplateVersion.eDocumentTemplateID = dbo.eDocumentTemplate.eDocumentTemplateID LEFT OUTER JOIN
                      dbo.InstanceWithAbortedOrNoProcess ON 
                      dbo.eDocumentInstance.eDocumentInstanceID = dbo.InstanceWithAbortedOrNoProcess.eDocumentInstanceID LEFT OUTER JOIN
                      dbo.InstanceWithAbortedOrNoProcess AS InstanceWithAbortedOrNoProcess_1 ON 
                      dbo.eDocumentInstance.eDocumentInstanceID = InstanceWithAbortedOrNoProcess_1.eDocumentInstanceID LEFT OUTER JOIN
                      dbo.ExecutedProcess ON dbo.eDocumentInstance.eDocumentInstanceID = dbo.ExecutedProcess.eDocumentInstanceID
                WHERE 
                    $if(!templateID)$
                        eDocumentInstance.IsSubmitted = 1 
                        AND eDocumentInstance.SubmittedOn >= CONVERT(DATETIME, '$startDate$', 104) 
                        AND eDocumentInstance.SubmittedOn < CONVERT(DATETIME, '$endDate$', 104)
                        AND SubmittedByConsumerID = '$consumerID$'
                        $if(hasReferenceNumber)$
                            AND (eDocumentInstance.ReferenceNumber = @referenceNumber) 
                        $endif$
                    $else$
                        $templateID:{id|
                            $if(!id.IsFirst)$
                                OR
                            $endif$
                            eDocumentInstance.IsSubmitted = 1 
                            AND eDocumentInstance.SubmittedOn >= CONVERT(DATETIME, '$startDate$', 104) 
                            AND eDocumentInstance.SubmittedOn < CONVERT(DATETIME, '$endDate$', 104)
                            AND SubmittedByConsumerID = '$consumerID$'
                            AND eDocumentTemplateVersion.eDocumentTemplateID = '$id$'
                            $if(hasReferenceNumber)$
                                AND (eDocumentInstance.ReferenceNumber = @referenceNumber) 
                            $endif$
                        }$
                    $endif$
                GROUP BY 
                    dbo.eDocumentTemplate.Name, 
                    dbo.eDocumentTemplate.FormID, 
                    dbo.eDocumentTemplate.eDocumentTemplateID
                $if(isProcessStatusExecuted)$
                    HAVING 
                    $if(!templateID)$
                        (COUNT(CONVERT(VARCHAR(36), dbo.ExecutedProcess.eDocumentInstanceID)) > 0)
                    $else$
                        $templateID:{id|
                            $if(!id.IsFirst)$
                                OR
                            $endif$
                            (COUNT(CONVERT(VARCHAR(36), dbo.ExecutedProcess.eDocumentInstanceID)) > 0)
                        }$
                    $endif$
                $endif$
                $if(isProcessStatusAbortedMissing)$
                    HAVING 
                    $if(!templateID)$
                        (COUNT(CONVERT(VARCHAR(36), InstanceWithAbortedOrNoProcess.eDocumentInstanceID)) > 0)
                    $else$
                        $templateID:{id|
                            $if(!id.IsFirst)$
                                OR
                            $endif$
                            (COUNT(CONVERT(VARCHAR(36), InstanceWithAbortedOrNoProcess.eDocumentInstanceID)) > 0)
                        }$
                    $endif$                    
                $endif$
                ORDER BY 
                    SubmittedCount DESC";

            // '$' is both the start and stop delimiter, so each $name$ in the text is a template
            // expression and all other text passes through as SQL. The dates go in as dd.MM.yyyy
            // to match style 104. The end date is moved one day forward because the query compares
            // with <. For example, an end date on the 15th renders as the 16th, so instances
            // submitted late on the 15th still count.
            Antlr4.StringTemplate.Template t = new Antlr4.StringTemplate.Template(sql, '$', '$');
            
            //-- Some parameters on the where clause is optional depending of ...
            if (criteria.StartDate != null)
                t.Add("startDate", criteria.StartDate.Value.ToString("dd.MM.yyyy"));
            
            // With no end date the latest representable date is used as the upper bound.
            if (criteria.EndDate != null)
                t.Add("endDate", criteria.EndDate.Value.AddDays(1).ToString("dd.MM.yyyy"));
            else
                t.Add("endDate", DateTime.MaxValue.ToString("dd.MM.yyyy"));
            
            // The consumer ID is rendered inside quotes in both WHERE branches, and each template
            // ID is rendered the same way through the decorator's ToString.
            t.Add("consumerID", consumerID);
            // The decorators are added instead of raw GUIDs so the template can read id.IsFirst.
            // $id$ renders as the GUID text.
            t.Add("templateID", templateIDs);
            // Both the no-template branch and the per-template branch test hasReferenceNumber
            // to decide whether to add the reference filter.
            t.Add("hasReferenceNumber", !String.IsNullOrEmpty(criteria.ReferenceNumber));

            // True only when the status is AbortedOrMissing, which renders a HAVING that keeps
            // templates with at least one instance in InstanceWithAbortedOrNoProcess. This flag
            // and isProcessStatusExecuted cannot both be true, so at most one HAVING clause is
            // rendered. With status All neither flag is set, and every template with submitted
            // instances is returned.
            t.Add("isProcessStatusAbortedMissing",
                   criteria.InstanceProcessStatus != InstanceProcessStatus.All && 
                   criteria.InstanceProcessStatus == InstanceProcessStatus.AbortedOrMissing);
            
            // True only when the status is Executed. The HAVING it renders keeps templates whose
            // executed-process count is above zero; the per-template form repeats that same test
            // joined by OR.
            t.Add("isProcessStatusExecuted",
                   criteria.InstanceProcessStatus != InstanceProcessStatus.All && 
                   criteria.InstanceProcessStatus == InstanceProcessStatus.Executed);

            // Rendering happens once, after every attribute has been added. The resulting text is
            // logged at Debug level and executed as is.
            string sql2 = t.Render();
            log.Debug("sql = " + sql2);

            List<StatInstanceCount> retVal = new List<StatInstanceCount>();
            
            // Declared outside the try so the finally can reach it. If the constructor throws,
            // connection stays null, and the NullReferenceException from Close is discarded by the
            // empty catch, so the original exception is the one that propagates.
            SqlConnection connection = null;
            try
            {
                // A new connection is created and opened on each call, using the connection string
                // from the shared ConfigurationSettings instance.
                connection = new SqlConnection(ConfigurationSettings.Instance.DatabaseConnectionString);
                using (connection)
                {
                    //-- Connect to database.
                    connection.Open();

                    //-- Set up SQL command.
                    SqlCommand command = new SqlCommand();
                    command.Connection = connection;
                    // The parameters added below travel with this command. The rendered text
                    // refers only to @referenceNumber, and only when hasReferenceNumber rendered
                    // that filter.
                    command.CommandText = sql2;
                    
                    //-- Some parameters on the where clause is optional depending of ...
                    if (criteria.StartDate != null)
                        command.Parameters.AddWithValue("@startDate", criteria.StartDate.Value.ToString("yyyy-MM-dd"));
                    
                    if (criteria.EndDate != null)
                        command.Parameters.AddWithValue("@endDate", criteria.EndDate.Value.ToString("yyyy-MM-dd"));
                    
                    command.Parameters.AddWithValue("@consumerID", consumerID);
                    command.Parameters.AddWithValue("@templateID", String.Join(",", templateIDs.Select(g=>g.ToString())));      // Skal inneholde en liste med GUIDs separert med komma.
                    command.Parameters.AddWithValue("@hasReferenceNumber", !String.IsNullOrEmpty(criteria.ReferenceNumber));
                    
                    // A value is always supplied for @referenceNumber, DBNull when the reference
                    // number is empty, so the parameter exists whether or not the text uses it.
                    if (!String.IsNullOrEmpty(criteria.ReferenceNumber))
                    {
                        command.Parameters.AddWithValue("@referenceNumber", criteria.ReferenceNumber);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("@referenceNumber", DBNull.Value);
                    }

                    command.Parameters.AddWithValue("@isProcessStatusAbortedMissing",
                       criteria.InstanceProcessStatus != InstanceProcessStatus.All && 
                       criteria.InstanceProcessStatus == InstanceProcessStatus.AbortedOrMissing);
                    
                    command.Parameters.AddWithValue("@isProcessStatusExecuted",
                       criteria.InstanceProcessStatus != InstanceProcessStatus.All && 
                       criteria.InstanceProcessStatus == InstanceProcessStatus.Executed);

                    //-- Execute SQL command and read result from database.
                    SqlDataReader reader = command.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                    // The reader was opened with CloseConnection, so closing it also closes the
                    // connection. The using block and the finally then deal with a connection that
                    // is already closed.
                    while (reader.Read())
                    {
                        StatInstanceCount item = new StatInstanceCount();

                        // Ordinals follow the SELECT list: 0 name, 1 template ID, 2
                        // aborted-or-missing count, 3 executed count, 4 submitted count, 5 FormID.
                        // COUNT yields an int, hence GetInt32.
                        item.TemplateName = reader.GetString(0);
                        item.TemplateID = reader.GetGuid(1);
                        item.AbortedCount = reader.GetInt32(2);
                        item.ExecutedCount = reader.GetInt32(3);
                        item.SubmittedCount = reader.GetInt32(4);
                        
                        // FormID may be NULL, and in that case TemplateFormID keeps its default.
                        if (!reader.IsDBNull(5))
                        {
                            item.TemplateFormID = reader.GetString(5);
                        }
                        
                        retVal.Add(item);
                    }

                    reader.Close();
                }
            }
            finally
            {
                // Closing an already closed SqlConnection is allowed. Any exception raised here is
                // discarded so it cannot replace one thrown in the try.
                try { connection.Close(); } catch { } // Swallow exception on close.
            }

            // The array keeps the query's row order, submitted count descending.
            return retVal.ToArray();
        }

        /// <summary>
        /// One logger for the class, shared by all instances and used for the rendered SQL.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(InstanceCountPerTemplatePerConsumer));
    }
}
