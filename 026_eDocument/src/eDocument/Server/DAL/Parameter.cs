/*
 * Gives typed access to the Parameter table and serves as IParameterRepository. It reads
 * parameters by id, by action type, or by action type and name. Writes take the data set from the
 * row, so the row must still belong to the data set it was filled into.
 */
using System;
using System.Collections.Generic;
using eDocument.Server.BLL.Processing.Actions;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table Parameter for the business layer and the services.
    /// </summary>
    public class Parameter : BaseComponent, IParameterRepository
    {
        private const string Select = "SELECT ParameterID, ActionTypeID, Name FROM [Parameter]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "Parameter");
        }

        public eDocumentDataSet.ParameterRow GetByParameterID(Guid parameterID)
        {
            return FillRow<eDocumentDataSet.ParameterRow>("Parameter", Select + " WHERE ParameterID = @parameterID", P("@parameterID", parameterID));
        }

        public eDocumentDataSet.ParameterRow GetByActionTypeIDAndName(Guid actionTypeID, string name)
        {
            // ActionTypeID and Name must both match, which gives one parameter of one action type.
            return FillRow<eDocumentDataSet.ParameterRow>("Parameter", Select + " WHERE ActionTypeID = @actionTypeID AND Name = @name", P("@actionTypeID", actionTypeID), P("@name", name));
        }

        public IEnumerable<eDocumentDataSet.ParameterRow> GetByActionTypeID(Guid actionTypeID)
        {
            // Returns the Parameter table of the filled data set as rows, which stay tied to that
            // data set.
            return Fill("Parameter", Select + " WHERE ActionTypeID = @actionTypeID", P("@actionTypeID", actionTypeID)).Parameter;
        }

        public void Update(eDocumentDataSet.ParameterRow row)
        {
            // Calls Update on the row's whole data set, not on this row alone.
            Update((eDocumentDataSet)row.Table.DataSet);
        }

        public void Delete(eDocumentDataSet.ParameterRow row)
        {
            eDocumentDataSet ds = (eDocumentDataSet)row.Table.DataSet;
            // Delete marks the row before Update is called on its data set, which was taken from
            // the row first.
            row.Delete();
            Update(ds);
        }
    }
}
