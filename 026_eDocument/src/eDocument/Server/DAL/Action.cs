/*
 * Gives typed access to the Action table through BaseComponent: lookups by action id or by
 * consumer id, plus Update, which hands a data set to the base component under the Action table
 * name.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table Action for the business layer and the services.
    /// </summary>
    public class Action : BaseComponent
    {
        /// <summary>
        /// Each query appends its WHERE clause to this column list, so every result has the same
        /// columns.
        /// </summary>
        private const string Select = "SELECT ActionID, ActionTypeID, Name, CreatedOn, Comment, ConsumerID, IsWizardCreated FROM [Action]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "Action");
        }

        public eDocumentDataSet.ActionRow GetByActionID(Guid actionID)
        {
            return FillRow<eDocumentDataSet.ActionRow>("Action", Select + " WHERE ActionID = @actionID", P("@actionID", actionID));
        }

        public eDocumentDataSet GetByConsumerID(Guid consumerID)
        {
            return Fill("Action", Select + " WHERE ConsumerID = @consumerID", P("@consumerID", consumerID));
        }
    }
}
