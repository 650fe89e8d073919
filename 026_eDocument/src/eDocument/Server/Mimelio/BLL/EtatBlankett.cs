/*
 * Finds the link row for one etat and blankett pair by passing both int IDs to a new
 * DAL.EtatBlankett and returning its row unchanged.
 */
using System.Data.SqlClient;
using eDocument.Server.Mimelio.DAL;
using eDocument.Server.Mimelio.Model;
using eDocument.Server.Mimelio.Model.MimelioDataSetTableAdapters;

namespace eDocument.Server.Mimelio.BLL
{
	internal class EtatBlankett
	{
		#region Methods
		public MimelioDataSet.tblETATBLANKETTRow GetByEtatIDAndBlankettID(int etatID, int blankettID)
		{
			DAL.EtatBlankett etatBlankett = new DAL.EtatBlankett();
			return etatBlankett.GetByEtatIDAndBlankettID(etatID, blankettID);
		}
		#endregion
	}
}
