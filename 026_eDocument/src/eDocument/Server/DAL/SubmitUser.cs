/*
 * Loads and saves SubmitUser rows and finds them by ID, by username, by namespace or by
 * combinations of these. The lookups differ only in the WHERE clause: single-row methods return a
 * typed row through FillRow, the others return a dataset through Fill.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table SubmitUser for the business layer and the services.
    /// </summary>
    public class SubmitUser : BaseComponent
    {
        private const string Select = "SELECT SubmitUserID, Username, Namespace, ConsumerID, CreatedOn, Email FROM [SubmitUser]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "SubmitUser");
        }

        public eDocumentDataSet.SubmitUserRow GetBySubmitUserID(Guid submitUserID)
        {
            return FillRow<eDocumentDataSet.SubmitUserRow>("SubmitUser", Select + " WHERE SubmitUserID = @submitUserID", P("@submitUserID", submitUserID));
        }

        /// <summary>
        /// The parameter is named _namespace because namespace is a C# keyword.
        /// </summary>
        public eDocumentDataSet GetByNamespace(string _namespace)
        {
            return Fill("SubmitUser", Select + " WHERE Namespace = @namespace", P("@namespace", _namespace));
        }

        public eDocumentDataSet GetByUsername(string username)
        {
            return Fill("SubmitUser", Select + " WHERE Username = @username", P("@username", username));
        }

        public eDocumentDataSet GetByUsernameAndNamespace(string username, string _namespace)
        {
            return Fill("SubmitUser", Select + " WHERE Username = @username AND Namespace = @namespace", P("@username", username), P("@namespace", _namespace));
        }

        /// <summary>
        /// Uses OR, so a row matches when either value matches. One call can return users of the
        /// given name in other namespaces as well as other users in the given namespace.
        /// </summary>
        public eDocumentDataSet GetByUsernameOrNamespace(string username, string _namespace)
        {
            return Fill("SubmitUser", Select + " WHERE (Username = @username OR Namespace = @namespace)", P("@username", username), P("@namespace", _namespace));
        }

        /// <summary>
        /// Adds the consumer to the username and namespace match, so the same username and
        /// namespace under another consumer is not returned.
        /// </summary>
        public eDocumentDataSet.SubmitUserRow GetByUsernameNamespaceConsumerID(string username, string _namespace, Guid consumerID)
        {
            return FillRow<eDocumentDataSet.SubmitUserRow>("SubmitUser", Select + " WHERE Username = @username AND Namespace = @namespace AND ConsumerID = @consumerID", P("@username", username), P("@namespace", _namespace), P("@consumerID", consumerID));
        }
    }
}
