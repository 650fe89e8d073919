/*
 * Each lookup creates a new DAL.Etat and returns its row or DataSet unchanged, found by etat ID,
 * by a string kommune ID, or for all rows.
 */
using eDocument.Server.Mimelio.DAL;
using eDocument.Server.Mimelio.Model;

namespace eDocument.Server.Mimelio.BLL
{
	internal class Etat
	{
		#region Methods

		public MimelioDataSet.tblETATRow GetByEtatID(long etatID)
		{
			DAL.Etat etatDAL = new DAL.Etat();
			return etatDAL.GetByEtatID(etatID);
		}

		public MimelioDataSet GetByKommuneID(string kommuneID)
		{
			DAL.Etat etatDAL = new DAL.Etat();
			return etatDAL.GetByKommuneID(kommuneID);
		}

		public MimelioDataSet GetAll()
		{
			DAL.Etat etatDAL = new DAL.Etat();
			return etatDAL.GetAll();
		}
		#endregion
	}
}
