/*
 * Loads and saves ResponseItemTypeOnAction link rows, each joining an action to a response item
 * type. It looks them up from either side or by the pair.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table ResponseItemTypeOnAction for the business layer and the services.
    /// </summary>
    public class ResponseItemTypeOnAction : BaseComponent
    {
        private const string Select = "SELECT ResponseItemTypeOnActionID, ActionID, ResponseItemTypeID, Comment, Importable FROM [ResponseItemTypeOnAction]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "ResponseItemTypeOnAction");
        }

        public eDocumentDataSet GetByActionID(Guid actionID)
        {
            return Fill("ResponseItemTypeOnAction", Select + " WHERE ActionID = @actionID", P("@actionID", actionID));
        }

        /// <summary>
        /// The reverse lookup of GetByActionID: it returns all actions that use one response item
        /// type.
        /// </summary>
        public eDocumentDataSet GetByResponseItemTypeID(Guid responseItemTypeID)
        {
            return Fill("ResponseItemTypeOnAction", Select + " WHERE ResponseItemTypeID = @responseItemTypeID", P("@responseItemTypeID", responseItemTypeID));
        }

        /// <summary>
        /// Narrows to one action and one response item type together. It returns a typed row
        /// instead of a dataset, for callers that need the single link of that pair.
        /// </summary>
        public eDocumentDataSet.ResponseItemTypeOnActionRow GetByActionIDAndResponseItemTypeID(Guid actionID, Guid responseItemTypeID)
        {
            return FillRow<eDocumentDataSet.ResponseItemTypeOnActionRow>("ResponseItemTypeOnAction", Select + " WHERE ActionID = @actionID AND ResponseItemTypeID = @responseItemTypeID", P("@actionID", actionID), P("@responseItemTypeID", responseItemTypeID));
        }
    }
}
