/*
 * Business-layer pass-through for dependent field values. Each call creates a new
 * DAL.XmlIntegrationDependentFieldValue and forwards either a dataset to save or the parent
 * adapter ID to load by.
 */
using System;
using eDocument.Server.Model;
using eDocument.Server.DAL;

namespace eDocument.Server.BLL.Integration
{
	/// <summary>
	/// Summary description for XmlIntegrationDependentFieldValue.
	/// </summary>
	internal sealed class XmlIntegrationDependentFieldValue
	{
		public void Update(eDocumentDataSet ds)
		{
			new DAL.XmlIntegrationDependentFieldValue().Update(ds);
		}

		public eDocumentDataSet GetByXmlIntegrationDataApdaterID(Guid xmlIntegrationDataApdaterID)
		{
			return new DAL.XmlIntegrationDependentFieldValue().GetByXmlIntegrationDataApdaterID(xmlIntegrationDataApdaterID);
		}
	}
}
