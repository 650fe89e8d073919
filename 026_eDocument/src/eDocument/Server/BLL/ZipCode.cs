/*
 * Business-layer access to zip code records through DAL.ZipCode: saving a dataset, loading all of
 * them, or loading one row by code. The city lookup and the validity check both trim their input
 * and treat a null row as an unknown code. For an unknown code the city lookup returns an empty
 * string and the check returns false.
 */
using System;
using System.Data.SqlClient;
using System.Data.Sql;

using eDocument.Server.Model;
using eDocument.Server.Common;
using eDocument.Server.DAL;
using eDocument.Core;

namespace eDocument.Server.BLL
{
	/// <summary>
	/// Summary description for ZipCode.
	/// </summary>
	internal class ZipCode
	{
		/// <summary>
		/// Method for storing ZipCode-records to database
		/// </summary>
		public void Update(eDocumentDataSet ds)
		{
			DAL.ZipCode zpc = new DAL.ZipCode();
			zpc.Update(ds);
		}

		#region Get
		public eDocumentDataSet.ZipCodeRow GetByZipCode(string zipCode)
		{
			eDocument.Server.DAL.ZipCode zc = new eDocument.Server.DAL.ZipCode();
			return zc.GetByZipCode(zipCode);
		}

		public string GetCityNameFromZipCode(string zipCode)
		{
			// Trimming means " 0150 " is looked up as "0150".
			eDocumentDataSet.ZipCodeRow zpr = this.GetByZipCode(zipCode.Trim());
			if(zpr != null)
			{
				return zpr.City;
			}
			else
			{
				return string.Empty;
			}
		}

		public bool IsValidZipCode(string zipCode)
		{
			eDocumentDataSet.ZipCodeRow zpr = this.GetByZipCode(zipCode.Trim());
			return (zpr != null);
		}

		public eDocumentDataSet GetAll()
		{
			eDocument.Server.DAL.ZipCode zpc = new eDocument.Server.DAL.ZipCode();
			return zpc.GetAll();
		}

		#endregion
	}
}
