/*
 * Writes and queries search rows for submitted document instances. Handle stores a template
 * version and instance ID and queues ExecuteAsync on the thread pool. ExecuteAsync loads the
 * instance's model, takes the template's fields that pass IsIndexed, and writes one search row per
 * field, holding a key string and the field's presentation value. Search turns a list of
 * SearchWords into a parameterised SQL query over SearchResultListItem, with one self-join per
 * word, and maps each returned row to a SearchResult.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Text;
using eDocument.Controls;
using eDocument.Core.Model;
using eDocument.DOM;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.DAL.Indexing;
using eDocument.Server.Common;
using Common.Logging;
using Field = eDocument.Controls.Field;

namespace eDocument.Server.BLL.Indexing
{
    internal sealed class IndexHandler : IIndexHandler
    {
        /// <summary>
        /// Handle sets these and ExecuteAsync reads them when the queued work runs on a pool
        /// thread.
        /// </summary>
        private Guid _templateVersion;
        private Guid _instanceID;
        private static readonly ILog log = LogManager.GetLogger(typeof(IndexHandler).FullName);
        public void Handle(Guid templateVersion, Guid instanceID)
        {
            _templateVersion = templateVersion;
            _instanceID = instanceID;

            // Indexing runs off the caller's thread: Handle returns once the work item is queued,
            // and a failure to queue is only logged.
            System.Threading.WaitCallback del = new System.Threading.WaitCallback(ExecuteAsync);
            try
            {
                System.Threading.ThreadPool.QueueUserWorkItem(del);
            }
            catch (Exception ex)
            {
                log.Error(string.Format("Failed to queue indexing for instance."), ex);
            }
        }

        private void ExecuteAsync(object o)
        {
            try
            {
                // A missing model ends indexing silently, with no rows written.
                ICoreModel model = new DAL.CoreModelRepository().GetCoreModelAsObject(_instanceID, ApplyTasks.None);

                if (model == null)
                    return;

                priroRo doc = new eDocumentTemplateVersion().GetEDocumentObject(_templateVersion);

                // IsIndexed is the filter, so only input fields that are flagged as indexed, hold
                // a value and are visible for this model are kept.
                IList<Field> fields = doc.GetFields(IsIndexed, model, true, true);

                if (fields == null || fields.Count == 0)
                {
                    // No fields to index
                    return;
                }

                log.Debug(string.Format("Found {0} fields to index", fields.Count));

                // A fresh dataset that holds only the new search rows; it is saved in a single
                // Update call after the loop.
                IndexingDataSet ds = new IndexingDataSet();
                ds.EnforceConstraints = false;

                for (int i = 0; i < fields.Count; i++)
                {
                    InputField f = fields[i] as InputField;

                    IndexingDataSet.eDocumentInstanceSearchDataRow r = ds.eDocumentInstanceSearchData.NeweDocumentInstanceSearchDataRow();
                    ds.eDocumentInstanceSearchData.AddeDocumentInstanceSearchDataRow(r);
                    // Each field yields one row for this instance, with SearchKeys built from the
                    // field's key properties and SearchValue from its presentation string.
                    r.eDocumentInstanceID = this._instanceID;
                    r.SearchKeys = GetSearchKeys(f);
                    r.SearchValue = GetSearchValue(f, model);

                    log.Debug(string.Format("[{0}] Indexing field: Key=[{1}], Value=[{2}]",i,r.SearchKeys,r.SearchValue));
                }

                // Rows are written only after all of them are built, so an exception before this
                // point saves nothing for the instance and is only logged.
                eDocumentInstanceSearchData asd = new eDocumentInstanceSearchData();
                asd.Update(ds);
            }
            catch (Exception ex)
            {
                log.Error(string.Format("An error occured trying to index instanceID={0}, templateVersionID={1}", _instanceID, _templateVersion),ex);
            }
        }

        /// <summary>
        /// Builds a pipe-delimited list of Name=value pairs from the field's public properties
        /// marked with IndexKeyAttribute (inherited marks count), skipping values that are not
        /// strings or are empty. Example: properties Code = "A1" and Group = "" give "|Code=A1|",
        /// and with no usable keys the result is "|". The surrounding pipes let BuildSearchQuery
        /// match a whole key value with LIKE '%=' + key + '|%'.
        /// </summary>
        private static string GetSearchKeys(Field field)
        {
            PropertyInfo[] props = field.GetType().GetProperties();
            StringBuilder sb = new StringBuilder();
            sb.Append("|");
            for (int i = 0; i < props.Length; i++)
            {
                if (props[i].IsDefined(typeof(IndexKeyAttribute), true))
                {
                    string keyValue = props[i].GetValue(field, null) as string;
                    if (!string.IsNullOrEmpty(keyValue))
                    {
                        sb.Append(props[i].Name);
                        sb.Append("=");
                        sb.Append(keyValue);
                        sb.Append("|");
                    }
                }
            }
            return sb.ToString();
        }

        private static string GetSearchValue(InputField field, ICoreModel model)
        {
            return field.GetPresentationStringValue(model, null);
        }

        /// <summary>
        /// A field qualifies only if it is an InputField flagged IsIndexed, holds a value in the
        /// model and evaluates as visible; any other field type returns false.
        /// </summary>
        private bool IsIndexed(Field field, ICoreModel model, IFieldIdentificator container)
        {
            bool isIndexed = false;

            InputField inputField = field as InputField;
            if (inputField != null)
            {
                if (inputField.IsIndexed)
                {
                    if (!inputField.IsEmpty(model, container))
                    {
                        if (field.EvaluateVisible(model, container, true, true))
                        {
                            isIndexed = true;
                        }
                    }
                }
            }

            return isIndexed;
        }

        /// <summary>
        /// Runs the built query and maps each row by column ordinal. Because a1 is the first table
        /// in SELECT *, ordinals 0 to 16 are a1's columns even when further aliases are joined.
        /// </summary>
        public SearchResult[] Search(SearchWord[] words)
        {
            List<SqlParameter> parameters = new List<SqlParameter>();
            string queryStr = BuildSearchQuery(words, parameters);

            log.Debug(string.Format("Built query: {0}", queryStr));

            List<SearchResult> list = new List<SearchResult>();

            using (SqlConnection connection = new SqlConnection(eDocument.Server.Common.ConfigurationSettings.Instance.DatabaseConnectionString))
            {
                connection.Open();
                SqlCommand command = new SqlCommand(queryStr, connection);
                command.Parameters.AddRange(parameters.ToArray());
                // CloseConnection closes the connection together with the reader, and the using
                // block also disposes it.
                SqlDataReader reader = command.ExecuteReader(CommandBehavior.CloseConnection);

                while (reader.Read())
                {
                    SearchResult r = new SearchResult();
                    r.InstanceID = reader.GetGuid(0);
                    r.ConsumerName = reader.GetString(14);
                    r.ConsumerUserName = reader.GetString(13);
                    r.CreatedOn = reader.GetDateTime(10);
                    r.ReferenceNumber = reader.GetString(11);
                    r.SubmittedOn = reader.GetDateTime(8);
                    r.TemplateName = reader.GetString(6);
                    r.SearchKeys = reader.GetString(1);
                    // IsUserLoggedIn is false exactly when column 15 holds Guid.Empty; a null
                    // column 16 leaves Username unset.
                    r.IsUserLoggedIn = reader.GetGuid(15) != Guid.Empty;
                    if (!reader.IsDBNull(16))
                    {
                        r.Username = reader.GetString(16);
                    }

                    list.Add(r);

                }
                reader.Close();
            }

            return list.ToArray();
        }

        private static string BuildSearchQuery(SearchWord[] words, List<SqlParameter> parameters)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT * \nFROM SearchResultListItem a1");

            if (words.Length > 1)
            {
                for (int i = 1; i < words.Length; i++)
                {
                    sb.Append(string.Format(" INNER JOIN SearchResultListItem a{0} ON a{1}.eDocumentInstanceID = a{0}.eDocumentInstanceID", i + 1, i));
                }
            }

            sb.Append("\nWHERE");

            for (int i = 0; i < words.Length; i++)
            {
                // Values that contain a single or double quote are rejected with
                // ArgumentException, and every Value must be non-null because Contains is called
                // on it.
                if (words[i].Value.Contains("'"))
                {
                    throw new ArgumentException("Search cannot contain '");
                }

                if (words[i].Value.Contains("\""))
                {
                    throw new ArgumentException("Search cannot contain \"");
                }

                sb.Append(string.Format(" (a{0}.SearchValue = @value{0})", i + 1));
                parameters.Add(new SqlParameter("@value" + (i + 1), words[i].Value));
                // A key is optional. When given, it must equal one whole key value in SearchKeys:
                // @key2 = "A1" matches "|Code=A1|" but not "|Code=A12|".
                if (!string.IsNullOrEmpty(words[i].Key))
                {
                    sb.Append(string.Format(" AND (a{0}.SearchKeys LIKE '%=' + @key{0} + '|%')", i + 1));
                    parameters.Add(new SqlParameter("@key" + (i + 1), words[i].Key));
                }

                if (i != words.Length - 1)
                {
                    sb.Append("\nAND");
                }
            }

            sb.Append("\nORDER BY a1.SubmittedOn DESC");

            return sb.ToString();
        }
    }
}
