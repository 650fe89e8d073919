/*
 * Each call creates a new DAL.Kommune and returns either the single row for a string kommune ID or
 * the whole DataSet unchanged.
 */
using System.Data.SqlClient;
using eDocument.Server.Mimelio.DAL;
using eDocument.Server.Mimelio.Model;
using eDocument.Server.Mimelio.Model.MimelioDataSetTableAdapters;

namespace eDocument.Server.Mimelio.BLL
{
	internal class Kommune
	{
		#region Methods
		public MimelioDataSet.tblKOMMUNERow GetByKommuneID(string kommuneID)
		{
			DAL.Kommune kommuneDAL = new DAL.Kommune();
			return kommuneDAL.GetByKommuneID(kommuneID);
		}
		public MimelioDataSet GetAll()
		{
			DAL.Kommune kommuneDAL = new DAL.Kommune();
			return kommuneDAL.GetAll();
		}
		#endregion
	}
}
