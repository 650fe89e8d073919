/*
 * Returns every system-defined mail address record by delegating to a new
 * DAL.SystemdefinedMailAddress.
 */
using eDocument.Server.DAL;
using eDocument.Server.Model;

namespace eDocument.Server.BLL
{
	/// <summary>
	/// Summary description for SystemdefinedMailAddress.
	/// </summary>
	internal class SystemdefinedMailAddress
	{
		public eDocumentDataSet GetAll()
		{
			DAL.SystemdefinedMailAddress sma = new DAL.SystemdefinedMailAddress();
			return sma.GetAll();
		}
	}
}
