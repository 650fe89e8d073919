using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using eDocument.Server.Mimelio.Common;
using eDocument.Server.Mimelio.Model;

namespace eDocument.Server.Mimelio.DAL
{
    public class Kommune : System.ComponentModel.Component
    {
        private System.Data.SqlClient.SqlConnection connection;
        private System.Data.SqlClient.SqlDataAdapter getKommuneByKommuneIDAdapter;
        private System.Data.SqlClient.SqlDataAdapter kommuneAdapter;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public Kommune(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
            connection.ConnectionString = ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        public Kommune()
            : base()
        {

            //This call is required by the Windows.Forms Designer.
            InitializeComponent();
            connection.ConnectionString = ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.connection = new System.Data.SqlClient.SqlConnection();
            this.getKommuneByKommuneIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.kommuneAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
            // 
            // connection
            // 
            this.connection.ConnectionString = "workstation id=dbhost.example;packet size=4096;user id=dokserver3a;integrated security=SSPI" +
                ";data source=dbhost.example;persist security info=False;initial catalog=dokserver3a";
            // 
            // getKommuneByKommuneIDAdapter
            // 
            this.getKommuneByKommuneIDAdapter.SelectCommand = this.sqlSelectCommand1;
            this.getKommuneByKommuneIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "tblKOMMUNE", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("vchKomID", "vchKomID"),
                        new System.Data.Common.DataColumnMapping("vchKomNavn", "vchKomNavn"),
                        new System.Data.Common.DataColumnMapping("vchKomAdr1", "vchKomAdr1"),
                        new System.Data.Common.DataColumnMapping("vchKomAdr2", "vchKomAdr2"),
                        new System.Data.Common.DataColumnMapping("vchKomPostNr", "vchKomPostNr"),
                        new System.Data.Common.DataColumnMapping("vchPostSted", "vchPostSted"),
                        new System.Data.Common.DataColumnMapping("vchKomTlf", "vchKomTlf"),
                        new System.Data.Common.DataColumnMapping("vchKomFaks", "vchKomFaks"),
                        new System.Data.Common.DataColumnMapping("vchKomEpost", "vchKomEpost"),
                        new System.Data.Common.DataColumnMapping("vchKomURL", "vchKomURL"),
                        new System.Data.Common.DataColumnMapping("vchForside", "vchForside"),
                        new System.Data.Common.DataColumnMapping("vchKomVpn", "vchKomVpn"),
                        new System.Data.Common.DataColumnMapping("intKomKatID", "intKomKatID"),
                        new System.Data.Common.DataColumnMapping("bitisTestKom", "bitisTestKom"),
                        new System.Data.Common.DataColumnMapping("vchBanner", "vchBanner")})});
            // 
            // kommuneAdapter
            // 
            this.kommuneAdapter.DeleteCommand = this.sqlDeleteCommand1;
            this.kommuneAdapter.InsertCommand = this.sqlInsertCommand1;
            this.kommuneAdapter.SelectCommand = this.sqlSelectCommand2;
            this.kommuneAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "tblKOMMUNE", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("vchKomID", "vchKomID"),
                        new System.Data.Common.DataColumnMapping("vchKomNavn", "vchKomNavn"),
                        new System.Data.Common.DataColumnMapping("vchKomAdr1", "vchKomAdr1"),
                        new System.Data.Common.DataColumnMapping("vchKomAdr2", "vchKomAdr2"),
                        new System.Data.Common.DataColumnMapping("vchKomPostNr", "vchKomPostNr"),
                        new System.Data.Common.DataColumnMapping("vchPostSted", "vchPostSted"),
                        new System.Data.Common.DataColumnMapping("vchKomTlf", "vchKomTlf"),
                        new System.Data.Common.DataColumnMapping("vchKomFaks", "vchKomFaks"),
                        new System.Data.Common.DataColumnMapping("vchKomEpost", "vchKomEpost"),
                        new System.Data.Common.DataColumnMapping("vchKomURL", "vchKomURL"),
                        new System.Data.Common.DataColumnMapping("vchForside", "vchForside"),
                        new System.Data.Common.DataColumnMapping("vchKomVpn", "vchKomVpn"),
                        new System.Data.Common.DataColumnMapping("intKomKatID", "intKomKatID"),
                        new System.Data.Common.DataColumnMapping("bitisTestKom", "bitisTestKom"),
                        new System.Data.Common.DataColumnMapping("vchBanner", "vchBanner")})});
            this.kommuneAdapter.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "SELECT vchKomID, vchKomNavn, vchKomAdr1, vchKomAdr2, vchKomPostNr, vchPostSted, v" +
                "chKomTlf, vchKomFaks, vchKomEpost, vchKomURL, vchForside, vchKomVpn, intKomKatID" +
                ", bitisTestKom, vchBanner FROM tblKOMMUNE WHERE (vchKomID = @vchKomID)";
            this.sqlSelectCommand1.Connection = this.connection;
            this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@vchKomID", System.Data.SqlDbType.VarChar, 10, "vchKomID"));
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = "SELECT vchKomID, vchKomNavn, vchKomAdr1, vchKomAdr2, vchKomPostNr, vchPostSted, v" +
                "chKomTlf, vchKomFaks, vchKomEpost, vchKomURL, vchForside, vchKomVpn, intKomKatID" +
                ", bitisTestKom, vchBanner FROM tblKOMMUNE";
            this.sqlSelectCommand2.Connection = this.connection;
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = @"INSERT INTO tblKOMMUNE(vchKomID, vchKomNavn, vchKomAdr1, vchKomAdr2, vchKomPostNr, vchPostSted, vchKomTlf, vchKomFaks, vchKomEpost, vchKomURL, vchForside, vchKomVpn, intKomKatID, bitisTestKom, vchBanner) VALUES (@vchKomID, @vchKomNavn, @vchKomAdr1, @vchKomAdr2, @vchKomPostNr, @vchPostSted, @vchKomTlf, @vchKomFaks, @vchKomEpost, @vchKomURL, @vchForside, @vchKomVpn, @intKomKatID, @bitisTestKom, @vchBanner); SELECT vchKomID, vchKomNavn, vchKomAdr1, vchKomAdr2, vchKomPostNr, vchPostSted, vchKomTlf, vchKomFaks, vchKomEpost, vchKomURL, vchForside, vchKomVpn, intKomKatID, bitisTestKom, vchBanner FROM tblKOMMUNE WHERE (vchKomID = @vchKomID)";
            this.sqlInsertCommand1.Connection = this.connection;
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@vchKomID", System.Data.SqlDbType.VarChar, 10, "vchKomID"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@vchKomNavn", System.Data.SqlDbType.VarChar, 50, "vchKomNavn"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@vchKomAdr1", System.Data.SqlDbType.VarChar, 50, "vchKomAdr1"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@vchKomAdr2", System.Data.SqlDbType.VarChar, 50, "vchKomAdr2"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@vchKomPostNr", System.Data.SqlDbType.VarChar, 50, "vchKomPostNr"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@vchPostSted", System.Data.SqlDbType.VarChar, 50, "vchPostSted"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@vchKomTlf", System.Data.SqlDbType.VarChar, 50, "vchKomTlf"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@vchKomFaks", System.Data.SqlDbType.VarChar, 50, "vchKomFaks"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@vchKomEpost", System.Data.SqlDbType.VarChar, 50, "vchKomEpost"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@vchKomURL", System.Data.SqlDbType.VarChar, 100, "vchKomURL"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@vchForside", System.Data.SqlDbType.VarChar, 100, "vchForside"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@vchKomVpn", System.Data.SqlDbType.VarChar, 100, "vchKomVpn"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@intKomKatID", System.Data.SqlDbType.Int, 4, "intKomKatID"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@bitisTestKom", System.Data.SqlDbType.Bit, 1, "bitisTestKom"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@vchBanner", System.Data.SqlDbType.VarChar, 300, "vchBanner"));
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = @"UPDATE tblKOMMUNE SET vchKomID = @vchKomID, vchKomNavn = @vchKomNavn, vchKomAdr1 = @vchKomAdr1, vchKomAdr2 = @vchKomAdr2, vchKomPostNr = @vchKomPostNr, vchPostSted = @vchPostSted, vchKomTlf = @vchKomTlf, vchKomFaks = @vchKomFaks, vchKomEpost = @vchKomEpost, vchKomURL = @vchKomURL, vchForside = @vchForside, vchKomVpn = @vchKomVpn, intKomKatID = @intKomKatID, bitisTestKom = @bitisTestKom, vchBanner = @vchBanner WHERE (vchKomID = @Original_vchKomID) AND (bitisTestKom = @Original_bitisTestKom OR @Original_bitisTestKom IS NULL AND bitisTestKom IS NULL) AND (intKomKatID = @Original_intKomKatID OR @Original_intKomKatID IS NULL AND intKomKatID IS NULL) AND (vchBanner = @Original_vchBanner OR @Original_vchBanner IS NULL AND vchBanner IS NULL) AND (vchForside = @Original_vchForside OR @Original_vchForside IS NULL AND vchForside IS NULL) AND (vchKomAdr1 = @Original_vchKomAdr1 OR @Original_vchKomAdr1 IS NULL AND vchKomAdr1 IS NULL) AND (vchKomAdr2 = @Original_vchKomAdr2 OR @Original_vchKomAdr2 IS NULL AND vchKomAdr2 IS NULL) AND (vchKomEpost = @Original_vchKomEpost OR @Original_vchKomEpost IS NULL AND vchKomEpost IS NULL) AND (vchKomFaks = @Original_vchKomFaks OR @Original_vchKomFaks IS NULL AND vchKomFaks IS NULL) AND (vchKomNavn = @Original_vchKomNavn OR @Original_vchKomNavn IS NULL AND vchKomNavn IS NULL) AND (vchKomPostNr = @Original_vchKomPostNr OR @Original_vchKomPostNr IS NULL AND vchKomPostNr IS NULL) AND (vchKomTlf = @Original_vchKomTlf OR @Original_vchKomTlf IS NULL AND vchKomTlf IS NULL) AND (vchKomURL = @Original_vchKomURL OR @Original_vchKomURL IS NULL AND vchKomURL IS NULL) AND (vchKomVpn = @Original_vchKomVpn OR @Original_vchKomVpn IS NULL AND vchKomVpn IS NULL) AND (vchPostSted = @Original_vchPostSted OR @Original_vchPostSted IS NULL AND vchPostSted IS NULL); SELECT vchKomID, vchKomNavn, vchKomAdr1, vchKomAdr2, vchKomPostNr, vchPostSted, vchKomTlf, vchKomFaks, vchKomEpost, vchKomURL, vchForside, vchKomVpn, intKomKatID, bitisTestKom, vchBanner FROM tblKOMMUNE WHERE (vchKomID = @vchKomID)";
            this.sqlUpdateCommand1.Connection = this.connection;
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@vchKomID", System.Data.SqlDbType.VarChar, 10, "vchKomID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@vchKomNavn", System.Data.SqlDbType.VarChar, 50, "vchKomNavn"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@vchKomAdr1", System.Data.SqlDbType.VarChar, 50, "vchKomAdr1"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@vchKomAdr2", System.Data.SqlDbType.VarChar, 50, "vchKomAdr2"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@vchKomPostNr", System.Data.SqlDbType.VarChar, 50, "vchKomPostNr"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@vchPostSted", System.Data.SqlDbType.VarChar, 50, "vchPostSted"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@vchKomTlf", System.Data.SqlDbType.VarChar, 50, "vchKomTlf"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@vchKomFaks", System.Data.SqlDbType.VarChar, 50, "vchKomFaks"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@vchKomEpost", System.Data.SqlDbType.VarChar, 50, "vchKomEpost"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@vchKomURL", System.Data.SqlDbType.VarChar, 100, "vchKomURL"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@vchForside", System.Data.SqlDbType.VarChar, 100, "vchForside"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@vchKomVpn", System.Data.SqlDbType.VarChar, 100, "vchKomVpn"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@intKomKatID", System.Data.SqlDbType.Int, 4, "intKomKatID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@bitisTestKom", System.Data.SqlDbType.Bit, 1, "bitisTestKom"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@vchBanner", System.Data.SqlDbType.VarChar, 300, "vchBanner"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_vchKomID", System.Data.SqlDbType.VarChar, 10, System.Data.ParameterDirection.Input, false, 0, 0, "vchKomID", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_bitisTestKom", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, 0, 0, "bitisTestKom", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_intKomKatID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "intKomKatID", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_vchBanner", System.Data.SqlDbType.VarChar, 300, System.Data.ParameterDirection.Input, false, 0, 0, "vchBanner", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_vchForside", System.Data.SqlDbType.VarChar, 100, System.Data.ParameterDirection.Input, false, 0, 0, "vchForside", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_vchKomAdr1", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, 0, 0, "vchKomAdr1", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_vchKomAdr2", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, 0, 0, "vchKomAdr2", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_vchKomEpost", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, 0, 0, "vchKomEpost", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_vchKomFaks", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, 0, 0, "vchKomFaks", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_vchKomNavn", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, 0, 0, "vchKomNavn", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_vchKomPostNr", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, 0, 0, "vchKomPostNr", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_vchKomTlf", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, 0, 0, "vchKomTlf", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_vchKomURL", System.Data.SqlDbType.VarChar, 100, System.Data.ParameterDirection.Input, false, 0, 0, "vchKomURL", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_vchKomVpn", System.Data.SqlDbType.VarChar, 100, System.Data.ParameterDirection.Input, false, 0, 0, "vchKomVpn", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_vchPostSted", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, 0, 0, "vchPostSted", System.Data.DataRowVersion.Original, null));
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "DELETE FROM tblKOMMUNE WHERE (vchKomID = @Original_vchKomID) AND (bitisTestKom = @" +
                "Original_bitisTestKom OR @Original_bitisTestKom IS NULL AND bitisTestKom IS NULL" +
                ") AND (intKomKatID = @Original_intKomKatID OR @Original_intKomKatID IS NULL AND" +
                " intKomKatID IS NULL) AND (vchBanner = @Original_vchBanner OR @Original_vchBanne" +
                "r IS NULL AND vchBanner IS NULL) AND (vchForside = @Original_vchForside OR @Orig" +
                "inal_vchForside IS NULL AND vchForside IS NULL) AND (vchKomAdr1 = @Original_vchK" +
                "omAdr1 OR @Original_vchKomAdr1 IS NULL AND vchKomAdr1 IS NULL) AND (vchKomAdr2 =" +
                " @Original_vchKomAdr2 OR @Original_vchKomAdr2 IS NULL AND vchKomAdr2 IS NULL) AN" +
                "D (vchKomEpost = @Original_vchKomEpost OR @Original_vchKomEpost IS NULL AND vchK" +
                "omEpost IS NULL) AND (vchKomFaks = @Original_vchKomFaks OR @Original_vchKomFaks I" +
                "S NULL AND vchKomFaks IS NULL) AND (vchKomNavn = @Original_vchKomNavn OR @Origina" +
                "l_vchKomNavn IS NULL AND vchKomNavn IS NULL) AND (vchKomPostNr = @Original_vchKom" +
                "PostNr OR @Original_vchKomPostNr IS NULL AND vchKomPostNr IS NULL) AND (vchKomTlf" +
                " = @Original_vchKomTlf OR @Original_vchKomTlf IS NULL AND vchKomTlf IS NULL) AND " +
                "(vchKomURL = @Original_vchKomURL OR @Original_vchKomURL IS NULL AND vchKomURL IS" +
                " NULL) AND (vchKomVpn = @Original_vchKomVpn OR @Original_vchKomVpn IS NULL AND v" +
                "chKomVpn IS NULL) AND (vchPostSted = @Original_vchPostSted OR @Original_vchPostSt" +
                "ed IS NULL AND vchPostSted IS NULL)";
            this.sqlDeleteCommand1.Connection = this.connection;
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_vchKomID", System.Data.SqlDbType.VarChar, 10, System.Data.ParameterDirection.Input, false, 0, 0, "vchKomID", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_bitisTestKom", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, 0, 0, "bitisTestKom", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_intKomKatID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "intKomKatID", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_vchBanner", System.Data.SqlDbType.VarChar, 300, System.Data.ParameterDirection.Input, false, 0, 0, "vchBanner", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_vchForside", System.Data.SqlDbType.VarChar, 100, System.Data.ParameterDirection.Input, false, 0, 0, "vchForside", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_vchKomAdr1", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, 0, 0, "vchKomAdr1", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_vchKomAdr2", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, 0, 0, "vchKomAdr2", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_vchKomEpost", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, 0, 0, "vchKomEpost", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_vchKomFaks", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, 0, 0, "vchKomFaks", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_vchKomNavn", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, 0, 0, "vchKomNavn", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_vchKomPostNr", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, 0, 0, "vchKomPostNr", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_vchKomTlf", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, 0, 0, "vchKomTlf", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_vchKomURL", System.Data.SqlDbType.VarChar, 100, System.Data.ParameterDirection.Input, false, 0, 0, "vchKomURL", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_vchKomVpn", System.Data.SqlDbType.VarChar, 100, System.Data.ParameterDirection.Input, false, 0, 0, "vchKomVpn", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_vchPostSted", System.Data.SqlDbType.VarChar, 50, System.Data.ParameterDirection.Input, false, 0, 0, "vchPostSted", System.Data.DataRowVersion.Original, null));
        }
        #endregion

        /// <summary>
        ///	Gets data from the database (using the specified SQL SELECT statement)
        ///	and puts it into a MimelioDataSet dataset.
        /// </summary>
        public MimelioDataSet.tblKOMMUNERow GetByKommuneID(string kommuneID)
        {
            MimelioDataSet ds = new MimelioDataSet();
            ds.EnforceConstraints = false;

            MimelioDataSet.tblKOMMUNERow dataRow = null;

            getKommuneByKommuneIDAdapter.SelectCommand.Parameters["@vchKomID"].Value = kommuneID;

            //Fill the dataset using the specified SQL SELECT statement
            getKommuneByKommuneIDAdapter.Fill(ds);

            if (ds.tblKOMMUNE.Count != 0)
            {
                dataRow = ds.tblKOMMUNE[0];
            }
          
            return dataRow;
        }

        /// <summary>
        /// Gets all the municipalities from the tblKOMMUNE table.
        /// </summary>
        public MimelioDataSet GetAll()
        {
            MimelioDataSet ds = new MimelioDataSet();
            ds.EnforceConstraints = false;

            kommuneAdapter.Fill(ds);

            return ds;
        }
    }
}
