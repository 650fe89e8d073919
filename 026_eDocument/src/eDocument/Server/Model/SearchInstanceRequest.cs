/*
 * Turns optional search filters into a SELECT over SearchInstanceListItem and holds the matching
 * instances in a result type. GetSqlStatement checks each filter in a fixed order. For each one
 * that is present, it asks AddWhereOrAnd for the joining keyword, passing a flag that records
 * whether any condition has been written yet. With no filter set, the query has no WHERE clause
 * and returns every row.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using eDocument.Server.Model;

namespace eDocument.Server.Model
{
    public sealed class SearchInstanceRequest
    {
        public System.Guid SubmittedByConsumerID { get; set; }

        public System.Guid eDocumentTemplateID { get; set; }

        public string SubmittedFromDate { get; set; }

        public string SubmittedToDate { get; set; }

        public string CreatedFromDate { get; set; }

        public string CreatedToDate { get; set; }

        /// <summary>
        /// These values filter only when the matching Set flag is true, so a false value can be
        /// told apart from not filtering at all.
        /// </summary>
        public bool IsSaved {get;set;}
        public bool IsSubmitted {get;set;}

        public bool IsSavedSet { get; set; }
        public bool IsSubmittedSet { get; set; }

        /// <summary>
        /// Example: IsSavedSet with IsSaved true and IsSubmittedSet with IsSubmitted false, nothing
        /// else set, yields 'SELECT * FROM SearchInstanceListItem  WHERE  IsSaved = 1 AND
        /// IsSubmitted = 0'.
        /// </summary>
        public string GetSqlStatement()
        {

            Boolean conditionExists = false;
            System.Text.StringBuilder sb = new System.Text.StringBuilder(100);

            sb.Append("SELECT * FROM SearchInstanceListItem ");

            // A null or empty string counts as no filter. The date is sent as text and parsed by
            // the database with CONVERT style 104 (dd.mm.yyyy), and the comparison is strict, so
            // the bound itself is excluded.
            if (this.CreatedFromDate != null && this.CreatedFromDate.Length != 0)
            {
                AddWhereOrAnd(sb, conditionExists);
                sb.Append(" CreatedOn > CONVERT(DATETIME, '");
                // Doubling single quotes keeps a quote in the input inside the SQL string literal.
                sb.Append(this.CreatedFromDate.Replace("'", "''"));
                sb.Append("', 104)");
                conditionExists = true;
            }

            if (this.CreatedToDate != null && this.CreatedToDate.Length != 0)
            {
                AddWhereOrAnd(sb, conditionExists);
                sb.Append(" CreatedOn < CONVERT(DATETIME, '");
                sb.Append(this.CreatedToDate.Replace("'", "''"));
                sb.Append("', 104)");
                conditionExists = true;
            }

            if (this.eDocumentTemplateID != Guid.Empty)
            {
                AddWhereOrAnd(sb, conditionExists);
                sb.Append(" eDocumentTemplateID = '");
                sb.Append(this.eDocumentTemplateID);
                sb.Append("' ");
                conditionExists = true;
            }

            if (this.IsSavedSet)
            {
                AddWhereOrAnd(sb, conditionExists);
                sb.Append(" IsSaved = ");
                // Convert.ToInt32 maps true to 1 and false to 0.
                sb.Append(Convert.ToInt32(this.IsSaved).ToString());
                conditionExists = true;
            }

            if (this.IsSubmittedSet)
            {
                AddWhereOrAnd(sb, conditionExists);
                sb.Append(" IsSubmitted = ");
                sb.Append(Convert.ToInt32(this.IsSubmitted).ToString());
                conditionExists = true;
            }

            if (this.SubmittedByConsumerID != Guid.Empty)
            {
                AddWhereOrAnd(sb, conditionExists);
                sb.Append(" SubmittedByConsumerID = '");
                sb.Append(this.SubmittedByConsumerID);
                sb.Append("' ");
                conditionExists = true;
            }

            if (this.SubmittedFromDate != null && this.SubmittedFromDate.Length != 0)
            {
                AddWhereOrAnd(sb, conditionExists);
                sb.Append(" SubmittedOn > CONVERT(DATETIME, '");
                sb.Append(this.SubmittedFromDate.Replace("'", "''"));
                sb.Append("', 104)");
                conditionExists = true;
            }

            if (this.SubmittedToDate != null && this.SubmittedToDate.Length != 0)
            {
                AddWhereOrAnd(sb, conditionExists);
                sb.Append(" SubmittedOn < CONVERT(DATETIME, '");
                sb.Append(this.SubmittedToDate.Replace("'", "''"));
                sb.Append("', 104)");
                conditionExists = true;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Called before each condition text, so the first condition gets WHERE and every later one
        /// gets AND.
        /// </summary>
        private void AddWhereOrAnd(System.Text.StringBuilder sb, Boolean hasCondition)
        {
            if (hasCondition)
                sb.Append(" AND ");
            else
                sb.Append(" WHERE ");
        }
    }

    public class SearchInstanceResult
    {
        public eDocumentInstanceCollection Instances { get; set; }

        /// <summary>
        /// Starting with an empty collection means Instances is not null unless a caller sets it
        /// so.
        /// </summary>
        public SearchInstanceResult()
        {
            this.Instances = new eDocumentInstanceCollection();
        }
    }
}
