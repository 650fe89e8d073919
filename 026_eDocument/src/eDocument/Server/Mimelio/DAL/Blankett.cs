/*
 * Reads rows of the tblBLANKETT table into a new typed MimelioDataSet: one row by intBLKID, one
 * row by vchBLKNr, or every row. Each lookup has its own SqlDataAdapter and SELECT command, built
 * in InitializeComponent, and all three commands share one SqlConnection whose connection string
 * the constructors replace with the configured value. Each query method fills a fresh DataSet per
 * call, so no rows are kept between calls. The parameter values stay on the shared command objects
 * until the next call overwrites them.
 */
namespace eDocument.Server.Mimelio.DAL {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    
    
    public class Blankett : System.ComponentModel.Component {
        
        private System.Data.SqlClient.SqlDataAdapter getBlankettByBlankettIDAdapter;
        
        private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        
        /// <summary>
        /// Single connection used by all three select commands; its connection string is set twice,
        /// first in InitializeComponent and then by the constructors, and the second value is the
        /// one used.
        /// </summary>
        private System.Data.SqlClient.SqlConnection connection;
        
        private System.Data.SqlClient.SqlDataAdapter getBlankettByBlankettNummerAdapter;
        
        private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
        
        private System.Data.SqlClient.SqlDataAdapter blankettAdapter;
        
        private System.Data.SqlClient.SqlCommand sqlSelectCommand3;
        
        private System.ComponentModel.Container components = null;
        
        /// <summary>
        /// This overload adds the component to the container and uses the configured connection
        /// string.
        /// </summary>
        public Blankett(System.ComponentModel.IContainer container) {
            // Registering with the container makes the container dispose this component when the
            // container itself is disposed.
            container.Add(this);
            this.InitializeComponent();
            // Must run after InitializeComponent, which creates the connection object; it
            // overwrites the connection string set there with the configured one.
            connection.ConnectionString = eDocument.Server.Mimelio.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }
        
        public Blankett() {
            this.InitializeComponent();
            connection.ConnectionString = eDocument.Server.Mimelio.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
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
            this.getBlankettByBlankettIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.connection = new System.Data.SqlClient.SqlConnection();
            this.getBlankettByBlankettNummerAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
            this.blankettAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
            // 
            // getBlankettByBlankettIDAdapter
            // 
            this.getBlankettByBlankettIDAdapter.SelectCommand = this.sqlSelectCommand1;
            this.getBlankettByBlankettIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "tblBLANKETT", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("intBLKID", "intBLKID"),
                                new System.Data.Common.DataColumnMapping("vchBLKNr", "vchBLKNr"),
                                new System.Data.Common.DataColumnMapping("vchBLKNavn", "vchBLKNavn"),
                                new System.Data.Common.DataColumnMapping("intBLKGrpID", "intBLKGrpID"),
                                new System.Data.Common.DataColumnMapping("vchVersjon", "vchVersjon"),
                                new System.Data.Common.DataColumnMapping("vchStatus", "vchStatus"),
                                new System.Data.Common.DataColumnMapping("intRoyaltyID", "intRoyaltyID")})});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "SELECT intBLKID, vchBLKNr, vchBLKNavn, intBLKGrpID, vchVersjon, vchStatus, intRoy" +
                "altyID FROM tblBLANKETT WHERE (intBLKID = @intBLKID)";
            this.sqlSelectCommand1.Connection = this.connection;
            this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@intBLKID", System.Data.SqlDbType.BigInt, 8, "intBLKID"));
            // 
            // connection
            // 
            this.connection.ConnectionString = "workstation id=WORKSTATION01;packet size=4096;user id=dokserver3a;integrated security=SS" +
                "PI;data source=dbserver.example;persist security info=False;initial catalog=dokserver3a";
            // 
            // getBlankettByBlankettNummerAdapter
            // 
            this.getBlankettByBlankettNummerAdapter.SelectCommand = this.sqlSelectCommand2;
            this.getBlankettByBlankettNummerAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "tblBLANKETT", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("intBLKID", "intBLKID"),
                                new System.Data.Common.DataColumnMapping("vchBLKNr", "vchBLKNr"),
                                new System.Data.Common.DataColumnMapping("vchBLKNavn", "vchBLKNavn"),
                                new System.Data.Common.DataColumnMapping("intBLKGrpID", "intBLKGrpID"),
                                new System.Data.Common.DataColumnMapping("vchVersjon", "vchVersjon"),
                                new System.Data.Common.DataColumnMapping("vchStatus", "vchStatus"),
                                new System.Data.Common.DataColumnMapping("intRoyaltyID", "intRoyaltyID")})});
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = "SELECT intBLKID, vchBLKNr, vchBLKNavn, intBLKGrpID, vchVersjon, vchStatus, intRoy" +
                "altyID FROM tblBLANKETT WHERE (vchBLKNr = @vchBLKNr)";
            this.sqlSelectCommand2.Connection = this.connection;
            this.sqlSelectCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@vchBLKNr", System.Data.SqlDbType.VarChar, 50, "vchBLKNr"));
            // 
            // blankettAdapter
            // 
            this.blankettAdapter.SelectCommand = this.sqlSelectCommand3;
            this.blankettAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "tblBLANKETT", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("intBLKID", "intBLKID"),
                                new System.Data.Common.DataColumnMapping("vchBLKNr", "vchBLKNr"),
                                new System.Data.Common.DataColumnMapping("vchBLKNavn", "vchBLKNavn"),
                                new System.Data.Common.DataColumnMapping("intBLKGrpID", "intBLKGrpID"),
                                new System.Data.Common.DataColumnMapping("vchVersjon", "vchVersjon"),
                                new System.Data.Common.DataColumnMapping("vchStatus", "vchStatus"),
                                new System.Data.Common.DataColumnMapping("intRoyaltyID", "intRoyaltyID")})});
            // 
            // sqlSelectCommand3
            // 
            this.sqlSelectCommand3.CommandText = "SELECT intBLKID, vchBLKNr, vchBLKNavn, intBLKGrpID, vchVersjon, vchStatus, intRoy" +
                "altyID FROM tblBLANKETT";
            this.sqlSelectCommand3.Connection = this.connection;
        }

        /// <summary>
        /// <para>
        /// Searches the data source for a row whose intBLKID column matches the specified value.
        /// </para>
        /// <para>
        /// The query is performed without any error handlers being fired, similar to a standard .
        /// NET <c>TableAdapter.Fill</c> method call without a <c>try</c>/<c>catch</c>
        /// surrounding it.
        /// </para>
        /// </summary>
        /// <param name="blankettID">Value of the intBLKID column to search for.</param>
        /// <returns>
        /// The first matching <see cref="Model.MimelioDataSet.tblBLANKETTRow" /> if one is found;
        /// otherwise, <c>null</c>.
        /// </returns>
        public eDocument.Server.Mimelio.Model.MimelioDataSet.tblBLANKETTRow GetByBlankettID(long blankettID) {
            Model.MimelioDataSet dataSet = new Model.MimelioDataSet();
            // With constraints off, Fill can load rows into a set whose other tables stay empty
            // without keys, relations or not-null rules being checked against them.
            dataSet.EnforceConstraints = false;

            Model.MimelioDataSet.tblBLANKETTRow result = null;
            
            // The value stays on the shared command after the call and is overwritten by the next
            // lookup.
            this.getBlankettByBlankettIDAdapter.SelectCommand.Parameters["@intBLKID"].Value = ((long)(blankettID));
            // Fill opens the connection if it is closed and closes it again afterwards; database
            // errors propagate to the caller.
            this.getBlankettByBlankettIDAdapter.Fill(dataSet);

            // No match leaves the table empty, so the method returns null; with several matches
            // only the first row the server returned is kept, because the query has no ORDER BY.
            if (dataSet.tblBLANKETT.Count != 0) {
                result = dataSet.tblBLANKETT[0];
            }

            return result;
        }

        /// <summary>
        /// <para>
        /// Searches the data source for a row whose vchBLKNr column matches the specified value.
        /// </para>
        /// <para>
        /// The query is performed without any error handlers being fired, similar to a standard .
        /// NET <c>TableAdapter.Fill</c> method call without a <c>try</c>/<c>catch</c>
        /// surrounding it.
        /// </para>
        /// </summary>
        /// <param name="blankettNummer">Value of the vchBLKNr column to search for.</param>
        /// <returns>
        /// The first matching <see cref="Model.MimelioDataSet.tblBLANKETTRow" /> if one is found;
        /// otherwise, <c>null</c>.
        /// </returns>
        public eDocument.Server.Mimelio.Model.MimelioDataSet.tblBLANKETTRow GetByBlankettNummer(string blankettNummer) {
            Model.MimelioDataSet dataSet = new Model.MimelioDataSet();
            dataSet.EnforceConstraints = false;

            Model.MimelioDataSet.tblBLANKETTRow result = null;
            
            // A string longer than the parameter's declared size of 50 is truncated to 50
            // characters when sent.
            this.getBlankettByBlankettNummerAdapter.SelectCommand.Parameters["@vchBLKNr"].Value = ((string)(blankettNummer));
            this.getBlankettByBlankettNummerAdapter.Fill(dataSet);

            // Example: if two rows share the same vchBLKNr, both are loaded and the row at index 0
            // is returned; the other is not returned.
            if (dataSet.tblBLANKETT.Count != 0) {
                result = dataSet.tblBLANKETT[0];
            }

            return result;
        }
        /// <summary>
        /// Loads every tblBLANKETT row with no filter into a new set, and only tblBLANKETT is
        /// filled. An empty table yields a set with zero rows, not null.
        /// </summary>
        public eDocument.Server.Mimelio.Model.MimelioDataSet GetAll() {
            Model.MimelioDataSet dataSet = new Model.MimelioDataSet();
            dataSet.EnforceConstraints = false;

            this.blankettAdapter.Fill(dataSet);
            return dataSet;
        }
    }
}
