/*
 * Loads every row of the Consumer table into a typed table. The connection string comes from the
 * configuration settings. Fill works on a table the caller supplies, and GetData wraps it around a
 * table taken from a new dataset.
 */
using System.Data.SqlClient;

namespace eDocument.Server.Model.eDocumentDataSetTableAdapters
{
    /// <summary>
    /// Table adapter of the Consumer table.
    /// </summary>
    public class ConsumerTableAdapter : System.ComponentModel.Component
    {
        public int Fill(eDocumentDataSet.ConsumerDataTable dataTable)
        {
            using (SqlConnection connection = new SqlConnection(Common.ConfigurationSettings.Instance.DatabaseConnectionString))
            using (SqlDataAdapter adapter = new SqlDataAdapter("SELECT * FROM [Consumer]", connection))
            {
                // Fill opens and closes the connection itself and returns the number of rows
                // added; rows already in the table stay.
                return adapter.Fill(dataTable);
            }
        }

        public eDocumentDataSet.ConsumerDataTable GetData()
        {
            // Each call builds a new dataset, so the table it returns is never shared with an
            // earlier call.
            eDocumentDataSet.ConsumerDataTable dataTable = new eDocumentDataSet().Consumer;
            Fill(dataTable);
            return dataTable;
        }
    }
}
