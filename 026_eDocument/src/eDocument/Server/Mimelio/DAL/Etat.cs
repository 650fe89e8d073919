/*
 * Reads rows of the tblETAT table into a new typed MimelioDataSet: one row by intEtatID, every row
 * whose vchKomID equals a given value, or all rows. Three adapters, configured in
 * InitializeComponent, each wrap their own SELECT command. All of these commands share one
 * SqlConnection whose connection string the constructors overwrite with the configured value.
 * Unlike the single-row lookup, the vchKomID query returns the whole DataSet, because any number
 * of rows may match.
 */
namespace eDocument.Server.Mimelio.DAL {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    
    
    public class Etat : System.ComponentModel.Component {
        
        private System.Data.SqlClient.SqlDataAdapter getEtatByEtatIDAdapter;
        
        private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        
        /// <summary>
        /// Shared by all three commands; each Fill opens it and closes it again when it was closed.
        /// </summary>
        private System.Data.SqlClient.SqlConnection connection;
        
        private System.Data.SqlClient.SqlDataAdapter getEtatByKommuneIDAdapter;
        
        private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
        
        private System.Data.SqlClient.SqlDataAdapter etatAdapter;
        
        private System.Data.SqlClient.SqlCommand sqlSelectCommand3;
        
        private System.ComponentModel.Container components = null;
        
        /// <summary>
        /// This overload adds the component to the container and uses the configured connection
        /// string.
        /// </summary>
        public Etat(System.ComponentModel.IContainer container) {
            container.Add(this);
            this.InitializeComponent();
            // Needs the connection created by InitializeComponent, so the two preceding steps must
            // stay in this order.
            connection.ConnectionString = eDocument.Server.Mimelio.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }
        
        public Etat() {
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
            this.getEtatByEtatIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.connection = new System.Data.SqlClient.SqlConnection();
            this.getEtatByKommuneIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
            this.etatAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
            // 
            // getEtatByEtatIDAdapter
            // 
            this.getEtatByEtatIDAdapter.SelectCommand = this.sqlSelectCommand1;
            this.getEtatByEtatIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "tblETAT", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("intEtatID", "intEtatID"),
                                new System.Data.Common.DataColumnMapping("vchEtNavn", "vchEtNavn"),
                                new System.Data.Common.DataColumnMapping("vchEtAdr1", "vchEtAdr1"),
                                new System.Data.Common.DataColumnMapping("vchEtAdr2", "vchEtAdr2"),
                                new System.Data.Common.DataColumnMapping("vchPostNr", "vchPostNr"),
                                new System.Data.Common.DataColumnMapping("vchEtPsted", "vchEtPsted"),
                                new System.Data.Common.DataColumnMapping("vchEtTlf", "vchEtTlf"),
                                new System.Data.Common.DataColumnMapping("vchEtFaks", "vchEtFaks"),
                                new System.Data.Common.DataColumnMapping("vchEtEpost", "vchEtEpost"),
                                new System.Data.Common.DataColumnMapping("vchKomID", "vchKomID")})});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "SELECT intEtatID, vchEtNavn, vchEtAdr1, vchEtAdr2, vchPostNr, vchEtPsted, vchEtTl" +
                "f, vchEtFaks, vchEtEpost, vchKomID FROM tblETAT WHERE (intEtatID = @intEtatID)";
            this.sqlSelectCommand1.Connection = this.connection;
            this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@intEtatID", System.Data.SqlDbType.BigInt, 8, "intEtatID"));
            // 
            // connection
            // 
            this.connection.ConnectionString = "workstation id=WORKSTATION01;packet size=4096;user id=dokserver3a;integrated security=SS" +
                "PI;data source=dbserver.example;persist security info=False;initial catalog=dokserver3a";
            // 
            // getEtatByKommuneIDAdapter
            // 
            this.getEtatByKommuneIDAdapter.SelectCommand = this.sqlSelectCommand2;
            this.getEtatByKommuneIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "tblETAT", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("intEtatID", "intEtatID"),
                                new System.Data.Common.DataColumnMapping("vchEtNavn", "vchEtNavn"),
                                new System.Data.Common.DataColumnMapping("vchEtAdr1", "vchEtAdr1"),
                                new System.Data.Common.DataColumnMapping("vchEtAdr2", "vchEtAdr2"),
                                new System.Data.Common.DataColumnMapping("vchPostNr", "vchPostNr"),
                                new System.Data.Common.DataColumnMapping("vchEtPsted", "vchEtPsted"),
                                new System.Data.Common.DataColumnMapping("vchEtTlf", "vchEtTlf"),
                                new System.Data.Common.DataColumnMapping("vchEtFaks", "vchEtFaks"),
                                new System.Data.Common.DataColumnMapping("vchEtEpost", "vchEtEpost"),
                                new System.Data.Common.DataColumnMapping("vchKomID", "vchKomID")})});
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = "SELECT intEtatID, vchEtNavn, vchEtAdr1, vchEtAdr2, vchPostNr, vchEtPsted, vchEtTl" +
                "f, vchEtFaks, vchEtEpost, vchKomID FROM tblETAT WHERE (vchKomID = @vchKomID)";
            this.sqlSelectCommand2.Connection = this.connection;
            this.sqlSelectCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@vchKomID", System.Data.SqlDbType.VarChar, 10, "vchKomID"));
            // 
            // etatAdapter
            // 
            this.etatAdapter.SelectCommand = this.sqlSelectCommand3;
            this.etatAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "tblETAT", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("intEtatID", "intEtatID"),
                                new System.Data.Common.DataColumnMapping("vchEtNavn", "vchEtNavn"),
                                new System.Data.Common.DataColumnMapping("vchEtAdr1", "vchEtAdr1"),
                                new System.Data.Common.DataColumnMapping("vchEtAdr2", "vchEtAdr2"),
                                new System.Data.Common.DataColumnMapping("vchPostNr", "vchPostNr"),
                                new System.Data.Common.DataColumnMapping("vchEtPsted", "vchEtPsted"),
                                new System.Data.Common.DataColumnMapping("vchEtTlf", "vchEtTlf"),
                                new System.Data.Common.DataColumnMapping("vchEtFaks", "vchEtFaks"),
                                new System.Data.Common.DataColumnMapping("vchEtEpost", "vchEtEpost"),
                                new System.Data.Common.DataColumnMapping("vchKomID", "vchKomID")})});
            // 
            // sqlSelectCommand3
            // 
            this.sqlSelectCommand3.CommandText = "SELECT intEtatID, vchEtNavn, vchEtAdr1, vchEtAdr2, vchPostNr, vchEtPsted, vchEtTl" +
                "f, vchEtFaks, vchEtEpost, vchKomID FROM tblETAT";
            this.sqlSelectCommand3.Connection = this.connection;
        }

        /// <summary>
        /// <para>
        /// Searches the data source for a row whose intEtatID column matches the specified value.
        /// </para>
        /// <para>
        /// The query is performed without any error handlers being fired, similar to a standard .
        /// NET <c>TableAdapter.Fill</c> method call without a <c>try</c>/<c>catch</c>
        /// surrounding it.
        /// </para>
        /// </summary>
        /// <param name="etatID">Value of the intEtatID column to search for.</param>
        /// <returns>
        /// The first matching <see cref="Model.MimelioDataSet.tblETATRow" /> if one is found;
        /// otherwise, <c>null</c>.
        /// </returns>
        public eDocument.Server.Mimelio.Model.MimelioDataSet.tblETATRow GetByEtatID(long etatID) {
            Model.MimelioDataSet dataSet = new Model.MimelioDataSet();
            // Disabling constraints lets Fill load rows into a set whose other tables stay empty,
            // without raising constraint errors.
            dataSet.EnforceConstraints = false;

            Model.MimelioDataSet.tblETATRow result = null;
            
            this.getEtatByEtatIDAdapter.SelectCommand.Parameters["@intEtatID"].Value = ((long)(etatID));
            this.getEtatByEtatIDAdapter.Fill(dataSet);

            // Zero matches return null; otherwise the row at index 0 is returned, even if more
            // rows matched.
            if (dataSet.tblETAT.Count != 0) {
                result = dataSet.tblETAT[0];
            }

            return result;
        }

        /// <summary>
        /// <para>
        /// Retrieves all rows whose vchKomID column matches the specified value.
        /// </para>
        /// <para>
        /// The query is performed without any error handlers being fired, similar to a standard .
        /// NET <c>TableAdapter.Fill</c> method call without a <c>try</c>/<c>catch</c>
        /// surrounding it.
        /// </para>
        /// </summary>
        /// <param name="kommuneID">Value of the vchKomID column to search for.</param>
        public eDocument.Server.Mimelio.Model.MimelioDataSet GetByKommuneID(string kommuneID) {
            Model.MimelioDataSet dataSet = new Model.MimelioDataSet();
            dataSet.EnforceConstraints = false;

            // Values longer than the declared size of 10 are cut to 10 characters when sent, so a
            // longer value is compared only on its first ten characters.
            this.getEtatByKommuneIDAdapter.SelectCommand.Parameters["@vchKomID"].Value = ((string)(kommuneID));
            this.getEtatByKommuneIDAdapter.Fill(dataSet);
            // With no match, the set holds an empty tblETAT rather than null; callers read the
            // results from dataSet.tblETAT.
            return dataSet;
        }
        /// <summary>
        /// Loads every tblETAT row without a filter; only tblETAT is filled in the returned set.
        /// </summary>
        public eDocument.Server.Mimelio.Model.MimelioDataSet GetAll() {
            Model.MimelioDataSet dataSet = new Model.MimelioDataSet();
            dataSet.EnforceConstraints = false;

            this.etatAdapter.Fill(dataSet);
            return dataSet;
        }
    }
}
