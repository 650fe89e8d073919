namespace eDocument.Server.Mimelio.DAL {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    
    
    /// <summary>
    /// Component that reads link rows from tblETATBLANKETT for one agency and one form pair.
    /// </summary>
    public class EtatBlankett : System.ComponentModel.Component {
        
        private System.Data.SqlClient.SqlDataAdapter getEtatBlankettByEtatIDAndBlankettIDAdapter;
        
        private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        
        private System.Data.SqlClient.SqlConnection connection;
        
        private System.ComponentModel.Container components = null;
        
        /// <summary>
        /// This overload adds the component to the container and uses the configured connection
        /// string.
        /// </summary>
        public EtatBlankett(System.ComponentModel.IContainer container) {
            container.Add(this);
            this.InitializeComponent();
            this.connection.ConnectionString = eDocument.Server.Mimelio.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }
        
        public EtatBlankett() {
            this.InitializeComponent();
            // Must follow InitializeComponent, which sets its own connection string.
            this.connection.ConnectionString = eDocument.Server.Mimelio.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }
        
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if ((components != null)) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            this.getEtatBlankettByEtatIDAndBlankettIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.connection = new System.Data.SqlClient.SqlConnection();
            // 
            // getEtatBlankettByEtatIDAndBlankettIDAdapter
            // 
            this.getEtatBlankettByEtatIDAndBlankettIDAdapter.SelectCommand = this.sqlSelectCommand1;
            this.getEtatBlankettByEtatIDAndBlankettIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "tblETATBLANKETT", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("intEtBLKID", "intEtBLKID"),
                                new System.Data.Common.DataColumnMapping("intBLKID", "intBLKID"),
                                new System.Data.Common.DataColumnMapping("intEtatID", "intEtatID")})});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "SELECT intEtBLKID, intBLKID, intEtatID FROM tblETATBLANKETT WHERE (intBLKID = @i" +
                "ntBLKID) AND (intEtatID = @intEtatID)";
            this.sqlSelectCommand1.Connection = this.connection;
            this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@intBLKID", System.Data.SqlDbType.BigInt, 8, "intBLKID"));
            this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@intEtatID", System.Data.SqlDbType.BigInt, 8, "intEtatID"));
            // 
            // connection
            // 
            this.connection.ConnectionString = "workstation id=WORKSTATION01;packet size=4096;user id=dokserver3a;integrated security=SS" +
                "PI;data source=dbserver.example;persist security info=False;initial catalog=dokserver3a";
        }

        /// <summary>
        /// <para>
        /// Searches the data source for a row whose intEtatID and intBLKID columns match
        /// the specified values.
        /// </para>
        /// <para>
        /// The query is performed without any error handlers being fired, similar to a standard .
        /// NET <c>TableAdapter.Fill</c> method call without a <c>try</c>/<c>catch</c>
        /// surrounding it.
        /// </para>
        /// </summary>
        /// <param name="etatID">Value of the intEtatID column to search for.</param>
        /// <param name="blankettID">Value of the intBLKID column to search for.</param>
        /// <returns>
        /// The first matching <see cref="Model.MimelioDataSet.tblETATBLANKETTRow" /> if one is found;
        /// otherwise, <c>null</c>.
        /// </returns>
        public eDocument.Server.Mimelio.Model.MimelioDataSet.tblETATBLANKETTRow GetByEtatIDAndBlankettID(int etatID, int blankettID) {
            Model.MimelioDataSet dataSet = new Model.MimelioDataSet();
            // Constraints are off so the link row loads even without its parent form or agency
            // rows in the dataset.
            dataSet.EnforceConstraints = false;

            Model.MimelioDataSet.tblETATBLANKETTRow result = null;
            
            // The ids arrive as int but the parameters are BigInt; ids beyond the int range cannot
            // be looked up here.
            this.getEtatBlankettByEtatIDAndBlankettIDAdapter.SelectCommand.Parameters["@intEtatID"].Value = etatID;
            // Parameters are assigned by name, so the order of these two lines does not matter.
            this.getEtatBlankettByEtatIDAndBlankettIDAdapter.SelectCommand.Parameters["@intBLKID"].Value = blankettID;
            this.getEtatBlankettByEtatIDAndBlankettIDAdapter.Fill(dataSet);

            if (dataSet.tblETATBLANKETT.Count != 0) {
                // Duplicate links for the same pair are possible at the query level; only the
                // first is returned.
                result = dataSet.tblETATBLANKETT[0];
            }

            return result;
        }
    }
}
