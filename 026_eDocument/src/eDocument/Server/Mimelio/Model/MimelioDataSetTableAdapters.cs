/*
 * Reads the whole tblKOMMUNE table of the Mimelio database into a typed MimelioDataSet table.
 * GetData builds a fresh table and calls Fill, which opens its own connection on each call.
 */
using System.Data.SqlClient;

namespace eDocument.Server.Mimelio.Model.MimelioDataSetTableAdapters
{
    /// <summary>
    /// Table adapter of the municipality table of the Mimelio database.
    /// </summary>
    public class tblKOMMUNETableAdapter : System.ComponentModel.Component
    {
        public int Fill(MimelioDataSet.tblKOMMUNEDataTable dataTable)
        {
            using (SqlConnection connection = new SqlConnection(Common.ConfigurationSettings.Instance.DatabaseConnectionString))
            using (SqlDataAdapter adapter = new SqlDataAdapter("SELECT vchKomID, vchKomNavn, vchKomAdr1, vchKomAdr2, vchKomPostNr, vchPostSted, vchKomTlf, vchKomFaks, vchKomEpost, vchKomURL, vchForside, vchKomVpn, intKomKatID, bitisTestKom, vchBanner FROM tblKOMMUNE", connection))
            {
                // SqlDataAdapter.Fill opens the closed connection itself, closes it again, and
                // returns how many rows it added. Rows are added to whatever the table already
                // holds.
                return adapter.Fill(dataTable);
            }
        }

        public MimelioDataSet.tblKOMMUNEDataTable GetData()
        {
            MimelioDataSet.tblKOMMUNEDataTable dataTable = new MimelioDataSet().tblKOMMUNE;
            Fill(dataTable);
            return dataTable;
        }
    }
}
